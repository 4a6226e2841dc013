/*
 * Wraps a native audio equalizer. Getters and setters read and write the native object directly;
 * nothing is cached here. A player picks the settings up through MediaPlayer.setEqualizer.
 */
namespace DalsaRel {

using System;
using System.Runtime.InteropServices;

public class Equalizer : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Equalizer(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Equalizer obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Equalizer() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NeVLCPINVOKE.delete_Equalizer(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// A fresh native equalizer is created and owned, so this wrapper must delete it.
  /// </summary>
  public Equalizer() : this(NeVLCPINVOKE.new_Equalizer(), true) {
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool isEnabled() {
    bool ret = NeVLCPINVOKE.Equalizer_isEnabled(swigCPtr);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setEnabled(bool enabled) {
    NeVLCPINVOKE.Equalizer_setEnabled(swigCPtr, enabled);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  public int getBandCount() {
    int ret = NeVLCPINVOKE.Equalizer_getBandCount(swigCPtr);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public float getPreAmp() {
    float ret = NeVLCPINVOKE.Equalizer_getPreAmp(swigCPtr);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setPreAmp(float preAmp) {
    NeVLCPINVOKE.Equalizer_setPreAmp(swigCPtr, preAmp);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  public float getBalance() {
    float ret = NeVLCPINVOKE.Equalizer_getBalance(swigCPtr);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setBalance(float balance) {
    NeVLCPINVOKE.Equalizer_setBalance(swigCPtr, balance);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// bandIndex is forwarded as is; the range is checked, if at all, on the native side.
  /// </summary>
  public float getBandFrequency(int bandIndex) {
    float ret = NeVLCPINVOKE.Equalizer_getBandFrequency(swigCPtr, bandIndex);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Note the argument order: the amplification comes first, then the band index.
  /// </summary>
  public void setAmpAtIndex(float amp, int bandIndex) {
    NeVLCPINVOKE.Equalizer_setAmpAtIndex(swigCPtr, amp, bandIndex);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  public float getAmpAtIndex(int bandIndex) {
    float ret = NeVLCPINVOKE.Equalizer_getAmpAtIndex(swigCPtr, bandIndex);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
