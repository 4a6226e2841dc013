/*
 * Wraps a native discoverer that searches the local network for media services and lists their
 * files. Results arrive through the registered MediaDiscovererListener, or can be read on demand
 * as lists owned by the caller.
 */
namespace DalsaRel {

using System;
using System.Runtime.InteropServices;

public class MediaDiscoverer : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal MediaDiscoverer(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(MediaDiscoverer obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~MediaDiscoverer() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NeVLCPINVOKE.delete_MediaDiscoverer(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Creates a native discoverer bound to the given Library's native handle; a null library passes
  /// a zero pointer, and this wrapper owns the result.
  /// </summary>
  public MediaDiscoverer(Library library) : this(NeVLCPINVOKE.new_MediaDiscoverer(Library.getCPtr(library)), true) {
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Only the listener's native pointer is passed; the wrapper keeps no reference to the listener,
  /// so the caller must keep it alive while callbacks can arrive.
  /// </summary>
  public void setDiscovererListener(MediaDiscovererListener listener) {
    NeVLCPINVOKE.MediaDiscoverer_setDiscovererListener(swigCPtr, MediaDiscovererListener.getCPtr(listener));
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  public void start() {
    NeVLCPINVOKE.MediaDiscoverer_start(swigCPtr);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  public void stop() {
    NeVLCPINVOKE.MediaDiscoverer_stop(swigCPtr);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool isRunning() {
    bool ret = NeVLCPINVOKE.MediaDiscoverer_isRunning(swigCPtr);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns at once; the result is delivered later through the listener's onUpdateFileList.
  /// </summary>
  public void searchFileAsync(string url) {
    NeVLCPINVOKE.MediaDiscoverer_searchFileAsync(swigCPtr, url);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native side returns a new list, which the returned wrapper owns and deletes on Dispose or
  /// finalization.
  /// </summary>
  public ServiceList getServiceItemList() {
    ServiceList ret = new ServiceList(NeVLCPINVOKE.MediaDiscoverer_getServiceItemList(swigCPtr), true);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same ownership as getServiceItemList: the returned wrapper owns the new native list.
  /// </summary>
  public FileList getFileItemList(string url) {
    FileList ret = new FileList(NeVLCPINVOKE.MediaDiscoverer_getFileItemList(swigCPtr, url), true);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
