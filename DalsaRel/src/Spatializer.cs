/*
 * Wraps a native spatial sound (reverb) effect. Every value is read from or written to the native
 * object; a player picks the settings up through MediaPlayer.setSpatializer.
 */
namespace DalsaRel {

using System;
using System.Runtime.InteropServices;

public class Spatializer : IDisposable {
  /// <summary>
  /// Holds the native pointer together with this wrapper, so the wrapper stays reachable while a
  /// native call is using it. Dispose replaces it with a zero handle, and any later call then
  /// passes a null pointer to the native side.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native object. Dispose clears it before deleting,
  /// so a second Dispose, such as the one the finalizer runs, does not delete the same object
  /// again.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing pointer with the given ownership; with false, the native object is never
  /// deleted from here.
  /// </summary>
  internal Spatializer(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native entry points get a null pointer instead of the
  /// caller hitting a NullReferenceException.
  /// </summary>
  internal static HandleRef getCPtr(Spatializer obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, because Dispose calls GC.SuppressFinalize.
  /// </summary>
  ~Spatializer() {
    Dispose();
  }

  public virtual void Dispose() {
    // Locking on the instance keeps a user-thread Dispose and a finalizer-thread Dispose from both
    // passing the handle check.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NeVLCPINVOKE.delete_Spatializer(swigCPtr);
        }
        // The handle is zeroed even when the object is not owned, so the wrapper drops its
        // reference to memory it only borrowed.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// A fresh native spatializer is created and owned, so this wrapper must delete it.
  /// </summary>
  public Spatializer() : this(NeVLCPINVOKE.new_Spatializer(), true) {
    // The native call stores any error in a pending slot; it is checked right after every call and
    // rethrown here as a managed exception.
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each getter reads the native object on every call; this class keeps no cached copy of any
  /// value.
  /// </summary>
  public bool isEnabled() {
    bool ret = NeVLCPINVOKE.Spatializer_isEnabled(swigCPtr);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setEnabled(bool enabled) {
    NeVLCPINVOKE.Spatializer_setEnabled(swigCPtr, enabled);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  public float getRoomSize() {
    float ret = NeVLCPINVOKE.Spatializer_getRoomSize(swigCPtr);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The float goes through unchanged, and no range is enforced here; any limit on room size,
  /// width, wet, dry or damp is left to the native object.
  /// </summary>
  public void setRoomSize(float roomSize) {
    NeVLCPINVOKE.Spatializer_setRoomSize(swigCPtr, roomSize);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  public float getWidth() {
    float ret = NeVLCPINVOKE.Spatializer_getWidth(swigCPtr);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setWidth(float width) {
    NeVLCPINVOKE.Spatializer_setWidth(swigCPtr, width);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  public float getWet() {
    float ret = NeVLCPINVOKE.Spatializer_getWet(swigCPtr);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setWet(float wet) {
    NeVLCPINVOKE.Spatializer_setWet(swigCPtr, wet);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  public float getDry() {
    float ret = NeVLCPINVOKE.Spatializer_getDry(swigCPtr);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setDry(float dry) {
    NeVLCPINVOKE.Spatializer_setDry(swigCPtr, dry);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  public float getDamp() {
    float ret = NeVLCPINVOKE.Spatializer_getDamp(swigCPtr);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setDamp(float damp) {
    NeVLCPINVOKE.Spatializer_setDamp(swigCPtr, damp);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
