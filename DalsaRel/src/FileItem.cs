/*
 * Wraps one native file or directory entry found on a discovered service: name, URL, parent URL
 * and type. Instances built through the public constructor own their native object.
 */
namespace DalsaRel {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Each getter and setter forwards to one native call through swigCPtr, then rethrows any exception
/// the native side left pending, so failures surface as managed exceptions right after the call.
/// </summary>
public class FileItem : IDisposable {
  /// <summary>
  /// HandleRef keeps this wrapper reachable for the length of each native call, so the finalizer
  /// cannot delete the item mid-call.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only while this wrapper must delete the native item.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Lets other wrappers adopt an existing pointer; with cMemoryOwn false, Dispose only drops the
  /// pointer and frees nothing.
  /// </summary>
  internal FileItem(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(FileItem obj) {
    // A null wrapper maps to a zero pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~FileItem() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before the delete, so a repeated Dispose, from the finalizer or a
          // caller, cannot free the item twice.
          swigCMemOwn = false;
          NeVLCPINVOKE.delete_FileItem(swigCPtr);
        }
        // The handle is zeroed whether or not it was owned; later calls on this wrapper pass a
        // zero pointer.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The enum crosses as its int value; the new native item is owned by this wrapper.
  /// </summary>
  public FileItem(string name, string url, string parentUrl, FileType fileType) : this(NeVLCPINVOKE.new_FileItem(name, url, parentUrl, (int)fileType), true) {
    // The pending check runs after the native item is created and adopted, so a failed constructor
    // still leaves an owning wrapper for the finalizer.
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  public string getName() {
    string ret = NeVLCPINVOKE.FileItem_getName(swigCPtr);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setName(string name) {
    NeVLCPINVOKE.FileItem_setName(swigCPtr, name);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  public string getUrl() {
    string ret = NeVLCPINVOKE.FileItem_getUrl(swigCPtr);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setUrl(string url) {
    NeVLCPINVOKE.FileItem_setUrl(swigCPtr, url);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  public string getParentUrl() {
    string ret = NeVLCPINVOKE.FileItem_getParentUrl(swigCPtr);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setParentUrl(string parentUrl) {
    NeVLCPINVOKE.FileItem_setParentUrl(swigCPtr, parentUrl);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  public FileType getFileType() {
    // The int is cast without validation; a value outside FileType passes through unchanged.
    FileType ret = (FileType)NeVLCPINVOKE.FileItem_getFileType(swigCPtr);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setFileType(FileType fileType) {
    NeVLCPINVOKE.FileItem_setFileType(swigCPtr, (int)fileType);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
