/*
 * Wraps a native retriever that reads a media source's duration and metadata and renders
 * thumbnails. A source is set from a URL or a path, and parse and the getters then call into
 * native code on the same handle, each rethrowing any pending native exception. Returned objects
 * differ in ownership.
 */
namespace DalsaRel {

using System;
using System.Runtime.InteropServices;

public class MediaRetriever : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal MediaRetriever(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(MediaRetriever obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~MediaRetriever() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NeVLCPINVOKE.delete_MediaRetriever(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Creates a native retriever bound to the given Library's native handle; a null library passes a
  /// zero pointer, and this wrapper owns the result.
  /// </summary>
  public MediaRetriever(Library library) : this(NeVLCPINVOKE.new_MediaRetriever(Library.getCPtr(library)), true) {
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setDataSourceFormUrl(string url) {
    NeVLCPINVOKE.MediaRetriever_setDataSourceFormUrl(swigCPtr, url);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setDataSourceFormPath(string path) {
    NeVLCPINVOKE.MediaRetriever_setDataSourceFormPath(swigCPtr, path);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  public void parse() {
    NeVLCPINVOKE.MediaRetriever_parse(swigCPtr);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
  }

  public long getDuration() {
    long ret = NeVLCPINVOKE.MediaRetriever_getDuration(swigCPtr);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A zero native pointer yields null; otherwise the ThumbnailData wrapper does not own the native
  /// data, so disposing it frees nothing.
  /// </summary>
  public ThumbnailData createThumbnail(int requestWidth, int requestHeight, float pos) {
    IntPtr cPtr = NeVLCPINVOKE.MediaRetriever_createThumbnail(swigCPtr, requestWidth, requestHeight, pos);
    ThumbnailData ret = (cPtr == IntPtr.Zero) ? null : new ThumbnailData(cPtr, false);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike createThumbnail, the metadata wrapper owns its native object and deletes it on Dispose
  /// or finalization, and the result is never null.
  /// </summary>
  public MediaMetaData getMetaData() {
    MediaMetaData ret = new MediaMetaData(NeVLCPINVOKE.MediaRetriever_getMetaData(swigCPtr), true);
    if (NeVLCPINVOKE.SWIGPendingException.Pending) throw NeVLCPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
