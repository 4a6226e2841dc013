/*
 * Wraps a native media metadata object reached through a pointer, so managed code can read and set
 * its fields. Each getter and setter forwards to a static native-call method on NeVLCPINVOKE, then
 * rethrows any exception the native layer left pending, so errors surface at the call that caused
 * them. Each instance holds a HandleRef to the native object and a flag saying whether it owns
 * that object. Dispose, called directly or by the finalizer, deletes the native object only when
 * owned and then zeroes the handle. The public constructor allocates and owns a new native object,
 * while the internal one wraps an existing pointer with the ownership the caller gives.
 */
using System;
using System.Runtime.InteropServices;

namespace DalsaRel
{

public class MediaMetaData : IDisposable {
  /// <summary>
  /// HandleRef keeps this wrapper reachable for the length of any native call that receives it, so
  /// the finalizer cannot free the native object partway through such a call; a zero handle marks
  /// the wrapper as disposed.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose must delete the native object; when false, some other owner frees it and
  /// this wrapper only borrows the pointer.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Allocates nothing: it only records the pointer and whether Dispose should delete it, so
  /// wrapping a borrowed pointer with cMemoryOwn true would free memory this wrapper does not own.
  /// </summary>
  internal MediaMetaData(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper becomes a zero HandleRef, so native calls receive a null pointer instead of the
  /// caller hitting a NullReferenceException; for example, equals(null) passes IntPtr.Zero.
  /// </summary>
  internal static HandleRef getCPtr(MediaMetaData obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs Dispose so an owned native object is still freed when the caller never disposes; an
  /// already disposed wrapper has its finalizer suppressed and never reaches here.
  /// </summary>
  ~MediaMetaData() {
    Dispose();
  }

  public virtual void Dispose() {
    // The lock serializes an explicit Dispose against any other Dispose call on the same object,
    // so the ownership check and the delete happen as one step.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // A borrowed pointer (swigCMemOwn false) is dropped without being deleted.
        if (swigCMemOwn) {
          // The flag is cleared before the delete, so a second Dispose cannot delete the same
          // native object twice.
          swigCMemOwn = false;
          NeVLCPINVOKE.delete_MediaMetaData(swigCPtr);
        }
        // The handle is zeroed whether or not the object was owned, so a second Dispose skips the
        // block entirely.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Once Dispose has run, the finalizer has nothing left to do, so it is suppressed; this also
      // runs on repeat calls, which is harmless.
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Allocates a new native object and takes ownership, so Dispose or the finalizer will delete it.
  /// </summary>
  public MediaMetaData() : this(NeVLCPINVOKE.new_MediaMetaData(), true) {
    // The native constructor cannot throw across the call boundary, so it records the error as
    // pending and the error is thrown here before the new instance is used.
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  public long getDurationMilliSeconds() {
    // Duration is a long in milliseconds, so an hour is 3,600,000.
    long ret = NeVLCPINVOKE.MediaMetaData_getDurationMilliSeconds(swigCPtr);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string getArtist() {
    string ret = NeVLCPINVOKE.MediaMetaData_getArtist(swigCPtr);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string getAlbumArtist() {
    string ret = NeVLCPINVOKE.MediaMetaData_getAlbumArtist(swigCPtr);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string getAlbum() {
    string ret = NeVLCPINVOKE.MediaMetaData_getAlbum(swigCPtr);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Year comes back as a string, not a number, so callers must parse it themselves and handle text
  /// that is not numeric.
  /// </summary>
  public string getYear() {
    string ret = NeVLCPINVOKE.MediaMetaData_getYear(swigCPtr);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Track number is also text, so a value that is not a plain number comes back unchanged.
  /// </summary>
  public string getTrackNumber() {
    string ret = NeVLCPINVOKE.MediaMetaData_getTrackNumber(swigCPtr);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string getGenre() {
    string ret = NeVLCPINVOKE.MediaMetaData_getGenre(swigCPtr);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string getTitle() {
    string ret = NeVLCPINVOKE.MediaMetaData_getTitle(swigCPtr);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string getComposer() {
    string ret = NeVLCPINVOKE.MediaMetaData_getComposer(swigCPtr);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int getInputChannels() {
    int ret = NeVLCPINVOKE.MediaMetaData_getInputChannels(swigCPtr);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int getInputSamplingrate() {
    int ret = NeVLCPINVOKE.MediaMetaData_getInputSamplingrate(swigCPtr);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int getInputBitCount() {
    int ret = NeVLCPINVOKE.MediaMetaData_getInputBitCount(swigCPtr);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int getAudioBitrate() {
    int ret = NeVLCPINVOKE.MediaMetaData_getAudioBitrate(swigCPtr);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int getVideoBitrate() {
    int ret = NeVLCPINVOKE.MediaMetaData_getVideoBitrate(swigCPtr);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int getVideoWidth() {
    int ret = NeVLCPINVOKE.MediaMetaData_getVideoWidth(swigCPtr);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int getVideoHeight() {
    int ret = NeVLCPINVOKE.MediaMetaData_getVideoHeight(swigCPtr);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string getAudioCodec() {
    string ret = NeVLCPINVOKE.MediaMetaData_getAudioCodec(swigCPtr);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string getVideoCodec() {
    string ret = NeVLCPINVOKE.MediaMetaData_getVideoCodec(swigCPtr);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The frame rate is split into two ints, numerator here and denominator below; nothing here
  /// combines them or checks the denominator for zero, so callers dividing them must guard that
  /// case.
  /// </summary>
  public int getVideoFrameRateNum() {
    int ret = NeVLCPINVOKE.MediaMetaData_getVideoFrameRateNum(swigCPtr);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int getVideoFrameRateDen() {
    int ret = NeVLCPINVOKE.MediaMetaData_getVideoFrameRateDen(swigCPtr);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public MediaMetaDataOrientation getVideoOrientation() {
    // The native int is cast straight to the enum; C# does not check the cast, so a value with no
    // matching member yields an unnamed enum value instead of an exception.
    MediaMetaDataOrientation ret = (MediaMetaDataOrientation)NeVLCPINVOKE.MediaMetaData_getVideoOrientation(swigCPtr);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isLiveStreaming() {
    bool ret = NeVLCPINVOKE.MediaMetaData_isLiveStreaming(swigCPtr);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Setters pass the value through with no range or sign check on the managed side; any validation
  /// happens natively, and a failure shows up only as a pending exception thrown on the next line.
  /// </summary>
  public void setDurationMilliSeconds(long durationMilliSeconds) {
    NeVLCPINVOKE.MediaMetaData_setDurationMilliSeconds(swigCPtr, durationMilliSeconds);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// String setters hand the managed string to the native call unchanged; this wrapper does no
  /// trimming or length check.
  /// </summary>
  public void setArtist(string artist) {
    NeVLCPINVOKE.MediaMetaData_setArtist(swigCPtr, artist);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setAlbumArtist(string albumArtist) {
    NeVLCPINVOKE.MediaMetaData_setAlbumArtist(swigCPtr, albumArtist);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setAlbum(string album) {
    NeVLCPINVOKE.MediaMetaData_setAlbum(swigCPtr, album);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Year is stored as text, matching getYear, so the value round-trips as given.
  /// </summary>
  public void setYear(string year) {
    NeVLCPINVOKE.MediaMetaData_setYear(swigCPtr, year);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setTrackNumber(string trackNumber) {
    NeVLCPINVOKE.MediaMetaData_setTrackNumber(swigCPtr, trackNumber);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setGenre(string genre) {
    NeVLCPINVOKE.MediaMetaData_setGenre(swigCPtr, genre);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setTitle(string title) {
    NeVLCPINVOKE.MediaMetaData_setTitle(swigCPtr, title);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setComposer(string composer) {
    NeVLCPINVOKE.MediaMetaData_setComposer(swigCPtr, composer);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setInputChannels(int inputChannels) {
    NeVLCPINVOKE.MediaMetaData_setInputChannels(swigCPtr, inputChannels);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setInputSamplingrate(int inputSamplingrate) {
    NeVLCPINVOKE.MediaMetaData_setInputSamplingrate(swigCPtr, inputSamplingrate);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setInputBitCount(int inputBitCount) {
    NeVLCPINVOKE.MediaMetaData_setInputBitCount(swigCPtr, inputBitCount);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setAudioBitrate(int audioBitrate) {
    NeVLCPINVOKE.MediaMetaData_setAudioBitrate(swigCPtr, audioBitrate);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setVideoBitrate(int videoBitrate) {
    NeVLCPINVOKE.MediaMetaData_setVideoBitrate(swigCPtr, videoBitrate);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setVideoWidth(int videoWidth) {
    NeVLCPINVOKE.MediaMetaData_setVideoWidth(swigCPtr, videoWidth);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setVideoHeight(int videoHeight) {
    NeVLCPINVOKE.MediaMetaData_setVideoHeight(swigCPtr, videoHeight);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setAudioCodec(string audioCodec) {
    NeVLCPINVOKE.MediaMetaData_setAudioCodec(swigCPtr, audioCodec);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setVideoCodec(string videoCodec) {
    NeVLCPINVOKE.MediaMetaData_setVideoCodec(swigCPtr, videoCodec);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Numerator and denominator are set by separate calls, so the pair is briefly inconsistent
  /// between the two calls.
  /// </summary>
  public void setVideoFrameRateNum(int videoFrameRateNum) {
    NeVLCPINVOKE.MediaMetaData_setVideoFrameRateNum(swigCPtr, videoFrameRateNum);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setVideoFrameRateDen(int videoFrameRateDen) {
    NeVLCPINVOKE.MediaMetaData_setVideoFrameRateDen(swigCPtr, videoFrameRateDen);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setVideoOrientation(MediaMetaDataOrientation orientation) {
    // The enum is converted to its underlying int for the native call, so any int-valued enum,
    // named or not, reaches the native side.
    NeVLCPINVOKE.MediaMetaData_setVideoOrientation(swigCPtr, (int)orientation);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setLiveStreaming(bool liveStreaming) {
    NeVLCPINVOKE.MediaMetaData_setLiveStreaming(swigCPtr, liveStreaming);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool equals(MediaMetaData other) {
    // Equality is decided by the native side, not by comparing wrapper references; a null other
    // becomes a zero pointer through getCPtr. This lowercase method is separate from
    // object.Equals, so collections and == do not use it.
    bool ret = NeVLCPINVOKE.MediaMetaData_equals(swigCPtr, MediaMetaData.getCPtr(other));
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
