using System;

namespace ZentaTo.Media
{
	/// <summary>
	/// Represents a media information handle.
	/// </summary>
	public class NESMediaRetriever : IDisposable
	{
		private DalsaRel.MediaRetriever mImpl;

		/// <summary>
		/// Private so an instance can only come from the factories, which set a source and parse it
		/// before returning.
		/// </summary>
		private NESMediaRetriever()
		{
			mImpl = new DalsaRel.MediaRetriever(DalsaRel.Library.getDefaultLibrary());
		}

		/// <summary>
		/// release the native memory
		/// </summary>
		public void Dispose()
		{
			// Any use after this point throws NullReferenceException, because mImpl is cleared;
			// calling Dispose twice throws too.
			mImpl.Dispose();
			mImpl = null;
		}

		/// <summary>
		/// create the Media Retriever from url
		/// </summary>
		/// <param name="url"></param>
		/// <returns></returns>
		public static NESMediaRetriever CreateMediaRetrieverFromUrl(Uri url)
		{
			NESMediaRetriever mediaRetriever = new NESMediaRetriever();
			// Parsing must follow the data source, otherwise MetaData and thumbnails have nothing
			// to read.
			mediaRetriever.mImpl.setDataSourceFormUrl(url.AbsoluteUri);
			mediaRetriever.mImpl.parse();
			return mediaRetriever;
		}

		/// <summary>
		/// Create the Media Retriever from path
		/// </summary>
		/// <param name="path"></param>
		/// <returns></returns>
		public static NESMediaRetriever CreateMediaRetrieverFromPath(string path)
		{
			NESMediaRetriever mediaRetriever = new NESMediaRetriever();
			mediaRetriever.mImpl.setDataSourceFormPath(path);
			mediaRetriever.mImpl.parse();
			return mediaRetriever;
		}

		/// <summary>
		/// Gets the duration of the video in milliseconds.
		/// 
		/// </summary>
		public long DurationMilliseconds
		{
			get { return mImpl.getDuration(); }
		}

		/// <summary>
		/// Gets the thumbnail image.
		/// 
		/// </summary>
		public byte[] GetThumbnailData(int requestWidth, int requestHeight, float position)
		{
			// Returns null if the native side cannot build a thumbnail, for example when position
			// is out of range.
			DalsaRel.ThumbnailData thumbnailData = mImpl.createThumbnail(requestWidth, requestHeight, position);
			if(thumbnailData == null)
			{
				return null;
			}
			// The native buffer is copied into managed memory, so the array stays valid after the
			// native side is released.
			byte[] imageData = new byte[(int)thumbnailData.getDataSize()];
			System.Runtime.InteropServices.Marshal.Copy(thumbnailData.getData(), imageData, 0,(int) thumbnailData.getDataSize());
			// Released right after the copy; the native pointer must not be used after this line.
			thumbnailData.Dispose();//释放原生内存
			return imageData;
		}

		/// <summary>
		/// MediaMetaData object contains information about the media data.
		/// </summary>
		public NESMediaMetaData MetaData
		{
			// Builds a new wrapper on every read, so read it once and reuse the result.
			get { return new NESMediaMetaData(mImpl.getMetaData()); }
		}
	}
}
