/*
 * Exposes a native video-adjustment object through paired getters and setters for the enabled
 * flag, contrast, brightness, hue, saturation and gamma, each forwarding the held handle to
 * NeVLCPINVOKE. After every native call the wrapper checks SWIGPendingException and rethrows
 * anything pending, so native errors surface at the managed call site. The public constructor
 * creates and owns a fresh native object, while the internal one wraps an existing pointer with
 * caller-chosen ownership. Dispose or the finalizer deletes the native object only when it is
 * owned.
 */
namespace DalsaRel {

using System;
using System.Runtime.InteropServices;

public class VideoAdjust : IDisposable {
  /// <summary>
  /// Becomes a zero handle after Dispose, and later calls then pass that zero handle to native
  /// code.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// When false the pointer is borrowed, so Dispose only drops the handle and does not delete the
  /// object.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// cMemoryOwn decides whether Dispose will delete the wrapped pointer.
  /// </summary>
  internal VideoAdjust(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets other wrappers pass this object to native calls, and maps null to a zero pointer.
  /// </summary>
  internal static HandleRef getCPtr(VideoAdjust obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only for instances that were never disposed, because Dispose suppresses finalization.
  /// </summary>
  ~VideoAdjust() {
    Dispose();
  }

  /// <summary>
  /// The lock serializes racing Dispose calls, and the ownership flag is cleared before the delete
  /// so the native object is freed at most once.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NeVLCPINVOKE.delete_VideoAdjust(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Allocates a new native object and takes ownership of it.
  /// </summary>
  public VideoAdjust() : this(NeVLCPINVOKE.new_VideoAdjust(), true) {
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool isEnabled() {
    // If an exception is pending, ret is discarded and the exception is thrown instead.
    bool ret = NeVLCPINVOKE.VideoAdjust_isEnabled(swigCPtr);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setEnabled(bool enabled) {
    NeVLCPINVOKE.VideoAdjust_setEnabled(swigCPtr, enabled);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  public float getContrast() {
    float ret = NeVLCPINVOKE.VideoAdjust_getContrast(swigCPtr);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// No range check is made on the managed side, so the float is passed on to native code as given.
  /// </summary>
  public void setContrast(float contrast) {
    NeVLCPINVOKE.VideoAdjust_setContrast(swigCPtr, contrast);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  public float getBrightness() {
    float ret = NeVLCPINVOKE.VideoAdjust_getBrightness(swigCPtr);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setBrightness(float brightness) {
    NeVLCPINVOKE.VideoAdjust_setBrightness(swigCPtr, brightness);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  public int getHue() {
    // Hue is an int, while the other levels are floats.
    int ret = NeVLCPINVOKE.VideoAdjust_getHue(swigCPtr);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setHue(int hue) {
    NeVLCPINVOKE.VideoAdjust_setHue(swigCPtr, hue);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  public float getSaturation() {
    float ret = NeVLCPINVOKE.VideoAdjust_getSaturation(swigCPtr);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setSaturation(float saturation) {
    NeVLCPINVOKE.VideoAdjust_setSaturation(swigCPtr, saturation);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The value is read from the native object on each call, since no managed field caches it.
  /// </summary>
  public float getGamma() {
    float ret = NeVLCPINVOKE.VideoAdjust_getGamma(swigCPtr);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setGamma(float gamma) {
    NeVLCPINVOKE.VideoAdjust_setGamma(swigCPtr, gamma);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
