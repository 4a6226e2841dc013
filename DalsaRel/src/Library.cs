/*
 * Wraps a native library instance, the engine context that players, retrievers and discoverers are
 * created from. Either the one shared default library is borrowed, or a private one is built from
 * an Options object and owned by this wrapper.
 */
namespace DalsaRel {

using System;
using System.Runtime.InteropServices;

public class Library : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Library(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Library obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Library() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NeVLCPINVOKE.delete_Library(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The default library is shared by every caller, so the wrapper does not own it and disposing it
  /// frees nothing. A zero native pointer yields null.
  /// </summary>
  public static Library getDefaultLibrary() {
    IntPtr cPtr = NeVLCPINVOKE.Library_getDefaultLibrary();
    Library ret = (cPtr == IntPtr.Zero) ? null : new Library(cPtr, false);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a private native library configured from options; this wrapper owns it and deletes it
  /// on Dispose or finalization. A null options passes a zero pointer.
  /// </summary>
  public Library(Options options) : this(NeVLCPINVOKE.new_Library(Options.getCPtr(options)), true) {
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
