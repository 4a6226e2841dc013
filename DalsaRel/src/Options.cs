/*
 * Wraps a native set of engine options. Every setter forwards its value to the native object;
 * the values only take effect when a Library is created from these options.
 */
namespace DalsaRel {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Holds a pointer to a native options object and calls a matching NeVLCPINVOKE function for each
/// setter, passing that pointer. After each native call it checks SWIGPendingException and rethrows
/// any error the native side queued. Whether Dispose deletes the native object depends on the
/// ownership flag set at construction. Once Dispose runs, the handle is zero, and any later setter
/// passes that zero handle.
/// </summary>
public class Options : IDisposable {
  /// <summary>
  /// HandleRef keeps this wrapper reachable while a P/Invoke call is running, so the finalizer
  /// cannot release the pointer in the middle of a call.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native object; cleared before the delete so a
  /// repeated Dispose never deletes twice.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// With cMemoryOwn false the wrapper only borrows the pointer, and the native object outlives it.
  /// </summary>
  internal Options(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets other wrappers pass this object to native calls; a null Options becomes a zero handle
  /// instead of a NullReferenceException.
  /// </summary>
  internal static HandleRef getCPtr(Options obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Fallback for wrappers that were never disposed; it runs the same release path as Dispose.
  /// </summary>
  ~Options() {
    Dispose();
  }

  public virtual void Dispose() {
    // The lock serializes concurrent Dispose calls, so the ownership check and the delete happen
    // once.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NeVLCPINVOKE.delete_Options(swigCPtr);
        }
        // The handle is cleared even when not owned, so later Dispose calls skip the whole block.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// A fresh native options object is created and owned, so this wrapper must delete it.
  /// </summary>
  public Options() : this(NeVLCPINVOKE.new_Options(), true) {
    // Native errors are recorded rather than thrown across the boundary, so each call checks for a
    // pending exception and rethrows it here.
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setNAlsEnabled(bool enabled) {
    NeVLCPINVOKE.Options_setNAlsEnabled(swigCPtr, enabled);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Passes the option as a bare flag with no value attached.
  /// </summary>
  public void setCustomOption(string param) {
    NeVLCPINVOKE.Options_setCustomOption__SWIG_0(swigCPtr, param);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This overload attaches a value to the parameter; it calls a separate native entry point from
  /// the single-argument form.
  /// </summary>
  public void setCustomOption(string param, string value) {
    NeVLCPINVOKE.Options_setCustomOption__SWIG_1(swigCPtr, param, value);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setWasapiOutputEnabled(bool enabled) {
    NeVLCPINVOKE.Options_setWasapiOutputEnabled(swigCPtr, enabled);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setWasapiExclusiveEnabled(bool enabled) {
    NeVLCPINVOKE.Options_setWasapiExclusiveEnabled(swigCPtr, enabled);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setHardwareDecoding(bool enabled) {
    NeVLCPINVOKE.Options_setHardwareDecoding(swigCPtr, enabled);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setSubtitleRelativeTextSize(int textSize) {
    NeVLCPINVOKE.Options_setSubtitleRelativeTextSize(swigCPtr, textSize);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setSubtitleColor(int color) {
    NeVLCPINVOKE.Options_setSubtitleColor(swigCPtr, color);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setSubtitleOpacity(int opacity) {
    NeVLCPINVOKE.Options_setSubtitleOpacity(swigCPtr, opacity);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setSubtitleFontFamily(string fontFamily) {
    NeVLCPINVOKE.Options_setSubtitleFontFamily(swigCPtr, fontFamily);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setSubtitleShadowDistance(float distance) {
    NeVLCPINVOKE.Options_setSubtitleShadowDistance(swigCPtr, distance);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setSubtitleShadowColor(int color) {
    NeVLCPINVOKE.Options_setSubtitleShadowColor(swigCPtr, color);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setSubtitleOffset(int offset) {
    NeVLCPINVOKE.Options_setSubtitleOffset(swigCPtr, offset);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// No range check is done here; zero or negative values reach native code unchanged, as in the
  /// other integer setters.
  /// </summary>
  public void setFileCachingMilliSeconds(int milliSeconds) {
    NeVLCPINVOKE.Options_setFileCachingMilliSeconds(swigCPtr, milliSeconds);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setNetworkCachingMilliSeconds(int milliSeconds) {
    NeVLCPINVOKE.Options_setNetworkCachingMilliSeconds(swigCPtr, milliSeconds);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
