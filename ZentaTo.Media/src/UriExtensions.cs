using System;

namespace ZentaTo.Media
{
	/// <summary>
	/// Helpers for creating Uri objects from strings.
	/// </summary>
	public static class UriExtensions
	{
		/// <summary>
		/// Parse the string to a Uri.
		/// </summary>
		/// <param name="url">The string to parse</param>
		/// <returns>The Uri, or null if the string is not a valid uri</returns>
		public static Uri TryParse(this string url)
		{
			try
			{
				return new Uri(url);
			}
			catch (UriFormatException)
			{
				return null;
			}
		}
	}
}
