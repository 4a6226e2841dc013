/*
 * Tests the discoverer against a network made of folders. Each subfolder of a temporary root,
 * passed to the native side through NEVLC_UPNP_ROOT, stands for one UPnP server. One test checks
 * that servers are announced by events and listed, and that deleting a folder raises a removal
 * event. The other checks one server's file list, both as read directly and as delivered by the
 * search event. Discoverers go through MediaFiles.Keep so their callbacks stay reachable while the
 * tests await events.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using Xunit;

namespace ZentaTo.Media.Tests
{
	public class DiscovererTests
	{
		// Environment.SetEnvironmentVariable does not reach the native getenv on Linux.
		[DllImport("libc", EntryPoint = "setenv")]
		static extern int SetNativeEnvironment(string name, string value, int overwrite);

		/// <summary>
		/// Creates a fresh root with one empty folder per server name. The third setenv argument of
		/// 1 overwrites the variable, so each call replaces the previous root, and setenv returns 0
		/// on success.
		/// </summary>
		static string Network(params string[] servers)
		{
			string root = MediaFiles.NewFolder();
			foreach (string server in servers)
			{
				Directory.CreateDirectory(Path.Combine(root, server));
			}
			Assert.Equal(0, SetNativeEnvironment("NEVLC_UPNP_ROOT", root, 1));
			return root;
		}

		static Uri FolderUri(string path)
		{
			// The trailing slash makes the Uri a folder, so a relative Uri resolved against it,
			// such as new Uri(serverUrl, "a.wav"), is appended to the folder instead of replacing
			// its last segment.
			return new Uri(new Uri(path).AbsoluteUri + "/");
		}

		[Fact]
		public async Task FindsServersAndSeesThemGo()
		{
			string root = Network("Kitchen", "Study");
			NESMediaDiscoverer discoverer = MediaFiles.Keep(new NESMediaDiscoverer());
			List<NESServiceItem> added = new List<NESServiceItem>();
			TaskCompletionSource<bool> bothAdded = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
			TaskCompletionSource<Uri> removed = new TaskCompletionSource<Uri>(TaskCreationOptions.RunContinuationsAsynchronously);
			// Events may come on other threads, so the list is locked, and the task completes when
			// the second server arrives.
			discoverer.AddServiceEvent += (sender, item) => { lock (added) { added.Add(item); if (added.Count == 2) bothAdded.TrySetResult(true); } };
			discoverer.RemoveServiceEvent += (sender, url) => removed.TrySetResult(url);

			discoverer.Start();
			Assert.True(discoverer.IsRunning());
			await MediaFiles.Within(bothAdded.Task);
			// Names are sorted before comparing because the order in which servers arrive is not
			// fixed.
			Assert.Equal(new[] { "Kitchen", "Study" }, added.Select(s => s.ServiceName).OrderBy(n => n));
			List<NESServiceItem> services = discoverer.GetServiceItemList().OrderBy(s => s.ServiceName).ToList();
			Assert.Equal(new[] { "Kitchen", "Study" }, services.Select(s => s.ServiceName));
			Assert.All(services, s => Assert.Equal(ServiceType.SERVICETYPE_UPNP, s.ServiceType));
			Assert.Equal(FolderUri(Path.Combine(root, "Kitchen")), services[0].Url);

			// The server folder is empty, so a non-recursive delete is enough to make it
			// disappear.
			Directory.Delete(Path.Combine(root, "Study"));
			Assert.Equal(FolderUri(Path.Combine(root, "Study")), await MediaFiles.Within(removed.Task));

			discoverer.Stop();
			Assert.False(discoverer.IsRunning());
		}

		[Fact]
		public async Task ListsTheFilesOfAServer()
		{
			string root = Network("Music");
			string server = Path.Combine(root, "Music");
			// The files are written b before a, so the expected order a, b, c shows that the list
			// is sorted by name rather than by creation.
			File.WriteAllText(Path.Combine(server, "b.wav"), "");
			File.WriteAllText(Path.Combine(server, "a.wav"), "");
			Directory.CreateDirectory(Path.Combine(server, "c"));
			Uri serverUrl = FolderUri(server);
			NESMediaDiscoverer discoverer = MediaFiles.Keep(new NESMediaDiscoverer());
			TaskCompletionSource<(List<NESFileItem>, Uri)> listed = new TaskCompletionSource<(List<NESFileItem>, Uri)>(TaskCreationOptions.RunContinuationsAsynchronously);
			discoverer.UpdateFileListEvent += (sender, items, url) => listed.TrySetResult((items, url));

			List<NESFileItem> files = discoverer.GetFileItemList(serverUrl);
			Assert.Equal(new[] { "a.wav", "b.wav", "c" }, files.Select(f => f.Name));
			Assert.Equal(new Uri(serverUrl, "a.wav"), files[0].Url);
			// A folder entry's Url ends with a slash, the same form that FolderUri builds.
			Assert.Equal(FolderUri(Path.Combine(server, "c")), files[2].Url);
			Assert.All(files, f => Assert.Equal(serverUrl, f.ParentUrl));
			Assert.Equal(new[] { FileType.FILETYPE_FILE, FileType.FILETYPE_FILE, FileType.FILETYPE_DIRECTORY }, files.Select(f => f.FileType));

			discoverer.SearchFileAsync(serverUrl);
			var (found, parent) = await MediaFiles.Within(listed.Task);
			Assert.Equal(serverUrl, parent);
			// Only name, Url and type are compared between the direct list and the list delivered
			// by the event.
			Assert.Equal(files.Select(f => (f.Name, f.Url, f.FileType)), found.Select(f => (f.Name, f.Url, f.FileType)));
		}
	}
}
