/*
 * Opaque holder for a native callback pointer taking an int, a SegmentInfoSegmentType and a void
 * pointer. Only internal code can build it from a raw pointer, and it never frees that pointer.
 */
namespace DalsaRel {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_f_int_enum_DalsaRel__SegmentInfoSegmentType_p_void__void {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_f_int_enum_DalsaRel__SegmentInfoSegmentType_p_void__void(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_f_int_enum_DalsaRel__SegmentInfoSegmentType_p_void__void() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// Unwraps the pointer for native calls, and turns a null wrapper into a zero handle.
  /// </summary>
  internal static HandleRef getCPtr(SWIGTYPE_p_f_int_enum_DalsaRel__SegmentInfoSegmentType_p_void__void obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
