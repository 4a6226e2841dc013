/*
 * Classifies an entry as unknown, a file or a directory, with explicit integer values.
 */
namespace ZentaTo.Media
{
	public enum FileType {
		FILETYPE_UNKNOWN = 0,
		FILETYPE_FILE = 1,
		FILETYPE_DIRECTORY = 2
	};
}
