using System;
using System.Collections.Generic;
using System.Threading;

namespace ZentaTo.Media
{
	/// <summary>
	/// search the service of network callback.
	/// </summary>
	///<param name="serviceItem">Discovered network service</param>
	public delegate void AddServiceDelegate(NESMediaDiscoverer sender, NESServiceItem serviceItem);
	/// <summary>
	/// Disable the network service callback.
	/// </summary>
	///<param name="url">Uniform resource locator ， service address</param>
	public delegate void RemoveServiceDelegate(NESMediaDiscoverer sender, Uri url);
	/// <summary>
	/// Document information callback.
	/// </summary>
	///<param name="itemList">obtain list of document information</param>
	///<param name="parentUrl">The directory to retrieve</param>
	public delegate void UpdateFileListDelegate(NESMediaDiscoverer sender, List<NESFileItem> itemList, Uri parentUrl);

	/// <summary>
	/// For searching UPnP Media devices(Eg: NAS) in LAN , You can get a file list by the url of a device.
	/// </summary>
	public class NESMediaDiscoverer
	{
		private DalsaRel.MediaDiscoverer mImpl;

		public event AddServiceDelegate AddServiceEvent;
		public event RemoveServiceDelegate RemoveServiceEvent;
		public event UpdateFileListDelegate UpdateFileListEvent;

		private MyMediaDiscovererListener mediaDiscovererListener;
		private SynchronizationContext synchronizationContext;

		/// <summary>
		/// With no context given, the caller's current one is captured; if that is null too, events
		/// fire on the native callback thread.
		/// </summary>
		public NESMediaDiscoverer(SynchronizationContext handler = null)
		{
			mediaDiscovererListener = new MyMediaDiscovererListener(this);
			synchronizationContext = handler ?? SynchronizationContext.Current;
			// The listener must exist before it is registered, so native callbacks never see a
			// null one.
			mImpl = new DalsaRel.MediaDiscoverer(DalsaRel.Library.getDefaultLibrary());
			mImpl.setDiscovererListener(mediaDiscovererListener);
		}

		/**
		 * start to search Media network.
		 */
		public void Start()
		{
			mImpl.start();
		}

		/**
		 * stop to search Media network.
		 */
		public void Stop()
		{
			mImpl.stop();
		}

		/**
		 * obtain  file list asynchronously, the result is raised by {@link NESMediaDiscoverer#UpdateFileListEvent}
		 * @param parentUrl
		 */
		public void SearchFileAsync(Uri parentUrl)
		{
			string showUrl = parentUrl.AbsoluteUri;
			showUrl = showUrl.Replace("upnp://http//", "upnp://http://");
			mImpl.searchFileAsync(showUrl);
		}

		/**
		 * Gets the list of device item.
		 * @return list of device item
		 */
		public List<NESServiceItem> GetServiceItemList()
		{
			DalsaRel.ServiceList list = mImpl.getServiceItemList();
			int count = list.Count;
			List<NESServiceItem> value = new List<NESServiceItem>(count);
			for (int i = 0; i < count; ++i)
			{
				DalsaRel.ServiceItem item = list[i];
				// Items whose URL fails to parse are added as null entries, so callers must skip
				// nulls.
				value.Add(CreateServiceItem(item));
			}
			return value;
		}

		/**
		 * Get List of file list from url.
		 * @param url url
		 * @return {@link FileItem} list
		 */
		public List<NESFileItem> GetFileItemList(Uri url)
		{
			DalsaRel.FileList list = mImpl.getFileItemList(url.AbsoluteUri);
			int count = list.Count;
			List<NESFileItem> value = new List<NESFileItem>(count);
			for (int i = 0; i < count; ++i)
			{
				DalsaRel.FileItem item = list[i];
				// Like service items, unparsable file URLs end up as null entries, not removed
				// ones.
				value.Add(CreateFileItem(item));
			}
			return value;
		}

		/**
		 * Check whether it is searching Media network.
		 * @return True if it is searching Media network
		 */
		public bool IsRunning()
		{
			return mImpl.isRunning();
		}

		internal NESServiceItem CreateServiceItem(DalsaRel.ServiceItem item)
		{
			if(!Uri.TryCreate(item.getUrl(), UriKind.Absolute, out var url))
			{
				return null;
			}
			return new NESServiceItem((ServiceType)item.getServiceType(), url, item.getServiceName());
		}

		internal NESFileItem CreateFileItem(DalsaRel.FileItem item)
		{
			Uri fileUrl = null;
			if (!Uri.TryCreate(item.getUrl(), UriKind.Absolute, out fileUrl))
			{
				return null;
			}

			Uri parentUrl = null;
			if (item.getParentUrl().Length > 0)
			{
				// A parent that fails to parse is left null instead of rejecting the whole item.
				Uri.TryCreate(item.getParentUrl(), UriKind.Absolute, out parentUrl);
			}

			return new NESFileItem(item.getName(),fileUrl, parentUrl, (FileType)item.getFileType());
		}

		/// <summary>
		/// Posting is asynchronous, so a handler may run after Stop has been called.
		/// </summary>
		internal void PostAction(Action action)
		{
			if (synchronizationContext == null)
			{
				action();
				return;
			}

			synchronizationContext.Post((arg) =>
			{
				action();
			}, null);
		}

		public class MyMediaDiscovererListener : DalsaRel.MediaDiscovererListener
		{
			/// <summary>
			/// Weak so the native listener does not keep the discoverer alive; callbacks arriving
			/// after it is collected are dropped.
			/// </summary>
			WeakReference<NESMediaDiscoverer> parent;
			public MyMediaDiscovererListener(NESMediaDiscoverer parent)
			{
				this.parent = new WeakReference<NESMediaDiscoverer>(parent);
			}

			public override void onAddService(DalsaRel.ServiceItem serviceItem)
			{
				base.onAddService(serviceItem);

				if(this.parent.TryGetTarget(out var parent))
				{
					// Copied before posting, because the native item may not be valid once this
					// callback returns.
					DalsaRel.ServiceItem tmpItem = new DalsaRel.ServiceItem(serviceItem);
					parent.PostAction(() =>
					{
						parent.AddServiceEvent?.Invoke(parent, parent.CreateServiceItem(tmpItem));
					});
				}
			}

			public override void onRemoveService(string url)
			{
				base.onRemoveService(url);

				if(this.parent.TryGetTarget(out var parent))
				{
					Uri tmpUrl = null;
					// Removals with an unparsable URL are dropped silently.
					if(Uri.TryCreate(url, UriKind.Absolute, out tmpUrl))
					{
						parent.PostAction(() =>
						{
							parent.RemoveServiceEvent?.Invoke(parent, tmpUrl);
						});
					}
				}
			}

			public override void onUpdateFileList(DalsaRel.FileList fileList, string parentUrl)
			{
				base.onUpdateFileList(fileList, parentUrl);

				if(this.parent.TryGetTarget(out var parent))
				{
					// The list is turned into wrapper items on the callback thread, since fileList
					// may not outlive the callback.
					int size = fileList.Count;
					List<NESFileItem> fileItemList = new List<NESFileItem>(size);
					for (int i = 0; i < size; ++i)
					{
						fileItemList.Add(parent.CreateFileItem(fileList[i]));
					}
					Uri url = null;
					// The whole update is dropped if parentUrl is not an absolute URI.
					if(Uri.TryCreate(parentUrl, UriKind.Absolute, out url))
					{
						parent.PostAction(() =>
						{
							parent.UpdateFileListEvent?.Invoke(parent, fileItemList, url);
						});
					}
				}
			}
		}
	}
}
