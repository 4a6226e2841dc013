/*
 * Checks the value classes and the DalsaRel wrappers: properties, URI parsing, metadata equality
 * and the SubtitleList that getVideoSubtitles hands out. The list checks trace edits through Names
 * and cover range errors, enumerator invalidation and elements outliving their list.
 */
using System;
using System.Runtime.CompilerServices;
using DalsaRel;
using Xunit;

namespace ZentaTo.Media.Tests
{
	public class ValueClassTests
	{
		[Fact]
		public void FileItemKeepsUrlsAndReadsNoParentAsNull()
		{
			NESFileItem item = new NESFileItem("a b.wav", new Uri("file:///srv/music/a%20b.wav"), new Uri("file:///srv/music/"), FileType.FILETYPE_FILE);
			Assert.Equal("a b.wav", item.Name);
			Assert.Equal(new Uri("file:///srv/music/a%20b.wav"), item.Url);
			Assert.Equal(new Uri("file:///srv/music/"), item.ParentUrl);
			Assert.Equal(FileType.FILETYPE_FILE, item.FileType);

			// A top-level item may have a null parent, and it reads back as null.
			NESFileItem top = new NESFileItem("music", new Uri("file:///srv/music/"), null, FileType.FILETYPE_DIRECTORY);
			Assert.Null(top.ParentUrl);
			Assert.Equal(FileType.FILETYPE_DIRECTORY, top.FileType);
		}

		[Fact]
		public void TryParseGivesNullForAStringThatIsNoUri()
		{
			Assert.Equal(new Uri("http://example.org/a"), "http://example.org/a".TryParse());
			Assert.Null("no uri at all".TryParse());
		}

		[Fact]
		public void VideoAdjustStartsNeutralAndSetDefaultKeepsEnabled()
		{
			NESVideoAdjust adjust = new NESVideoAdjust();
			Assert.False(adjust.Enabled);
			Assert.Equal((1f, 1f, 0, 1f, 1f), (adjust.Contrast, adjust.Brightness, adjust.Hue, adjust.Saturation, adjust.Gamma));

			adjust.Enabled = true;
			adjust.Contrast = 1.5f;
			adjust.Hue = 40;
			adjust.Gamma = 0.5f;
			// SetDefault restores all five values to neutral but leaves Enabled as it was.
			adjust.SetDefault();
			Assert.True(adjust.Enabled);
			Assert.Equal((1f, 1f, 0, 1f, 1f), (adjust.Contrast, adjust.Brightness, adjust.Hue, adjust.Saturation, adjust.Gamma));
		}

		[Fact]
		public void MetaDataEqualsComparesTheNativeRecords()
		{
			MediaMetaData a = new MediaMetaData();
			MediaMetaData b = new MediaMetaData();
			// Two separate fresh records are equal, so equals compares contents rather than
			// references.
			Assert.True(a.equals(b));
			a.setTitle("Song");
			a.setInputChannels(2);
			Assert.False(a.equals(b));
			b.setTitle("Song");
			b.setInputChannels(2);
			Assert.True(a.equals(b));
			Assert.False(a.equals(null));
		}

		static MediaPlayer PlayerWithSubtitles(params string[] names)
		{
			MediaPlayer player = new MediaPlayer(Library.getDefaultLibrary());
			foreach (string name in names)
			{
				player.addVideoSubtitleFormUrl("file:///srv/subs/" + name, false);
			}
			return player;
		}

		static string Names(SubtitleList list)
		{
			string names = "";
			foreach (Subtitle s in list)
			{
				names += s.getName() + ";";
			}
			return names;
		}

		[Fact]
		public void SubtitleListEditsTheNativeList()
		{
			MediaPlayer player = PlayerWithSubtitles("a.srt", "b.srt", "c.srt");
			SubtitleList list = player.getVideoSubtitles();
			Assert.Equal("a.srt;b.srt;c.srt;", Names(list));
			// Ids follow the order in which the subtitles were added, starting at 1.
			Assert.Equal(new[] { 1, 2, 3 }, new[] { list[0].getId(), list[1].getId(), list[2].getId() });

			// a,b,c plus a gives a,b,c,a; inserting list[2], which is c, at 1 gives a,c,b,c,a.
			list.Add(list[0]);
			list.Insert(1, list[2]);
			Assert.Equal("a.srt;c.srt;b.srt;c.srt;a.srt;", Names(list));
			list.RemoveAt(0);
			Assert.Equal("c.srt;b.srt;c.srt;a.srt;", Names(list));
			// After the first a is removed, GetRange(1, 2) takes items 1 and 2 of c,b,c,a.
			Assert.Equal("b.srt;c.srt;", Names(list.GetRange(1, 2)));
			list.Reverse();
			Assert.Equal("a.srt;c.srt;b.srt;c.srt;", Names(list));

			// The original list of the player is a copy: it has not changed.
			Assert.Equal(3, player.getVideoSubtitles().Count);
		}

		[Fact]
		public void SubtitleListRejectsWhatIsOutOfRange()
		{
			SubtitleList list = PlayerWithSubtitles("a.srt", "b.srt").getVideoSubtitles();

			// With two items, index 2 is past the end, and the exception names the index
			// parameter.
			Assert.Equal("index", Assert.Throws<ArgumentOutOfRangeException>(() => list[2]).ParamName);
			Assert.Throws<ArgumentOutOfRangeException>(() => list.RemoveAt(-1));
			Assert.Throws<ArgumentOutOfRangeException>(() => list.GetRange(1, 2));
			Assert.Throws<ArgumentOutOfRangeException>(() => list.Insert(3, list[0]));
			Assert.Equal(2, list.Count);

			// The enumerator stops once the size changes under it.
			SubtitleList.SubtitleListEnumerator e = list.GetEnumerator();
			Assert.True(e.MoveNext());
			list.RemoveAt(1);
			Assert.False(e.MoveNext());
			Assert.Throws<InvalidOperationException>(() => e.Current);

			// CopyTo checks everything before it writes, and then writes owned copies.
			Subtitle[] array = new Subtitle[2];
			Assert.Throws<ArgumentNullException>(() => list.CopyTo(null));
			Assert.Throws<ArgumentOutOfRangeException>(() => list.CopyTo(0, array, -1, 1));
			// The list now holds one item, so a count of 2 from index 0 overruns it.
			Assert.Throws<ArgumentException>(() => list.CopyTo(0, array, 0, 2));
			// Index 2 of a 2-slot array leaves no room for even one item.
			Assert.Throws<ArgumentException>(() => list.CopyTo(array, 2));
			Assert.Null(array[0]);
			list.CopyTo(array, 1);
			list.Clear();
			// The copy still reads its name after Clear, so it does not depend on the list's
			// storage.
			Assert.Equal("a.srt", array[1].getName());
		}

		/// <summary>
		/// NoInlining keeps the list from getVideoSubtitles local to this call, so the list is
		/// unreachable once the element is returned.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static Subtitle BorrowFirst(MediaPlayer player)
		{
			return player.getVideoSubtitles()[0];
		}

		[Fact]
		public void BorrowedElementOutlivesItsListWrapper()
		{
			MediaPlayer player = PlayerWithSubtitles("first.srt");
			Subtitle borrowed = BorrowFirst(player);
			// Collect, wait for finalizers, then collect again, so any finalizer of the dropped
			// list has run before the element is used.
			GC.Collect();
			GC.WaitForPendingFinalizers();
			GC.Collect();
			Assert.Equal("first.srt", borrowed.getName());
			// Keeps the player alive until here, so only the list wrapper can have been collected.
			GC.KeepAlive(player);
		}
	}
}
