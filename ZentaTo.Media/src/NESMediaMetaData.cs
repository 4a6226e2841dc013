namespace ZentaTo.Media
{
	/// <summary>
	/// The media metadata
	/// 
	/// </summary>
	public class NESMediaMetaData
	{
		private DalsaRel.MediaMetaData mImpl;

		/// <summary>
		/// Wraps the native object without copying it, so values come from its current state.
		/// </summary>
		internal NESMediaMetaData(DalsaRel.MediaMetaData metaData)
		{
			mImpl = metaData;
		}

		/// <summary>
		/// Gets the duration of the media file in milliseconds.
		/// </summary>
		public long DurationMilliSeconds
		{
			// Every getter below calls the native object on each read; nothing is stored by this
			// wrapper.
			get { return mImpl.getDurationMilliSeconds(); }
		}

		/// <summary>
		/// Gets the performer or artist who performed the content of the file.
		/// </summary>
		public string Artist
		{
			get { return mImpl.getArtist(); }
		}

		/// <summary>
		/// Gets the artist for the entire album or collection.
		/// This string might be slightly different from artist, as some artists collaborated on an album with a different collection artist.
		/// </summary>
		public string AlbumArtist
		{
			get { return mImpl.getAlbumArtist(); }
		}

		/// <summary>
		/// Gets the title of the album this file belongs to.
		/// </summary>
		public string Album
		{
			get { return mImpl.getAlbum(); }
		}

		/// <summary>
		/// Gets the year the file was recorded.
		/// </summary>
		public string Year
		{
			// Year and TrackNumber are kept as strings exactly as the native side gives them, so
			// they may be empty or non-numeric.
			get { return mImpl.getYear(); }
		}

		/// <summary>
		/// Gets the track number or position of the associated content in the original source.
		/// </summary>
		public string TrackNumber
		{
			get { return mImpl.getTrackNumber(); }
		}

		/// <summary>
		/// Gets the genre of the media file..
		/// </summary>
		public string Genre
		{
			get { return mImpl.getGenre(); }
		}

		/// <summary>
		/// Gets the title of the current media file.
		/// </summary>
		public string Title
		{
			get { return mImpl.getTitle(); }
		}

		/// <summary>
		/// Gets the composer or creator of the configured audio content.
		/// </summary>
		public string Composer
		{
			get { return mImpl.getComposer(); }
		}

		/// <summary>
		/// Gets the audio channel of the media file.
		/// </summary>
		public int InputChannels
		{
			get { return mImpl.getInputChannels(); }
		}

		/// <summary>
		/// Gets the input sampling rate of the media file.
		/// </summary>
		public int InputSamplingrate
		{
			// Passed through as an integer; its unit comes from the native library.
			get { return mImpl.getInputSamplingrate(); }
		}
		
		/// <summary>
		/// Gets the input bit count of the media file.
		/// </summary>
		public int InputBitCount
		{
			get { return mImpl.getInputBitCount(); }
		}

		/// <summary>
		/// Gets the bit rate of the audio data contained in the media file.
		/// </summary>
		public int AudioBitrate
		{
			get { return mImpl.getAudioBitrate(); }
		}

		/// <summary>
		/// Gets the bit rate of the video data contained in the media file.
		/// </summary>
		public int VideoBitrate
		{
			get { return mImpl.getVideoBitrate(); }
		}

		/// <summary>
		/// Gets the video width of the media file.
		/// </summary>
		public int VideoWidth
		{
			get { return mImpl.getVideoWidth(); }
		}

		/// <summary>
		/// Gets the video height of the media file.
		/// </summary>
		public int VideoHeight
		{
			get { return mImpl.getVideoHeight(); }
		}

		/// <summary>
		/// Gets the audio codec used in the media file.
		/// </summary>
		public string AudioCodec
		{
			get { return mImpl.getAudioCodec(); }
		}

		/// <summary>
		/// Gets the video codec used in the media file.
		/// </summary>
		public string VideoCodec
		{
			get { return mImpl.getVideoCodec(); }
		}

		/// <summary>
		/// Gets the video frame rate num of the media file.
		/// </summary>
		public int VideoFrameRateNum
		{
			// Frame rate is the ratio of the two fields, e.g. 30000 / 1001 gives about 29.97 fps.
			get { return mImpl.getVideoFrameRateNum(); }
		}

		/// <summary>
		/// Gets the video frame rate den of the media file.
		/// </summary>
		public int VideoFrameRateDen
		{
			// Divide the numerator by this only after checking it is not 0, which media without
			// video may report.
			get { return mImpl.getVideoFrameRateDen(); }
		}

		/// <summary>
		/// Gets the video orientation of the media file.
		/// </summary>
		public MetaDataOrientation VideoOrientation
		{
			// Returned as the enum, with no mapping done by this wrapper.
			get { return (MetaDataOrientation)mImpl.getVideoOrientation(); }
		}

		/// <summary>
		/// Determinate is  Live Streaming.
		/// </summary>
		public bool IsLiveStreaming
		{
			// A live stream may have no meaningful duration.
			get { return mImpl.isLiveStreaming(); }
		}
	}
}
