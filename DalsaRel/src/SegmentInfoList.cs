/*
 * Read-only native list of SegmentInfo entries, handed out by the player. Only the size and a
 * borrowing indexer are exposed; Dispose deletes the native list only when this wrapper owns it.
 */
namespace DalsaRel {

using System;
using System.Runtime.InteropServices;

public class SegmentInfoList : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal SegmentInfoList(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SegmentInfoList obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SegmentInfoList() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NeVLCPINVOKE.delete_SegmentInfoList(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

    /// <summary>
    /// The element is wrapped with ownership false, so disposing the returned SegmentInfo never deletes
    /// it; it stays valid only as long as this list does.
    /// </summary>
    public SegmentInfo this[int index]  {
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
      uint ret = NeVLCPINVOKE.SegmentInfoList_size(swigCPtr);
      if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    private SegmentInfo getitem(int index) {
      SegmentInfo ret = new SegmentInfo(NeVLCPINVOKE.SegmentInfoList_getitem(swigCPtr, index), false);
      if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

}

}
