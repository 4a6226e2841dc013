/*
 * Carries a native callback pointer taking one void pointer. Internal code sets the handle, and
 * nothing here frees it.
 */
namespace DalsaRel {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_f_p_void__void {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_f_p_void__void(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_f_p_void__void() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// Returns a zero handle for null, otherwise the stored pointer.
  /// </summary>
  internal static HandleRef getCPtr(SWIGTYPE_p_f_p_void__void obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
