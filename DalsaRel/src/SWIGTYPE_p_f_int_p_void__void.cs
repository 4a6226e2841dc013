/*
 * Opaque wrapper for a native callback pointer taking an int and a void pointer. It holds the
 * handle and never releases it.
 */
namespace DalsaRel {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_f_int_p_void__void {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_f_int_p_void__void(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_f_int_p_void__void() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// A null wrapper yields a zero handle instead of throwing.
  /// </summary>
  internal static HandleRef getCPtr(SWIGTYPE_p_f_int_p_void__void obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
