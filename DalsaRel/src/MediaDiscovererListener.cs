/*
 * Lets managed code receive discoverer callbacks from the native engine by subclassing a wrapper
 * around a native listener object. Constructing an instance creates the native listener; reflection
 * then checks which callbacks the runtime type overrides and hands the native side one delegate for
 * each of them, leaving the rest null. Objects passed into a callback are borrowed from native code
 * and are valid only while the callback runs.
 */
namespace DalsaRel {

using System;
using System.Runtime.InteropServices;

public class MediaDiscovererListener : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal MediaDiscovererListener(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(MediaDiscovererListener obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~MediaDiscovererListener() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NeVLCPINVOKE.delete_MediaDiscovererListener(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// When a subclass overrides a callback, the explicit variant runs the native base behaviour
  /// directly, so calling base.onAddService from an override does not loop back into it.
  /// </summary>
  public virtual void onAddService(ServiceItem serviceItem) {
    if (SwigDerivedClassHasMethod("onAddService", swigMethodTypes0))
      NeVLCPINVOKE.MediaDiscovererListener_onAddServiceSwigExplicitMediaDiscovererListener(swigCPtr, ServiceItem.getCPtr(serviceItem));
    else
      NeVLCPINVOKE.MediaDiscovererListener_onAddService(swigCPtr, ServiceItem.getCPtr(serviceItem));
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void onRemoveService(string url) {
    if (SwigDerivedClassHasMethod("onRemoveService", swigMethodTypes1))
      NeVLCPINVOKE.MediaDiscovererListener_onRemoveServiceSwigExplicitMediaDiscovererListener(swigCPtr, url);
    else
      NeVLCPINVOKE.MediaDiscovererListener_onRemoveService(swigCPtr, url);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void onUpdateFileList(FileList fileList, string parentUrl) {
    if (SwigDerivedClassHasMethod("onUpdateFileList", swigMethodTypes2))
      NeVLCPINVOKE.MediaDiscovererListener_onUpdateFileListSwigExplicitMediaDiscovererListener(swigCPtr, FileList.getCPtr(fileList), parentUrl);
    else
      NeVLCPINVOKE.MediaDiscovererListener_onUpdateFileList(swigCPtr, FileList.getCPtr(fileList), parentUrl);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Creates a native listener this wrapper owns, rethrows any pending native exception, and only
  /// then connects delegates, because the connect step needs the native pointer.
  /// </summary>
  public MediaDiscovererListener() : this(NeVLCPINVOKE.new_MediaDiscovererListener(), true) {
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  /// <summary>
  /// Each delegate is kept in a field so it lives as long as this object; the native side holds
  /// only function pointers. Callbacks that are not overridden pass a null delegate.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("onAddService", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateMediaDiscovererListener_0(SwigDirectoronAddService);
    if (SwigDerivedClassHasMethod("onRemoveService", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateMediaDiscovererListener_1(SwigDirectoronRemoveService);
    if (SwigDerivedClassHasMethod("onUpdateFileList", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateMediaDiscovererListener_2(SwigDirectoronUpdateFileList);
    NeVLCPINVOKE.MediaDiscovererListener_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(MediaDiscovererListener));
    return hasDerivedMethod;
  }

  /// <summary>
  /// Wraps the native item without ownership; copy it (ServiceItem(ServiceItem)) to keep it after
  /// the callback returns.
  /// </summary>
  private void SwigDirectoronAddService(IntPtr serviceItem) {
    onAddService(new ServiceItem(serviceItem, false));
  }

  private void SwigDirectoronRemoveService(string url) {
    onRemoveService(url);
  }

  /// <summary>
  /// Wraps the native list without ownership, so disposing it never deletes the native list.
  /// </summary>
  private void SwigDirectoronUpdateFileList(IntPtr fileList, string parentUrl) {
    onUpdateFileList(new FileList(fileList, false), parentUrl);
  }

  public delegate void SwigDelegateMediaDiscovererListener_0(IntPtr serviceItem);
  public delegate void SwigDelegateMediaDiscovererListener_1(string url);
  public delegate void SwigDelegateMediaDiscovererListener_2(IntPtr fileList, string parentUrl);

  private SwigDelegateMediaDiscovererListener_0 swigDelegate0;
  private SwigDelegateMediaDiscovererListener_1 swigDelegate1;
  private SwigDelegateMediaDiscovererListener_2 swigDelegate2;

  private static Type[] swigMethodTypes0 = new Type[] { typeof(ServiceItem) };
  private static Type[] swigMethodTypes1 = new Type[] { typeof(string) };
  private static Type[] swigMethodTypes2 = new Type[] { typeof(FileList), typeof(string) };
}

}
