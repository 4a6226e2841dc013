/*
 * Wraps a native exception object through NeVLCPINVOKE. Despite its name it derives only from
 * object, not System.Exception, so it cannot be thrown. The native object is deleted only when
 * this wrapper owns it.
 */
namespace DalsaRel {

using System;
using System.Runtime.InteropServices;

public class VLCException : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal VLCException(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(VLCException obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~VLCException() {
    Dispose();
  }

  /// <summary>
  /// Repeat calls do nothing because the flag and the handle are both cleared, so the finalizer
  /// cannot delete the object a second time.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NeVLCPINVOKE.delete_VLCException(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public VLCException(string message) : this(NeVLCPINVOKE.new_VLCException(message), true) {
    // A pending native error from the constructor is rethrown here as a managed exception.
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
