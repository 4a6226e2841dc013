using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using Xunit;

namespace ZentaTo.Media.Tests
{
	/// <summary>
	/// Writes the small WAV and Y4M files the tests play and read, each in a folder of its own.
	/// </summary>
	internal static class MediaFiles
	{
		public static string NewFolder()
		{
			string dir = Path.Combine(Path.GetTempPath(), "zentato-tests-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			return dir;
		}

		/// <summary>
		/// A PCM WAV file holding data as it is (bits per sample 8 or 16), with a LIST/INFO chunk of
		/// the given tags (INAM, IART, ...).
		/// </summary>
		public static string Wav(int rate, int channels, int bits, byte[] data, params (string id, string value)[] tags)
		{
			string path = Path.Combine(NewFolder(), "sound.wav");
			MemoryStream info = new MemoryStream();
			BinaryWriter iw = new BinaryWriter(info);
			foreach (var (id, value) in tags)
			{
				byte[] text = Encoding.UTF8.GetBytes(value + "\0");
				iw.Write(Encoding.ASCII.GetBytes(id));
				iw.Write(text.Length);
				iw.Write(text);
				if (text.Length % 2 == 1) iw.Write((byte)0);
			}
			using (BinaryWriter w = new BinaryWriter(File.Create(path)))
			{
				int listSize = tags.Length > 0 ? 12 + (int)info.Length : 0;
				w.Write(Encoding.ASCII.GetBytes("RIFF"));
				w.Write(4 + 24 + listSize + 8 + data.Length + data.Length % 2);
				w.Write(Encoding.ASCII.GetBytes("WAVEfmt "));
				w.Write(16);
				w.Write((short)1);
				w.Write((short)channels);
				w.Write(rate);
				w.Write(rate * channels * bits / 8);
				w.Write((short)(channels * bits / 8));
				w.Write((short)bits);
				if (tags.Length > 0)
				{
					w.Write(Encoding.ASCII.GetBytes("LIST"));
					w.Write(4 + (int)info.Length);
					w.Write(Encoding.ASCII.GetBytes("INFO"));
					w.Write(info.ToArray());
				}
				w.Write(Encoding.ASCII.GetBytes("data"));
				w.Write(data.Length);
				w.Write(data);
				if (data.Length % 2 == 1) w.Write((byte)0);
			}
			return path;
		}

		/// <summary>
		/// 16-bit samples of a deterministic pattern; frames x channels values.
		/// </summary>
		public static short[] Pattern(int count)
		{
			short[] samples = new short[count];
			for (int i = 0; i < count; i++)
			{
				samples[i] = (short)(((i * 7919) % 65536) - 32768);
			}
			return samples;
		}

		public static byte[] Bytes(short[] samples)
		{
			byte[] data = new byte[samples.Length * 2];
			Buffer.BlockCopy(samples, 0, data, 0, data.Length);
			return data;
		}

		/// <summary>
		/// A 4:2:0 Y4M file whose frames are each one solid colour, given as (Y, U, V).
		/// </summary>
		public static string Y4m(int width, int height, int fpsNum, int fpsDen, params (byte y, byte u, byte v)[] frames)
		{
			string path = Path.Combine(NewFolder(), "video.y4m");
			using (BinaryWriter w = new BinaryWriter(File.Create(path)))
			{
				w.Write(Encoding.ASCII.GetBytes($"YUV4MPEG2 W{width} H{height} F{fpsNum}:{fpsDen} Ip A1:1 C420jpeg\n"));
				int chroma = ((width + 1) / 2) * ((height + 1) / 2);
				foreach (var (y, u, v) in frames)
				{
					w.Write(Encoding.ASCII.GetBytes("FRAME\n"));
					w.Write(Fill(width * height, y));
					w.Write(Fill(chroma, u));
					w.Write(Fill(chroma, v));
				}
			}
			return path;
		}

		static byte[] Fill(int count, byte value)
		{
			byte[] bytes = new byte[count];
			Array.Fill(bytes, value);
			return bytes;
		}

		static readonly List<object> kept = new List<object>();

		/// <summary>
		/// The engine calls back through function pointers, which keep nothing alive, and a test
		/// waiting on an event is not itself rooted: the tests keep their players and discoverers
		/// here, as a program keeps them in its fields.
		/// </summary>
		public static T Keep<T>(T target)
		{
			lock (kept)
			{
				kept.Add(target);
			}
			return target;
		}

		/// <summary>
		/// Waits for a task that an event completes, failing the test after a few seconds.
		/// </summary>
		public static async Task<T> Within<T>(Task<T> task, int milliseconds = 10000)
		{
			Assert.True(await Task.WhenAny(task, Task.Delay(milliseconds)) == task, "timed out waiting for an event");
			return await task;
		}

		public static async Task Until(Func<bool> condition, int milliseconds = 10000)
		{
			DateTime end = DateTime.UtcNow.AddMilliseconds(milliseconds);
			while (!condition())
			{
				Assert.True(DateTime.UtcNow < end, "timed out waiting for a condition");
				await Task.Delay(10);
			}
		}
	}
}
