/*
 * Checks what NESMediaRetriever reports for media files that MediaFiles builds on the fly. It
 * covers the duration and tags of a WAV, the metadata of a Y4M video, and BMP thumbnails picked by
 * a position given as a fraction of the duration. Pixels are read back through Pixel, and colours
 * are checked against loose bounds.
 */
using System;
using Xunit;

namespace ZentaTo.Media.Tests
{
	public class RetrieverTests
	{
		[Fact]
		public void ReadsDurationAndMetaDataOfAWav()
		{
			string path = MediaFiles.Wav(11025, 2, 16, MediaFiles.Bytes(MediaFiles.Pattern(2 * 11025 * 2)), ("INAM", "Title"), ("IART", "Artist"), ("IPRD", "Album"), ("ITRK", "3"));
			using NESMediaRetriever retriever = NESMediaRetriever.CreateMediaRetrieverFromPath(path);
			Assert.Equal(2000, retriever.DurationMilliseconds);
			NESMediaMetaData data = retriever.MetaData;
			Assert.Equal((2, 11025, 16, "PCM"), (data.InputChannels, data.InputSamplingrate, data.InputBitCount, data.AudioCodec));
			Assert.Equal(("Title", "Artist", "Album", "3"), (data.Title, data.Artist, data.Album, data.TrackNumber));
			Assert.Equal("", data.VideoCodec);
		}

		/// <summary>
		/// The 24-bit pixel at (x, y), counted from the top left, of a bottom-up BMP.
		/// </summary>
		static (int r, int g, int b) Pixel(byte[] bmp, int x, int y)
		{
			int width = BitConverter.ToInt32(bmp, 18);
			int height = BitConverter.ToInt32(bmp, 22);
			// Rows are padded to a multiple of 4 bytes: a width of 5 gives 15 bytes, rounded up to
			// 16.
			int stride = (width * 3 + 3) & ~3;
			// Offset 10 holds where pixel data starts; rows are stored bottom-up, so the top row
			// y=0 is the last stored row.
			int at = BitConverter.ToInt32(bmp, 10) + (height - 1 - y) * stride + x * 3;
			return (bmp[at + 2], bmp[at + 1], bmp[at]);
		}

		[Fact]
		public void MakesThumbnailsOfY4mFrames()
		{
			// Black, white, red and blue frames at 25 fps.
			string path = MediaFiles.Y4m(8, 6, 25, 1, (16, 128, 128), (235, 128, 128), (81, 90, 240), (41, 240, 110));
			using NESMediaRetriever retriever = NESMediaRetriever.CreateMediaRetrieverFromUrl(new Uri(path));
			// Four frames at 25/1 fps last 4 × 40 ms = 160 ms.
			Assert.Equal(160, retriever.DurationMilliseconds);
			NESMediaMetaData data = retriever.MetaData;
			Assert.Equal((8, 6, 25, 1, "I420"), (data.VideoWidth, data.VideoHeight, data.VideoFrameRateNum, data.VideoFrameRateDen, data.VideoCodec));
			Assert.Equal(MetaDataOrientation.ORIENTATION_TOPLEFT, data.VideoOrientation);

			// Position 0.6 of 160 ms is 96 ms, inside the third frame (80 to 120 ms), the red one,
			// scaled down to 5×3.
			byte[] red = retriever.GetThumbnailData(5, 3, 0.6f);
			Assert.Equal("BM", System.Text.Encoding.ASCII.GetString(red, 0, 2));
			Assert.Equal((5, 3, (short)24), (BitConverter.ToInt32(red, 18), BitConverter.ToInt32(red, 22), BitConverter.ToInt16(red, 28)));
			for (int y = 0; y < 3; y++)
			{
				for (int x = 0; x < 5; x++)
				{
					var (r, g, b) = Pixel(red, x, y);
					Assert.True(r > 200 && g < 60 && b < 60, $"pixel {x},{y} is {r},{g},{b}");
				}
			}

			// 0.25 gives 40 ms, the start of the second frame, which is white.
			byte[] whiteBmp = retriever.GetThumbnailData(4, 4, 0.25f);
			Assert.Equal((4, 4), (BitConverter.ToInt32(whiteBmp, 18), BitConverter.ToInt32(whiteBmp, 22)));
			var white = Pixel(whiteBmp, 3, 3);
			Assert.True(white.r > 250 && white.g > 250 && white.b > 250);
			var black = Pixel(retriever.GetThumbnailData(2, 2, 0f), 1, 0);
			Assert.True(black.r < 5 && black.g < 5 && black.b < 5);
			// Position 1 is the very end of the media, yet it still yields a frame: the last one,
			// which is blue.
			Assert.True(Pixel(retriever.GetThumbnailData(2, 2, 1f), 0, 0).b > 200);
		}

		[Fact]
		public void GivesNoThumbnailForSoundOrAPositionOutsideTheMedia()
		{
			string wav = MediaFiles.Wav(8000, 1, 16, MediaFiles.Bytes(MediaFiles.Pattern(800)));
			using NESMediaRetriever sound = NESMediaRetriever.CreateMediaRetrieverFromPath(wav);
			Assert.Null(sound.GetThumbnailData(4, 4, 0.5f));

			using NESMediaRetriever video = NESMediaRetriever.CreateMediaRetrieverFromPath(MediaFiles.Y4m(4, 4, 1, 1, (16, 128, 128)));
			// Positions are fractions of the duration, so anything above 1 or below 0 gives null.
			Assert.Null(video.GetThumbnailData(4, 4, 1.5f));
			Assert.Null(video.GetThumbnailData(4, 4, -0.1f));
		}
	}
}
