/*
 * Lets managed code receive player callbacks from the native engine by subclassing a wrapper
 * around a native listener object. Constructing an instance creates the native listener.
 * Reflection then checks which callbacks the runtime type overrides and hands the native side one
 * delegate for each of them, leaving the rest null. When native code raises an event, it invokes a
 * delegate, which converts raw ints and pointers to managed types and calls the virtual method, so
 * the override runs. Calling a callback from managed code goes the other way, into native code,
 * and any exception left pending natively is rethrown afterwards.
 */
namespace DalsaRel {

using System;
using System.Runtime.InteropServices;

public class MediaPlayerEventListener : IDisposable {
  /// <summary>
  /// Native pointer paired with this wrapper; every native call passes it, and Dispose sets it to a
  /// zero handle.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native listener; the public constructor sets it, while
  /// internal construction can pass false for a native object owned elsewhere.
  /// </summary>
  protected bool swigCMemOwn;

  internal MediaPlayerEventListener(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns a zero handle for null, so native calls receive a null pointer instead of failing
  /// here.
  /// </summary>
  internal static HandleRef getCPtr(MediaPlayerEventListener obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs Dispose when the wrapper is collected without an explicit Dispose call.
  /// </summary>
  ~MediaPlayerEventListener() {
    Dispose();
  }

  /// <summary>
  /// Ownership is cleared before the delete, so a second Dispose, or the finalizer after an
  /// explicit Dispose, skips deletion; the handle is zeroed either way, and finalization is
  /// suppressed even when there was nothing to free.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NeVLCPINVOKE.delete_MediaPlayerEventListener(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual void onChangeState(MediaPlayerState state) {
    // When a subclass overrides this method, the explicit variant runs the native base behaviour
    // directly; the virtual native call would go back through the connected delegate into the
    // override, so calling base.onChangeState from an override would recurse without end. The enum
    // crosses as its int value.
    if (SwigDerivedClassHasMethod("onChangeState", swigMethodTypes0))
      NeVLCPINVOKE.MediaPlayerEventListener_onChangeStateSwigExplicitMediaPlayerEventListener(swigCPtr, (int)state);
    else
      NeVLCPINVOKE.MediaPlayerEventListener_onChangeState(swigCPtr, (int)state);
    // Native code records exceptions instead of throwing across the boundary, so each call checks
    // for a pending one here and rethrows it.
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void onCompletion() {
    if (SwigDerivedClassHasMethod("onCompletion", swigMethodTypes1))
      NeVLCPINVOKE.MediaPlayerEventListener_onCompletionSwigExplicitMediaPlayerEventListener(swigCPtr);
    else
      NeVLCPINVOKE.MediaPlayerEventListener_onCompletion(swigCPtr);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void onSeekComplete() {
    if (SwigDerivedClassHasMethod("onSeekComplete", swigMethodTypes2))
      NeVLCPINVOKE.MediaPlayerEventListener_onSeekCompleteSwigExplicitMediaPlayerEventListener(swigCPtr);
    else
      NeVLCPINVOKE.MediaPlayerEventListener_onSeekComplete(swigCPtr);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void onPrepared() {
    if (SwigDerivedClassHasMethod("onPrepared", swigMethodTypes3))
      NeVLCPINVOKE.MediaPlayerEventListener_onPreparedSwigExplicitMediaPlayerEventListener(swigCPtr);
    else
      NeVLCPINVOKE.MediaPlayerEventListener_onPrepared(swigCPtr);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// percent is forwarded as is; no range is checked here.
  /// </summary>
  public virtual void onBufferingUpdate(int percent) {
    if (SwigDerivedClassHasMethod("onBufferingUpdate", swigMethodTypes4))
      NeVLCPINVOKE.MediaPlayerEventListener_onBufferingUpdateSwigExplicitMediaPlayerEventListener(swigCPtr, percent);
    else
      NeVLCPINVOKE.MediaPlayerEventListener_onBufferingUpdate(swigCPtr, percent);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Passes the metadata's native pointer; null metadata becomes a zero pointer through getCPtr.
  /// </summary>
  public virtual void onUpdateMetaData(MediaMetaData metaData) {
    if (SwigDerivedClassHasMethod("onUpdateMetaData", swigMethodTypes5))
      NeVLCPINVOKE.MediaPlayerEventListener_onUpdateMetaDataSwigExplicitMediaPlayerEventListener(swigCPtr, MediaMetaData.getCPtr(metaData));
    else
      NeVLCPINVOKE.MediaPlayerEventListener_onUpdateMetaData(swigCPtr, MediaMetaData.getCPtr(metaData));
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void onUpdatePosition(long position) {
    if (SwigDerivedClassHasMethod("onUpdatePosition", swigMethodTypes6))
      NeVLCPINVOKE.MediaPlayerEventListener_onUpdatePositionSwigExplicitMediaPlayerEventListener(swigCPtr, position);
    else
      NeVLCPINVOKE.MediaPlayerEventListener_onUpdatePosition(swigCPtr, position);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void onUpdateTrackList(int trackCount) {
    if (SwigDerivedClassHasMethod("onUpdateTrackList", swigMethodTypes7))
      NeVLCPINVOKE.MediaPlayerEventListener_onUpdateTrackListSwigExplicitMediaPlayerEventListener(swigCPtr, trackCount);
    else
      NeVLCPINVOKE.MediaPlayerEventListener_onUpdateTrackList(swigCPtr, trackCount);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Both arguments are forwarded, and the segment type enum goes across as its int value.
  /// </summary>
  public virtual void onUpdateSegmentList(int segmentCount, SegmentInfoSegmentType segmentType) {
    if (SwigDerivedClassHasMethod("onUpdateSegmentList", swigMethodTypes8))
      NeVLCPINVOKE.MediaPlayerEventListener_onUpdateSegmentListSwigExplicitMediaPlayerEventListener(swigCPtr, segmentCount, (int)segmentType);
    else
      NeVLCPINVOKE.MediaPlayerEventListener_onUpdateSegmentList(swigCPtr, segmentCount, (int)segmentType);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void onNotEnoughBuffer() {
    if (SwigDerivedClassHasMethod("onNotEnoughBuffer", swigMethodTypes9))
      NeVLCPINVOKE.MediaPlayerEventListener_onNotEnoughBufferSwigExplicitMediaPlayerEventListener(swigCPtr);
    else
      NeVLCPINVOKE.MediaPlayerEventListener_onNotEnoughBuffer(swigCPtr);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// eventName is marshalled as a string; type is forwarded unchanged.
  /// </summary>
  public virtual void onRawEvents(int type, string eventName) {
    if (SwigDerivedClassHasMethod("onRawEvents", swigMethodTypes10))
      NeVLCPINVOKE.MediaPlayerEventListener_onRawEventsSwigExplicitMediaPlayerEventListener(swigCPtr, type, eventName);
    else
      NeVLCPINVOKE.MediaPlayerEventListener_onRawEvents(swigCPtr, type, eventName);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void onOutputFormat(int rate, int channels, int format) {
    // rate, channels and format are plain ints that are forwarded as they are, with no units or
    // meaning assigned here.
    if (SwigDerivedClassHasMethod("onOutputFormat", swigMethodTypes11))
      NeVLCPINVOKE.MediaPlayerEventListener_onOutputFormatSwigExplicitMediaPlayerEventListener(swigCPtr, rate, channels, format);
    else
      NeVLCPINVOKE.MediaPlayerEventListener_onOutputFormat(swigCPtr, rate, channels, format);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// buffer is a raw pointer passed through untouched along with buffer_size; nothing here reads or
  /// copies it.
  /// </summary>
  public virtual void onRender(IntPtr buffer, int buffer_size) {
    if (SwigDerivedClassHasMethod("onRender", swigMethodTypes12))
      NeVLCPINVOKE.MediaPlayerEventListener_onRenderSwigExplicitMediaPlayerEventListener(swigCPtr, buffer, buffer_size);
    else
      NeVLCPINVOKE.MediaPlayerEventListener_onRender(swigCPtr, buffer, buffer_size);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Creates a native listener this wrapper owns, rethrows any pending native exception, and only
  /// then connects delegates, because the connect step needs the native pointer. GetType() already
  /// returns the derived type inside this base constructor, so overrides are detected at
  /// construction.
  /// </summary>
  public MediaPlayerEventListener() : this(NeVLCPINVOKE.new_MediaPlayerEventListener(), true) {
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  /// <summary>
  /// Each delegate is stored in a field so it stays alive as long as this object; the native side
  /// holds only function pointers, which would dangle if the delegate were collected. Callbacks
  /// that are not overridden keep a null delegate: a subclass overriding only onCompletion connects
  /// swigDelegate1 and passes null for the other twelve.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("onChangeState", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateMediaPlayerEventListener_0(SwigDirectoronChangeState);
    if (SwigDerivedClassHasMethod("onCompletion", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateMediaPlayerEventListener_1(SwigDirectoronCompletion);
    if (SwigDerivedClassHasMethod("onSeekComplete", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateMediaPlayerEventListener_2(SwigDirectoronSeekComplete);
    if (SwigDerivedClassHasMethod("onPrepared", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateMediaPlayerEventListener_3(SwigDirectoronPrepared);
    if (SwigDerivedClassHasMethod("onBufferingUpdate", swigMethodTypes4))
      swigDelegate4 = new SwigDelegateMediaPlayerEventListener_4(SwigDirectoronBufferingUpdate);
    if (SwigDerivedClassHasMethod("onUpdateMetaData", swigMethodTypes5))
      swigDelegate5 = new SwigDelegateMediaPlayerEventListener_5(SwigDirectoronUpdateMetaData);
    if (SwigDerivedClassHasMethod("onUpdatePosition", swigMethodTypes6))
      swigDelegate6 = new SwigDelegateMediaPlayerEventListener_6(SwigDirectoronUpdatePosition);
    if (SwigDerivedClassHasMethod("onUpdateTrackList", swigMethodTypes7))
      swigDelegate7 = new SwigDelegateMediaPlayerEventListener_7(SwigDirectoronUpdateTrackList);
    if (SwigDerivedClassHasMethod("onUpdateSegmentList", swigMethodTypes8))
      swigDelegate8 = new SwigDelegateMediaPlayerEventListener_8(SwigDirectoronUpdateSegmentList);
    if (SwigDerivedClassHasMethod("onNotEnoughBuffer", swigMethodTypes9))
      swigDelegate9 = new SwigDelegateMediaPlayerEventListener_9(SwigDirectoronNotEnoughBuffer);
    if (SwigDerivedClassHasMethod("onRawEvents", swigMethodTypes10))
      swigDelegate10 = new SwigDelegateMediaPlayerEventListener_10(SwigDirectoronRawEvents);
    if (SwigDerivedClassHasMethod("onOutputFormat", swigMethodTypes11))
      swigDelegate11 = new SwigDelegateMediaPlayerEventListener_11(SwigDirectoronOutputFormat);
    if (SwigDerivedClassHasMethod("onRender", swigMethodTypes12))
      swigDelegate12 = new SwigDelegateMediaPlayerEventListener_12(SwigDirectoronRender);
    NeVLCPINVOKE.MediaPlayerEventListener_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5, swigDelegate6, swigDelegate7, swigDelegate8, swigDelegate9, swigDelegate10, swigDelegate11, swigDelegate12);
  }

  /// <summary>
  /// Looks up the method by name and exact parameter list on the runtime type and returns true if
  /// its most derived declaration is in a subclass. For a plain MediaPlayerEventListener the
  /// declaring type is the class itself, and IsSubclassOf returns false for the same type, so
  /// nothing is connected.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(MediaPlayerEventListener));
    return hasDerivedMethod;
  }

  /// <summary>
  /// Called from native code; the int is cast without validation, so an unknown value arrives as an
  /// undefined MediaPlayerState.
  /// </summary>
  private void SwigDirectoronChangeState(int state) {
    onChangeState((MediaPlayerState)state);
  }

  private void SwigDirectoronCompletion() {
    onCompletion();
  }

  private void SwigDirectoronSeekComplete() {
    onSeekComplete();
  }

  private void SwigDirectoronPrepared() {
    onPrepared();
  }

  private void SwigDirectoronBufferingUpdate(int percent) {
    onBufferingUpdate(percent);
  }

  /// <summary>
  /// Wraps the native metadata without ownership, so disposing this wrapper never deletes the
  /// native object.
  /// </summary>
  private void SwigDirectoronUpdateMetaData(IntPtr metaData) {
    onUpdateMetaData(new MediaMetaData(metaData, false));
  }

  private void SwigDirectoronUpdatePosition(long position) {
    onUpdatePosition(position);
  }

  private void SwigDirectoronUpdateTrackList(int trackCount) {
    onUpdateTrackList(trackCount);
  }

  /// <summary>
  /// Converts the raw segment type int to SegmentInfoSegmentType, again without a range check.
  /// </summary>
  private void SwigDirectoronUpdateSegmentList(int segmentCount, int segmentType) {
    onUpdateSegmentList(segmentCount, (SegmentInfoSegmentType)segmentType);
  }

  private void SwigDirectoronNotEnoughBuffer() {
    onNotEnoughBuffer();
  }

  private void SwigDirectoronRawEvents(int type, string eventName) {
    onRawEvents(type, eventName);
  }

  private void SwigDirectoronOutputFormat(int rate, int channels, int format) {
    onOutputFormat(rate, channels, format);
  }

  private void SwigDirectoronRender(IntPtr buffer, int buffer_size) {
    onRender(buffer, buffer_size);
  }

  /// <summary>
  /// Delegate signatures match the native callback shapes: enums become int, and objects become
  /// IntPtr.
  /// </summary>
  public delegate void SwigDelegateMediaPlayerEventListener_0(int state);
  public delegate void SwigDelegateMediaPlayerEventListener_1();
  public delegate void SwigDelegateMediaPlayerEventListener_2();
  public delegate void SwigDelegateMediaPlayerEventListener_3();
  public delegate void SwigDelegateMediaPlayerEventListener_4(int percent);
  public delegate void SwigDelegateMediaPlayerEventListener_5(IntPtr metaData);
  public delegate void SwigDelegateMediaPlayerEventListener_6(long position);
  public delegate void SwigDelegateMediaPlayerEventListener_7(int trackCount);
  public delegate void SwigDelegateMediaPlayerEventListener_8(int segmentCount, int segmentType);
  public delegate void SwigDelegateMediaPlayerEventListener_9();
  public delegate void SwigDelegateMediaPlayerEventListener_10(int type, string eventName);
  public delegate void SwigDelegateMediaPlayerEventListener_11(int rate, int channels, int format);
  public delegate void SwigDelegateMediaPlayerEventListener_12(IntPtr buffer, int buffer_size);

  private SwigDelegateMediaPlayerEventListener_0 swigDelegate0;
  private SwigDelegateMediaPlayerEventListener_1 swigDelegate1;
  private SwigDelegateMediaPlayerEventListener_2 swigDelegate2;
  private SwigDelegateMediaPlayerEventListener_3 swigDelegate3;
  private SwigDelegateMediaPlayerEventListener_4 swigDelegate4;
  private SwigDelegateMediaPlayerEventListener_5 swigDelegate5;
  private SwigDelegateMediaPlayerEventListener_6 swigDelegate6;
  private SwigDelegateMediaPlayerEventListener_7 swigDelegate7;
  private SwigDelegateMediaPlayerEventListener_8 swigDelegate8;
  private SwigDelegateMediaPlayerEventListener_9 swigDelegate9;
  private SwigDelegateMediaPlayerEventListener_10 swigDelegate10;
  private SwigDelegateMediaPlayerEventListener_11 swigDelegate11;
  private SwigDelegateMediaPlayerEventListener_12 swigDelegate12;

  /// <summary>
  /// Exact parameter types for the reflection lookup, indexed the same way as the delegates; they
  /// must match each virtual method's signature, because a mismatch makes GetMethod return null and
  /// reading DeclaringType then throws.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] { typeof(MediaPlayerState) };
  private static Type[] swigMethodTypes1 = new Type[] {  };
  private static Type[] swigMethodTypes2 = new Type[] {  };
  private static Type[] swigMethodTypes3 = new Type[] {  };
  private static Type[] swigMethodTypes4 = new Type[] { typeof(int) };
  private static Type[] swigMethodTypes5 = new Type[] { typeof(MediaMetaData) };
  private static Type[] swigMethodTypes6 = new Type[] { typeof(long) };
  private static Type[] swigMethodTypes7 = new Type[] { typeof(int) };
  private static Type[] swigMethodTypes8 = new Type[] { typeof(int), typeof(SegmentInfoSegmentType) };
  private static Type[] swigMethodTypes9 = new Type[] {  };
  private static Type[] swigMethodTypes10 = new Type[] { typeof(int), typeof(string) };
  private static Type[] swigMethodTypes11 = new Type[] { typeof(int), typeof(int), typeof(int) };
  private static Type[] swigMethodTypes12 = new Type[] { typeof(IntPtr), typeof(int) };
}

}
