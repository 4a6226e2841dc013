using System;

namespace ZentaTo.Media
{
	///---------------------
	/// <summary>
	/// A factory class for the NESMediaPlayer.
	/// Internally, the factory wrapper the instantiated object in the NESMultiMediaPlayer proxy object to ensures the multi-thread-safety of the player.
	/// </summary>
	///-------------------------------
	public class NESMediaPlayerFactory
	{
		///----------------------
		/// <summary>
		/// Create a NESMediaPlayer from uri which used for playback the media.
		/// </summary>
		/// <returns>A new NESMediaPlayer object</returns>
		/// <param name="file">Uri from which to play the media, cannot be null</param>
		///-------------------------------
		public static INESMediaPlayer Create(string file)
		{
			// Every overload passes straight through, so callers always get the thread-safe proxy
			// and never the raw player.
			return NESMultiMediaPlayer.Create(file);
		}

		///----------------------
		/// <summary>
		/// Create a NESMediaPlayer from uri which used for playback the media.
		/// </summary>
		/// <returns>A new NESMediaPlayer object</returns>
		/// <param name="uri">Uri from which to play the media, cannot be null</param>
		///-------------------------------
		public static INESMediaPlayer Create(Uri uri)
		{
			// Same result as the string overload, but takes a Uri that has already been parsed.
			return NESMultiMediaPlayer.Create(uri);
		}

		///----------------------
		/// <summary>
		/// Create a NESMediaPlayer from uri which used for playback the media, and a uri for extra subtitle and some options.
		/// </summary>
		/// <returns>A new NESMediaPlayer object</returns>
		/// <param name="uri">Uri from which to play the media, cannot be null</param>
		/// <param name="subtitleUri">Determine whether the specified uri is of an existing subtitle file, or null.</param>
		/// <param name="options">Determine whether the specified options for player, or null.</param>
		///-------------------------------
		public static INESMediaPlayer Create(Uri uri, Uri subtitleUri, NESOptions options)
		{
			// subtitleUri and options may each be null, per the parameter notes.
			return NESMultiMediaPlayer.Create(uri, subtitleUri, options);
		}

	}
}
