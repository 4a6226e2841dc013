/*
 * Read-only view of one native stream segment. There is no public constructor: instances come
 * from the player (owned) or from SegmentInfoList (borrowed).
 */
namespace DalsaRel {

using System;
using System.Runtime.InteropServices;

public class SegmentInfo : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal SegmentInfo(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SegmentInfo obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SegmentInfo() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NeVLCPINVOKE.delete_SegmentInfo(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public string getUrl() {
    string ret = NeVLCPINVOKE.SegmentInfo_getUrl(swigCPtr);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long getTimeStamp() {
    long ret = NeVLCPINVOKE.SegmentInfo_getTimeStamp(swigCPtr);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native value crosses as an int and is cast without a range check.
  /// </summary>
  public SegmentInfoSegmentType getSegmentType() {
    SegmentInfoSegmentType ret = (SegmentInfoSegmentType)NeVLCPINVOKE.SegmentInfo_getSegmentType(swigCPtr);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
