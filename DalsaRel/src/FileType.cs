/*
 * Enumerates entry kinds: unknown at zero, plain file, or directory.
 */
namespace DalsaRel {

public enum FileType {
    Unknown = 0,
    File = 1,
    Directory = 2
}

}
