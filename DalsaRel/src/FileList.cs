/*
 * Read-only native list of file entries, handed out by MediaDiscoverer and its listener. Only the
 * size and a borrowing indexer are exposed; Dispose deletes the native list only when this wrapper
 * owns it.
 */
namespace DalsaRel {

using System;
using System.Runtime.InteropServices;

public class FileList : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal FileList(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(FileList obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~FileList() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NeVLCPINVOKE.delete_FileList(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

    /// <summary>
    /// The element is wrapped with ownership false, so disposing the returned FileItem never deletes
    /// it; it stays valid only as long as this list does.
    /// </summary>
    public FileItem this[int index]  {
      get {
        return getitem(index);
      }
    }

    /// <summary>
    /// The native size is uint and is cast to int here.
    /// </summary>
    public int Count {
      get {
        return (int)size();
      } 
    }

    private uint size() {
      uint ret = NeVLCPINVOKE.FileList_size(swigCPtr);
      if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    private FileItem getitem(int index) {
      FileItem ret = new FileItem(NeVLCPINVOKE.FileList_getitem(swigCPtr, index), false);
      if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

}

}
