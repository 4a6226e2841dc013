using System;

namespace ZentaTo.Media
{
	/**
	 * File Item which is the response of {@link NESMediaDiscoverer#GetFileItemList}
	 */
	public class NESFileItem
	{
		private DalsaRel.FileItem mImpl;

		public NESFileItem(string name, Uri uri, Uri parentUrl, FileType fileType)
		{
			// The native side stores strings, and "no parent" is kept as an empty string, which
			// ParentUrl maps back to null.
			mImpl = new DalsaRel.FileItem(name, uri.ToString(), parentUrl != null ? parentUrl.AbsoluteUri : "", (DalsaRel.FileType)fileType);
		}

		/**
		 * Get name of the file
		 * @return name of the file
		 */
		public string Name { get => mImpl.getName(); set => mImpl.setName(value); }

		/**
		* Get the URL of the file
		*/
		public Uri Url
		{
			get
			{
				// A stored string that does not parse as absolute yields null rather than
				// throwing.
				Uri.TryCreate(mImpl.getUrl(), UriKind.Absolute, out Uri result);
				return result;
			}

			// Setting null throws, because AbsoluteUri is read from the value.
			set => mImpl.setUrl(value.AbsoluteUri);
		}

		/**
		 * Get the Parent URL of the file
		 */
		public Uri ParentUrl
		{
			get
			{
				string parentUrl = mImpl.getParentUrl();
				// An empty string is the stored marker for "no parent"; check it before parsing.
				if (parentUrl.Length == 0)
				{
					return null;
				}
				Uri.TryCreate(parentUrl, UriKind.Absolute, out Uri result);
				return result;
			}

			set => mImpl.setParentUrl(value != null ? value.AbsoluteUri : "");
		}

		/**
		 * Get type of the file
		 */
		public FileType FileType
		{
			get => (FileType)mImpl.getFileType();
			// Converted by numeric value, so both enums must keep the same underlying numbers.
			set => mImpl.setFileType((DalsaRel.FileType)value);
		}
	}
}
