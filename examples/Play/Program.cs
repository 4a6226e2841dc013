/*
 * Reads a media file's duration and metadata through a retriever, then plays the file with a
 * player and waits for its finish event before exiting. The retriever is disposed before the
 * player is created. Exit codes are 2 for a wrong argument count, 1 for an unreadable file or a
 * failed prepare or play, and 0 once playback has finished.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using ZentaTo.Media;

namespace ZentaTo.Media.Examples
{
	/// <summary>
	/// Prints a media file's duration and metadata, then plays it to the end with its events.
	/// Usage: dotnet run --project examples/Play -- file.wav
	/// </summary>
	public static class Program
	{
		public static async Task<int> Main(string[] args)
		{
			if (args.Length != 1)
			{
				Console.Error.WriteLine("usage: Play <media file>");
				return 2;
			}
			string path = Path.GetFullPath(args[0]);

			using (NESMediaRetriever retriever = NESMediaRetriever.CreateMediaRetrieverFromPath(path))
			{
				// A duration of zero or less is taken as an unreadable file, and the program stops
				// before any player is created.
				if (retriever.DurationMilliseconds <= 0)
				{
					Console.Error.WriteLine($"cannot read {path}");
					return 1;
				}
				NESMediaMetaData meta = retriever.MetaData;
				Console.WriteLine($"duration: {retriever.DurationMilliseconds} ms");
				Console.WriteLine($"title: {meta.Title}, artist: {meta.Artist}, album: {meta.Album}");
				// Each codec string is tested by length, so a file with only audio prints no video
				// line, and the other way round.
				if (meta.AudioCodec.Length > 0)
				{
					Console.WriteLine($"audio: {meta.AudioCodec} {meta.InputChannels} ch {meta.InputSamplingrate} Hz {meta.InputBitCount} bit");
				}
				if (meta.VideoCodec.Length > 0)
				{
					Console.WriteLine($"video: {meta.VideoCodec} {meta.VideoWidth}x{meta.VideoHeight} {meta.VideoFrameRateNum}/{meta.VideoFrameRateDen} fps");
				}
			}

			using (INESMediaPlayer player = NESMediaPlayerFactory.Create(path))
			{
				// RunContinuationsAsynchronously keeps the rest of Main from running on the thread
				// that raises the finish event.
				TaskCompletionSource<bool> finished = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
				long lastSecond = -1;
				player.ChangeStateEvent += (sender, state) => Console.WriteLine($"state: {state}");
				player.UpdatePositionEvent += (sender, positionMs) =>
				{
					// Prints only the first position of each whole second: positions 1020 and 1900
					// both give second 1, so only 1020 is printed.
					if (positionMs / 1000 != lastSecond)
					{
						lastSecond = positionMs / 1000;
						Console.WriteLine($"position: {positionMs} ms");
					}
				};
				player.FinishPlayingEvent += (sender) => finished.TrySetResult(true);

				AsyncCompletionResult prepared = await player.PrepareAsync();
				if (!prepared.result)
				{
					Console.Error.WriteLine($"prepare failed: {prepared.errorCode}");
					return 1;
				}
				AsyncCompletionResult started = await player.PlayAsync();
				if (!started.result)
				{
					Console.Error.WriteLine($"play failed: {started.errorCode}");
					return 1;
				}
				// Main waits here with no time limit until the finish event fires.
				await finished.Task;
				Console.WriteLine("end");
			}
			return 0;
		}
	}
}
