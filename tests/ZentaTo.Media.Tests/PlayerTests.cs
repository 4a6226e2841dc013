/*
 * Tests the player made by NESMediaPlayerFactory with small WAV files written by MediaFiles. The
 * tests cover state changes through prepare, play, pause, stop, seek and step, and error codes for
 * calls made in the wrong state or while busy. They also cover audio data and position events up
 * to the end, segment lists of long media, subtitles, metadata from LIST/INFO tags, and disposal
 * from inside an event handler. Every player goes through MediaFiles.Keep so engine callbacks stay
 * reachable while a test awaits. Events are recorded under locks or through TaskCompletionSources,
 * and waits go through Within or Until, which fail after a time limit instead of hanging.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xunit;

namespace ZentaTo.Media.Tests
{
	public class PlayerTests
	{
		/// <summary>
		/// A mono 16-bit WAV file of the given length at 8000 Hz.
		/// </summary>
		static string Wav(int milliseconds, params (string, string)[] tags)
		{
			// At 8000 Hz mono each millisecond is 8 samples, so Wav(3000) writes 24000 16-bit
			// samples, or 48000 bytes.
			return MediaFiles.Wav(8000, 1, 16, MediaFiles.Bytes(MediaFiles.Pattern(8 * milliseconds)), tags);
		}

		[Fact]
		public async Task PreparePlayPausePlayStop()
		{
			using INESMediaPlayer player = MediaFiles.Keep(NESMediaPlayerFactory.Create(Wav(3000)));
			List<NESMediaPlayerState> states = new List<NESMediaPlayerState>();
			player.ChangeStateEvent += (sender, state) => { lock (states) states.Add(state); };

			Assert.True((await player.PrepareAsync()).result);
			Assert.Equal(NESMediaPlayerState.STATE_PREPARED, player.State);
			// The duration matches the written length exactly: 24000 samples / 8000 Hz = 3000 ms.
			Assert.Equal(3000, player.Duration);
			Assert.True((await player.PlayAsync()).result);
			Assert.True(player.IsPlaying);
			// Polls instead of sleeping, so the pause comes only after playback has visibly
			// advanced.
			await MediaFiles.Until(() => player.PositionMs >= 300);
			Assert.True((await player.PauseAsync()).result);
			Assert.Equal(NESMediaPlayerState.STATE_PAUSED, player.State);
			long paused = player.PositionMs;
			Assert.True((await player.PlayAsync()).result);
			Assert.Equal(NESMediaPlayerState.STATE_STARTED, player.State);
			// PlayAsync() goes on from where the player paused.
			Assert.True(player.PositionMs >= paused);
			Assert.True((await player.StopAsync()).result);
			Assert.Equal(NESMediaPlayerState.STATE_STOPPED, player.State);
			// Stopping resets the position to zero.
			Assert.Equal(0, player.PositionMs);
			// State events may lag behind the awaited calls, so the test polls until all six have
			// been recorded before comparing them.
			await MediaFiles.Until(() => { lock (states) return states.Count == 6; });
			Assert.Equal(new[] {
				NESMediaPlayerState.STATE_PREPARING, NESMediaPlayerState.STATE_PREPARED, NESMediaPlayerState.STATE_STARTED,
				NESMediaPlayerState.STATE_PAUSED, NESMediaPlayerState.STATE_STARTED, NESMediaPlayerState.STATE_STOPPED }, states);

			// After a stop, PlayAsync with a start position plays from 2000 ms. The upper bound of
			// 2900 leaves room for playback between the call and the check while staying below the
			// 3000 ms duration.
			Assert.True((await player.PlayAsync(2000)).result);
			Assert.InRange(player.PositionMs, 2000, 2900);
		}

		[Fact]
		public async Task AnswersInvalidStateAndBusy()
		{
			using INESMediaPlayer player = MediaFiles.Keep(NESMediaPlayerFactory.Create(new Uri(Wav(3000))));
			// Before any prepare, both stop and pause are refused with INVALID_STATE.
			Assert.Equal(NESErrorCode.INVALID_STATE, (await player.StopAsync()).errorCode);
			Assert.Equal(NESErrorCode.INVALID_STATE, (await player.PauseAsync()).errorCode);

			// The first prepare is not awaited, so the second arrives while it is running and is
			// answered with BUSY, while the first still succeeds.
			Task<AsyncCompletionResult> first = player.PrepareAsync();
			AsyncCompletionResult second = await player.PrepareAsync();
			Assert.False(second.result);
			Assert.Equal(NESErrorCode.BUSY, second.errorCode);
			Assert.True((await MediaFiles.Within(first)).result);

			Assert.True((await player.PlayAsync()).result);
			// Playing while already playing is refused with INVALID_STATE rather than reported as
			// success.
			AsyncCompletionResult again = await player.PlayAsync();
			Assert.False(again.result);
			Assert.Equal(NESErrorCode.INVALID_STATE, again.errorCode);

			// A file that is not media fails its prepare.
			string text = System.IO.Path.Combine(MediaFiles.NewFolder(), "notes.txt");
			System.IO.File.WriteAllText(text, "not media");
			using INESMediaPlayer broken = MediaFiles.Keep(NESMediaPlayerFactory.Create(text));
			AsyncCompletionResult failed = await MediaFiles.Within(broken.PrepareAsync());
			Assert.False(failed.result);
			// A prepare that cannot read the file completes with result false and UNKNOWN_ERROR
			// instead of throwing.
			Assert.Equal(NESErrorCode.UNKNOWN_ERROR, failed.errorCode);
		}

		[Fact]
		public async Task PlaysAShortWavToItsEndWithItsEvents()
		{
			// 2 channels × 8000 Hz × 4/10 s = 6400 samples, which is 3200 frames or 400 ms, the
			// last position expected below.
			short[] samples = MediaFiles.Pattern(2 * 8000 * 4 / 10);
			string path = MediaFiles.Wav(8000, 2, 16, MediaFiles.Bytes(samples));
			using INESMediaPlayer player = MediaFiles.Keep(NESMediaPlayerFactory.Create(path));
			List<float> played = new List<float>();
			List<long> positions = new List<long>();
			(int rate, int channels) format = (0, 0);
			TaskCompletionSource<bool> finished = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
			// Only the slice starting at offset and running for length is valid in each buffer.
			player.WillPlaybackAudioDataEvent += (sender, data, offset, length) => { lock (played) played.AddRange(data.Skip(offset).Take(length)); };
			player.UpdatePositionEvent += (sender, position) => { lock (positions) positions.Add(position); };
			player.ChangeOutputDeviceEvent += (sender, name, type, rate, channels, bits) => format = (rate, channels);
			player.FinishPlayingEvent += sender => finished.TrySetResult(true);

			await player.PrepareAsync();
			await player.PlayAsync();
			await MediaFiles.Within(finished.Task);

			Assert.Equal(NESMediaPlayerState.STATE_COMPLETED, player.State);
			Assert.Equal((8000, 2), format);
			// The played floats are the written 16-bit values divided by 32768, for example -32768
			// becomes -1.0, with nothing dropped, added or reordered.
			Assert.Equal(samples.Select(s => s / 32768f), played);
			lock (positions)
			{
				Assert.True(positions.Count > 3);
				// Positions must never decrease, and the last one must equal the full 400 ms.
				Assert.Equal(positions.OrderBy(p => p), positions);
				Assert.True(positions.First() < positions.Last());
				Assert.Equal(400, positions.Last());
			}
		}

		[Fact]
		public async Task SeeksAndSteps()
		{
			using INESMediaPlayer player = MediaFiles.Keep(NESMediaPlayerFactory.Create(Wav(3000)));
			await player.PrepareAsync();
			Assert.True(player.IsSeekable);

			// Seeks one after another, as a slider does, from a thread with no synchronization
			// context: each next call comes as soon as the previous seek completes.
			await Task.Run(async () =>
			{
				for (int i = 0; i < 200; i++)
				{
					// The 200 seeks go to 0, 10, ..., 1990 ms, each starting only after the
					// previous one completes.
					Assert.True((await player.SeekToAsync(i * 10)).result);
				}
				Assert.Equal(1990, player.PositionMs);
				// Stepping leaves the player paused exactly at the given position, as the checks
				// below show.
				Assert.True((await player.StepAsync(1500)).result);
			});
			Assert.Equal(NESMediaPlayerState.STATE_PAUSED, player.State);
			Assert.Equal(1500, player.PositionMs);
			Assert.False(player.IsSeeking);

			// Seeks from one thread while another pauses and plays, as the engine completes each
			// on its own thread.
			await player.PlayAsync();
			// The two tasks race 5000 seeks against 2500 pause and play pairs, and every call must
			// succeed within the time limit.
			await Task.WhenAll(
				Task.Run(async () =>
				{
					for (int i = 0; i < 5000; i++)
					{
						// i % 1000 keeps every target between 0 and 999 ms, inside the 3000 ms
						// file.
						Assert.True((await MediaFiles.Within(player.SeekToAsync(i % 1000))).result);
						await Task.Yield();
					}
				}),
				Task.Run(async () =>
				{
					for (int i = 0; i < 2500; i++)
					{
						Assert.True((await MediaFiles.Within(player.PauseAsync())).result);
						await Task.Yield();
						Assert.True((await MediaFiles.Within(player.PlayAsync())).result);
						await Task.Yield();
					}
				}));
		}

		[Fact]
		public async Task CutsLongMediaIntoSegments()
		{
			// 250 s of 8-bit mono sound at 1000 Hz: three 2-minute segments.
			string path = MediaFiles.Wav(1000, 1, 8, new byte[250 * 1000]);
			using INESMediaPlayer player = MediaFiles.Keep(NESMediaPlayerFactory.Create(path));
			TaskCompletionSource<(int, int)> updated = new TaskCompletionSource<(int, int)>(TaskCreationOptions.RunContinuationsAsynchronously);
			player.UpdateSegmentListEvent += (sender, list, type) => updated.TrySetResult((list.Count, type));

			await player.PrepareAsync();
			// Cutting 250 s at every 120 s gives starts at 0, 120000 and 240000 ms, which makes
			// three audio segments. The file has no video, so the video list is empty and there is
			// no current video segment.
			Assert.Equal((3, NESSegment.SEGMENT_TYPE_AUDIO), await MediaFiles.Within(updated.Task));
			Assert.Empty(player.SeekableVideoSegmentList);
			Assert.Null(player.CurrentVideoSegment);
			Assert.Equal(0, player.CurrentAudioSegment.TimeStamp);

			IList<NESSegment> segments = player.SeekableAudioSegmentList;
			Assert.Equal(new long[] { 0, 120000, 240000 }, segments.Select(s => s.TimeStamp));
			Assert.All(segments, s => Assert.Equal(NESSegment.SEGMENT_TYPE_AUDIO, s.SegmentType));
			// A segment Url is the file Uri with a #t= fragment giving its start in seconds, so
			// 120000 ms becomes #t=120.
			Assert.Equal(new Uri(new Uri(path).AbsoluteUri + "#t=120"), segments[1].Url);

			// Seeking to a segment moves the position to its start and makes it the current audio
			// segment.
			Assert.True((await player.SeekSegment(segments[2])).result);
			Assert.Equal(240000, player.PositionMs);
			Assert.Equal(240000, player.CurrentAudioSegment.TimeStamp);
		}

		[Fact]
		public async Task LoadsAndAddsSubtitles()
		{
			string wav = Wav(500);
			NESOptions options = new NESOptions();
			options.SetCustomOption("no-video-title-show", null);
			options.SetSubtitleRelativeTextSize(NESOptions.RELATIVE_TEXT_SIZE_LARGE);
			// The cast gives access to the subtitle members. The subtitle name is reported
			// unescaped, so %20 in the Url becomes a space.
			NESMultiMediaPlayer player = MediaFiles.Keep((NESMultiMediaPlayer)NESMediaPlayerFactory.Create(new Uri(wav), new Uri("file:///srv/subs/first%20one.srt"), options));

			IList<NESSubtitle> subtitles = player.GetVideoSubtitles();
			Assert.Equal("first one.srt", Assert.Single(subtitles).Name);
			Assert.Equal(subtitles[0].SubtitleId, player.CurrentVideoSubtitleId);

			player.AddVideoSubtitleFromUrl(new Uri("file:///srv/subs/second.srt"));
			subtitles = player.GetVideoSubtitles();
			Assert.Equal(new[] { "first one.srt", "second.srt" }, subtitles.Select(s => s.Name));
			// A newly added subtitle becomes the current one until another id is set.
			Assert.Equal(subtitles[1].SubtitleId, player.CurrentVideoSubtitleId);
			player.CurrentVideoSubtitleId = subtitles[0].SubtitleId;
			Assert.Equal(subtitles[0].SubtitleId, player.CurrentVideoSubtitleId);
			player.VideoSubtitleDelay = 250;
			Assert.Equal(250, player.VideoSubtitleDelay);
			Assert.True((await player.PrepareAsync()).result);
			// This player is disposed directly instead of through a using declaration.
			player.Dispose();

			// With no subtitle file, nothing is loaded.
			using NESMultiMediaPlayer plain = (NESMultiMediaPlayer)NESMediaPlayerFactory.Create(new Uri(wav), null, null);
			Assert.Empty(plain.GetVideoSubtitles());
			// With no subtitle loaded, the current id is -1.
			Assert.Equal(-1, plain.CurrentVideoSubtitleId);
		}

		[Fact]
		public async Task ReportsTheMetaDataOfAWavWithTags()
		{
			using INESMediaPlayer player = MediaFiles.Keep(NESMediaPlayerFactory.Create(Wav(1000, ("INAM", "Song"), ("IART", "Singer"), ("IPRD", "Record"), ("IGNR", "Folk"), ("ICRD", "1999"), ("ITRK", "7"))));
			TaskCompletionSource<string> updated = new TaskCompletionSource<string>(TaskCreationOptions.RunContinuationsAsynchronously);
			player.UpdateMetaDataEvent += (sender, meta) => updated.TrySetResult(meta.Title + "/" + meta.Artist);

			await player.PrepareAsync();
			Assert.Equal("Song/Singer", await MediaFiles.Within(updated.Task));
			NESMediaMetaData data = player.MetaData;
			Assert.Equal(("Song", "Singer", "Record", "Folk", "1999", "7"), (data.Title, data.Artist, data.Album, data.Genre, data.Year, data.TrackNumber));
			// A mono 8000 Hz 16-bit PCM file of 1000 ms, whose bitrate is 8000 × 16 = 128000 bits
			// per second.
			Assert.Equal((1, 8000, 16, "PCM", 1000L), (data.InputChannels, data.InputSamplingrate, data.InputBitCount, data.AudioCodec, data.DurationMilliSeconds));
			Assert.Equal(8000 * 16, data.AudioBitrate);
			Assert.False(data.IsLiveStreaming);
		}

		[Fact]
		public async Task DisposesFromAnEventHandler()
		{
			INESMediaPlayer player = MediaFiles.Keep(NESMediaPlayerFactory.Create(Wav(3000)));
			int eventsAfterDispose = 0;
			bool disposed = false;
			TaskCompletionSource<bool> done = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
			// The handler disposes its own sender on the first position event and counts any
			// events that arrive after that.
			player.UpdatePositionEvent += (sender, position) =>
			{
				if (disposed)
				{
					eventsAfterDispose++;
					return;
				}
				disposed = true;
				sender.Dispose();
				done.TrySetResult(true);
			};

			await player.PrepareAsync();
			await player.PlayAsync();
			await MediaFiles.Within(done.Task);
			// Waits 200 ms so that any event raised after disposal would be counted, and the check
			// requires that none arrived.
			await Task.Delay(200);
			Assert.Equal(0, eventsAfterDispose);
		}
	}
}
