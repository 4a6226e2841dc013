/*
 * Wraps a native media player object so managed code can drive it through static calls on
 * NeVLCPINVOKE. Each public method passes the stored native handle and its arguments to the
 * matching native entry point. It then checks NeVLCPINVOKE.SWIGPendingException and rethrows
 * anything the native side recorded, so a native error surfaces as a managed exception as soon as
 * that call returns. A player built through the public constructor owns its native object, and
 * Dispose or the finalizer deletes that object at most once. Returned wrappers differ in
 * ownership: some free their native data on dispose and others never do.
 */
using System;
using System.Runtime.InteropServices;

namespace DalsaRel {

public class MediaPlayer : global::System.IDisposable {
  /// <summary>
  /// Native handle passed to every native call. A HandleRef keeps this wrapper reachable until the
  /// call completes, so the finalizer cannot run mid-call. After Dispose it holds IntPtr.Zero.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object. Dispose clears it before deleting, so a
  /// later Dispose or finalizer call cannot delete the object a second time.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Builds a wrapper over an existing native pointer. cMemoryOwn decides whether Dispose will
  /// delete it. The public constructor passes true.
  /// </summary>
  internal MediaPlayer(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Yields the handle to hand to native code. A null player maps to a zero handle instead of
  /// throwing, so native functions taking an optional player receive a null pointer.
  /// </summary>
  internal static HandleRef getCPtr(MediaPlayer obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer runs Dispose, so a player that is never disposed still releases its owned native
  /// object when collected.
  /// </summary>
  ~MediaPlayer() {
    Dispose();
  }

  /// <summary>
  /// Releases the native object, serialized on this instance. Only Dispose takes this lock; the
  /// other methods do not.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      // A zero handle means the wrapper was already disposed, so repeated calls skip straight to
      // SuppressFinalize.
      if (swigCPtr.Handle != IntPtr.Zero) {
        // Wrappers created with cMemoryOwn false only drop their handle here and leave the native
        // object alone.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NeVLCPINVOKE.delete_MediaPlayer(swigCPtr);
        }
        // Zeroing the handle marks the wrapper as disposed. Any later method call passes
        // IntPtr.Zero to native code.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Called on every path. Once Dispose has run explicitly, the finalizer no longer queues this
      // object.
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Creates a native player from the library's native handle and takes ownership of it. The
  /// chained constructor stores the handle first, so if the check below throws, the finalizer still
  /// disposes that handle.
  /// </summary>
  public MediaPlayer(Library library) : this(NeVLCPINVOKE.new_MediaPlayer(Library.getCPtr(library)), true) {
    // The native constructor reports failure by recording a pending exception, not by a return
    // value. This check converts it into a managed throw before the caller gets the object.
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Registers the listener's native object with the player. Only its handle is passed, so this
  /// wrapper holds no managed reference to the listener.
  /// </summary>
  public void setEventListener(MediaPlayerEventListener listener) {
    NeVLCPINVOKE.MediaPlayer_setEventListener(swigCPtr, MediaPlayerEventListener.getCPtr(listener));
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Passes a native function pointer wrapper as the callback. The player keeps no managed
  /// reference to it.
  /// </summary>
  public void setUpdateTrackListCallback(SWIGTYPE_p_f_int_p_void__void callback) {
    NeVLCPINVOKE.MediaPlayer_setUpdateTrackListCallback(swigCPtr, SWIGTYPE_p_f_int_p_void__void.getCPtr(callback));
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setUpdateSegmentListCallback(SWIGTYPE_p_f_int_enum_DalsaRel__SegmentInfoSegmentType_p_void__void callback) {
    NeVLCPINVOKE.MediaPlayer_setUpdateSegmentListCallback(swigCPtr, SWIGTYPE_p_f_int_enum_DalsaRel__SegmentInfoSegmentType_p_void__void.getCPtr(callback));
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setNotEnoughBufferCallback(SWIGTYPE_p_f_p_void__void callback) {
    NeVLCPINVOKE.MediaPlayer_setNotEnoughBufferCallback(swigCPtr, SWIGTYPE_p_f_p_void__void.getCPtr(callback));
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Forwards the URL string to native code unchanged. This wrapper does no validation or null
  /// check.
  /// </summary>
  public void setDataSourceFormUrl(string url) {
    NeVLCPINVOKE.MediaPlayer_setDataSourceFormUrl(swigCPtr, url);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setDataSourceFormPath(string path) {
    NeVLCPINVOKE.MediaPlayer_setDataSourceFormPath(swigCPtr, path);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setCookie(string cookie, string host, string path) {
    NeVLCPINVOKE.MediaPlayer_setCookie(swigCPtr, cookie, host, path);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The enum is sent as its underlying int, so the managed enum values must match what the native
  /// side expects.
  /// </summary>
  public void setVideoSubtitleLoadMethod(MediaPlayerSubtitleLoadMethod loadMethod, string option) {
    NeVLCPINVOKE.MediaPlayer_setVideoSubtitleLoadMethod(swigCPtr, (int)loadMethod, option);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  public void prepare() {
    NeVLCPINVOKE.MediaPlayer_prepare(swigCPtr);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  public void reset() {
    NeVLCPINVOKE.MediaPlayer_reset(swigCPtr);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  public void play() {
    NeVLCPINVOKE.MediaPlayer_play__SWIG_0(swigCPtr);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Same as play() but forwards a starting position. The parameter name gives the unit as
  /// milliseconds.
  /// </summary>
  public void play(long positionMs) {
    NeVLCPINVOKE.MediaPlayer_play__SWIG_1(swigCPtr, positionMs);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  public void stop() {
    NeVLCPINVOKE.MediaPlayer_stop(swigCPtr);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  public void pause() {
    NeVLCPINVOKE.MediaPlayer_pause(swigCPtr);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Query methods read the native result into a local first. If a pending exception is set, it is
  /// thrown and the value is never returned.
  /// </summary>
  public bool isPlaying() {
    bool ret = NeVLCPINVOKE.MediaPlayer_isPlaying(swigCPtr);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isSeekable() {
    bool ret = NeVLCPINVOKE.MediaPlayer_isSeekable(swigCPtr);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isSeeking() {
    bool ret = NeVLCPINVOKE.MediaPlayer_isSeeking(swigCPtr);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void seekTo(long positionMs) {
    NeVLCPINVOKE.MediaPlayer_seekTo(swigCPtr, positionMs);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Passes the segment's native handle. The segment is typically one taken from
  /// getSeekableVideoSegmentList or getSeekableAudioSegmentList.
  /// </summary>
  public void seekSegment(SegmentInfo segment) {
    NeVLCPINVOKE.MediaPlayer_seekSegment(swigCPtr, SegmentInfo.getCPtr(segment));
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  public void step(long positionMs) {
    NeVLCPINVOKE.MediaPlayer_step(swigCPtr, positionMs);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  public long getDuration() {
    long ret = NeVLCPINVOKE.MediaPlayer_getDuration(swigCPtr);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long getPosition() {
    long ret = NeVLCPINVOKE.MediaPlayer_getPosition(swigCPtr);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setVolume(float volume) {
    NeVLCPINVOKE.MediaPlayer_setVolume(swigCPtr, volume);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  public float getVolume() {
    float ret = NeVLCPINVOKE.MediaPlayer_getVolume(swigCPtr);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setBalance(float balance) {
    NeVLCPINVOKE.MediaPlayer_setBalance(swigCPtr, balance);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  public float getBalance() {
    float ret = NeVLCPINVOKE.MediaPlayer_getBalance(swigCPtr);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setAudioLatency(long audioLatency) {
    NeVLCPINVOKE.MediaPlayer_setAudioLatency(swigCPtr, audioLatency);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  public long getAudioLatency() {
    long ret = NeVLCPINVOKE.MediaPlayer_getAudioLatency(swigCPtr);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setLooping(bool loop) {
    NeVLCPINVOKE.MediaPlayer_setLooping(swigCPtr, loop);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool isLooping() {
    bool ret = NeVLCPINVOKE.MediaPlayer_isLooping(swigCPtr);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setRate(float rate) {
    NeVLCPINVOKE.MediaPlayer_setRate(swigCPtr, rate);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  public float getRate() {
    float ret = NeVLCPINVOKE.MediaPlayer_getRate(swigCPtr);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native int is cast straight to MediaPlayerState. An int with no matching member still
  /// casts without error and yields an unnamed enum value.
  /// </summary>
  public MediaPlayerState getState() {
    int ret = NeVLCPINVOKE.MediaPlayer_getState(swigCPtr);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
    return (MediaPlayerState)ret;
  }

  public void setVideoTrackEnabled(bool enabled) {
    NeVLCPINVOKE.MediaPlayer_setVideoTrackEnabled(swigCPtr, enabled);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the raw native int unchanged, without converting it to bool.
  /// </summary>
  public int hasVout() {
    int ret = NeVLCPINVOKE.MediaPlayer_hasVout(swigCPtr);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setAspectRatio(string aspect) {
    NeVLCPINVOKE.MediaPlayer_setAspectRatio(swigCPtr, aspect);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  public string getAspectRatio() {
    string ret = NeVLCPINVOKE.MediaPlayer_getAspectRatio(swigCPtr);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setVideoScale(float scale) {
    NeVLCPINVOKE.MediaPlayer_setVideoScale(swigCPtr, scale);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  public float getVideoScale() {
    float ret = NeVLCPINVOKE.MediaPlayer_getVideoScale(swigCPtr);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The wrapper is built with cMemoryOwn false, so disposing the returned MediaMetaData never
  /// deletes the native data.
  /// </summary>
  public MediaMetaData getMetaData() {
    MediaMetaData ret = new MediaMetaData(NeVLCPINVOKE.MediaPlayer_getMetaData(swigCPtr), false);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same ownership as getMetaData: the returned wrapper does not free native memory. Only the
  /// native entry point differs.
  /// </summary>
  public MediaMetaData getMetaDataForceUpdate() {
    MediaMetaData ret = new MediaMetaData(NeVLCPINVOKE.MediaPlayer_getMetaDataForceUpdate(swigCPtr), false);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setEqualizer(Equalizer equalizer) {
    NeVLCPINVOKE.MediaPlayer_setEqualizer(swigCPtr, Equalizer.getCPtr(equalizer));
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setSpatializer(Spatializer spatializer) {
    NeVLCPINVOKE.MediaPlayer_setSpatializer(swigCPtr, Spatializer.getCPtr(spatializer));
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setVideoAdjust(VideoAdjust videoAdjust) {
    NeVLCPINVOKE.MediaPlayer_setVideoAdjust(swigCPtr, VideoAdjust.getCPtr(videoAdjust));
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  public int getCurrentVideoSubtitleId() {
    int ret = NeVLCPINVOKE.MediaPlayer_getCurrentVideoSubtitleId(swigCPtr);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setCurrentVideoSubtitleId(int id) {
    NeVLCPINVOKE.MediaPlayer_setCurrentVideoSubtitleId(swigCPtr, id);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Built with cMemoryOwn true, so the caller owns the returned list and disposing it (or
  /// finalization) deletes the native copy.
  /// </summary>
  public SubtitleList getVideoSubtitles() {
    SubtitleList ret = new SubtitleList(NeVLCPINVOKE.MediaPlayer_getVideoSubtitles(swigCPtr), true);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void addVideoSubtitleFormUrl(string url, bool selected) {
    NeVLCPINVOKE.MediaPlayer_addVideoSubtitleFormUrl(swigCPtr, url, selected);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setVideoSubtitleDelay(long delayMs) {
    NeVLCPINVOKE.MediaPlayer_setVideoSubtitleDelay(swigCPtr, delayMs);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  public long getVideoSubtitleDelay() {
    long ret = NeVLCPINVOKE.MediaPlayer_getVideoSubtitleDelay(swigCPtr);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The caller owns the returned SegmentInfo and frees it by disposing, which differs from the
  /// metadata getters.
  /// </summary>
  public SegmentInfo getCurrentVideoSegmentInfo() {
    SegmentInfo ret = new SegmentInfo(NeVLCPINVOKE.MediaPlayer_getCurrentVideoSegmentInfo(swigCPtr), true);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SegmentInfo getCurrentAudioSegmentInfo() {
    SegmentInfo ret = new SegmentInfo(NeVLCPINVOKE.MediaPlayer_getCurrentAudioSegmentInfo(swigCPtr), true);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a caller-owned list. Its entries can be fed back into seekSegment.
  /// </summary>
  public SegmentInfoList getSeekableVideoSegmentList() {
    SegmentInfoList ret = new SegmentInfoList(NeVLCPINVOKE.MediaPlayer_getSeekableVideoSegmentList(swigCPtr), true);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SegmentInfoList getSeekableAudioSegmentList() {
    SegmentInfoList ret = new SegmentInfoList(NeVLCPINVOKE.MediaPlayer_getSeekableAudioSegmentList(swigCPtr), true);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Hands the window handle to native code as a raw pointer. No check is made that it is valid or
  /// non-zero.
  /// </summary>
  public void setWindow(IntPtr hWnd) {
    NeVLCPINVOKE.MediaPlayer_setWindow(swigCPtr, hWnd);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
