/*
 * Holds a native thumbnail buffer built from a caller's pointer and byte count, and hands both
 * back as a raw IntPtr and a size. Ownership and Dispose work as in the list wrapper, deleting the
 * native buffer only when owned.
 */
namespace DalsaRel {

using System;
using System.Runtime.InteropServices;

public class ThumbnailData : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ThumbnailData(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ThumbnailData obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ThumbnailData() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NeVLCPINVOKE.delete_ThumbnailData(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Wrappers built through this constructor always own the native object, so Dispose or the
  /// finalizer deletes it.
  /// </summary>
  public ThumbnailData(IntPtr data, uint dataSize) : this(NeVLCPINVOKE.new_ThumbnailData(data, dataSize), true) {
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns a raw pointer, not a managed array; read at most getDataSize bytes from it.
  /// </summary>
  public IntPtr getData() {
    IntPtr ret = NeVLCPINVOKE.ThumbnailData_getData(swigCPtr);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint getDataSize() {
    uint ret = NeVLCPINVOKE.ThumbnailData_getDataSize(swigCPtr);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
