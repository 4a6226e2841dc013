/*
 * The one door to the native NeVLC engine: a static extern entry point for each native member the
 * wrapper classes call, named after it. Native errors never cross the boundary as C++ exceptions;
 * the engine reports them through two callbacks, registered on first use, which leave a managed
 * exception pending on the calling thread for the wrapper to rethrow after the call.
 */
namespace DalsaRel {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Every member is static and the class is internal, so only wrappers in this assembly reach the
/// native entry points. Each extern names its export through EntryPoint, so renaming a managed
/// method keeps the binding, while renaming an export breaks it. Binding is lazy: the runtime
/// resolves the library "NeVLC" and each export on the first call to that method, so a missing
/// library or export shows up then, as DllNotFoundException or EntryPointNotFoundException, not
/// when the assembly loads.
/// </summary>
internal class NeVLCPINVOKE {

  /// <summary>
  /// Holds the two error delegates for the life of the process, so the native side never calls a
  /// collected delegate.
  /// </summary>
  protected class SWIGExceptionHelper {
    /// <summary>
    /// Signature for a failure that carries only a message. The marshaller turns it into a function
    /// pointer taking one string, so the native callback type must take exactly one string argument
    /// under the default string marshalling.
    /// </summary>
    public delegate void ExceptionDelegate(string message);
    /// <summary>
    /// Second error signature: message first, parameter name second.
    /// SetPendingArgumentOutOfRangeException depends on that order, because it has to swap the two
    /// when it builds the exception.
    /// </summary>
    public delegate void ExceptionArgumentDelegate(string message, string paramName);

    /// <summary>
    /// C# runs static field initializers before the body of the static constructor, so this
    /// delegate already exists when the constructor passes it to native code.
    /// </summary>
    static ExceptionDelegate applicationDelegate = new ExceptionDelegate(SetPendingApplicationException);
    /// <summary>
    /// Same lifetime rule as the delegate above: it sits in a static field and is never replaced,
    /// so the function pointer stored natively stays callable for the rest of the process.
    /// </summary>
    static ExceptionArgumentDelegate argumentOutOfRangeDelegate = new ExceptionArgumentDelegate(SetPendingArgumentOutOfRangeException);

    /// <summary>
    /// The registration export takes the two callbacks in a fixed order: plain application errors
    /// first, argument range errors second. Swapping them would turn each kind of native failure
    /// into the other exception type. No calling convention is given, so the platform default for
    /// platform invoke applies both to this export and to the function pointers made from the
    /// delegates.
    /// </summary>
    [DllImport("NeVLC", EntryPoint="SWIGRegisterExceptionCallbacks_NeVLC")]
    public static extern void SWIGRegisterExceptionCallbacks_NeVLC(ExceptionDelegate applicationDelegate, ExceptionArgumentDelegate argumentOutOfRangeDelegate);

    /// <summary>
    /// Native code calls this on the thread that made the failing call. It throws nothing; it only
    /// records the error, so the wrapper can throw it once the native call has returned.
    /// </summary>
    static void SetPendingApplicationException(string message) {
      // The message text goes into an ApplicationException as it is; no native error code or inner
      // exception is kept, so the text is all the caller gets.
      SWIGPendingException.Set(new ApplicationException(message));
    }

    /// <summary>
    /// Native code supplies the message first and the parameter name second, matching
    /// ExceptionArgumentDelegate.
    /// </summary>
    static void SetPendingArgumentOutOfRangeException(string message, string paramName) {
      // The ArgumentOutOfRangeException constructor takes the parameter name first and the message
      // second, so the two arguments are passed in reverse order. For example, a callback with
      // message "index too large" and paramName "bandIndex" gives ParamName "bandIndex" and a
      // Message that begins with "index too large".
      SWIGPendingException.Set(new ArgumentOutOfRangeException(paramName, message));
    }

    /// <summary>
    /// Runs once, the first time the helper type is used, which happens when the
    /// swigExceptionHelper field below creates an instance.
    /// </summary>
    static SWIGExceptionHelper() {
      // If this native call fails, the helper's type initializer fails; the initializer of
      // NeVLCPINVOKE, which creates the helper, then fails as well, and every later use of the
      // class raises TypeInitializationException.
      SWIGRegisterExceptionCallbacks_NeVLC(applicationDelegate, argumentOutOfRangeDelegate);
    }
  }

  /// <summary>
  /// Creating an instance is what forces the helper's static constructor to run; the instance holds
  /// no state of its own. Because this initializer belongs to NeVLCPINVOKE, the callback
  /// registration is tied to the initialization of this class.
  /// </summary>
  protected static SWIGExceptionHelper swigExceptionHelper = new SWIGExceptionHelper();

  /// <summary>
  /// An explicit static constructor makes the registration above run before the first native call
  /// of any kind, not only before the first field access.
  /// </summary>
  static NeVLCPINVOKE() {
  }

  /// <summary>
  /// One pending exception per thread: the native call and the check after it run on the same
  /// thread, so a callback thread never sees another thread's error.
  /// </summary>
  public class SWIGPendingException {
    /// <summary>
    /// ThreadStatic gives each thread its own slot. For a thread-static field the "= null"
    /// initializer runs only on the thread that initializes the class, but null is also the default
    /// on every other thread, so each thread starts with nothing pending.
    /// </summary>
    [ThreadStatic]
    private static Exception pendingException = null;

    /// <summary>
    /// Each wrapper reads this right after every native call. True means an error callback ran on
    /// this thread during that call.
    /// </summary>
    public static bool Pending {
      get {
        // Only the current thread's slot is read, so no lock is needed and errors from other
        // threads never show here.
        return pendingException != null;
      }
    }

    /// <summary>
    /// Called from inside a native error callback. It never overwrites an exception that was
    /// recorded and not yet retrieved.
    /// </summary>
    public static void Set(Exception e) {
      // The throw comes before the assignment, so the earlier exception stays in the slot. The new
      // exception becomes the inner exception, and the earlier one appears only as text, through
      // ToString, inside the message.
      if (pendingException != null)
        throw new ApplicationException("FATAL: An earlier pending exception from unmanaged code was missed and thus not thrown (" + pendingException.ToString() + ")", e);
      // Normal path: the slot was empty, so the exception is stored until the wrapper retrieves
      // it.
      pendingException = e;
    }

    /// <summary>
    /// The wrapper calls this after Pending was true and throws what it returns.
    /// </summary>
    public static Exception Retrieve() {
      // The exception is read before the slot is cleared, so it is not lost when the slot is
      // reset.
      Exception e = pendingException;
      // Clearing the slot lets the next native call on this thread start clean. Without this, a
      // second Retrieve would return the same exception again, and the next Set would take the
      // FATAL path.
      pendingException = null;
      return e;
    }
  }

  /// <summary>
  /// The HandleRef keeps the Options wrapper reachable until this call returns, so its finalizer
  /// cannot delete the native options during the call. The returned pointer is a new native library
  /// that the calling wrapper takes ownership of.
  /// </summary>
  [DllImport("NeVLC", EntryPoint="new_Library")]
  public static extern IntPtr new_Library(HandleRef jarg1);

  /// <summary>
  /// Takes no handle and returns a raw pointer that may be zero. The Library wrapper turns zero
  /// into null and wraps any other value without ownership, so this pointer never reaches
  /// delete_Library.
  /// </summary>
  [DllImport("NeVLC", EntryPoint="Library_getDefaultLibrary")]
  public static extern IntPtr Library_getDefaultLibrary();

  /// <summary>
  /// Reached only from Library.Dispose, and only when that wrapper owns its pointer; the shared
  /// default library is never passed here.
  /// </summary>
  [DllImport("NeVLC", EntryPoint="delete_Library")]
  public static extern void delete_Library(HandleRef jarg1);

  /// <summary>
  /// Returns a new native options object; the wrapper that receives the pointer is the one
  /// responsible for passing it to delete_Options.
  /// </summary>
  [DllImport("NeVLC", EntryPoint="new_Options")]
  public static extern IntPtr new_Options();

  [DllImport("NeVLC", EntryPoint="delete_Options")]
  public static extern void delete_Options(HandleRef jarg1);

  /// <summary>
  /// By default the marshaller passes a C# bool as a four-byte Win32 BOOL, where zero is false and
  /// any nonzero value is true, not as a one-byte value. The native parameter must match that size;
  /// the same applies to every bool parameter and bool return below.
  /// </summary>
  [DllImport("NeVLC", EntryPoint="Options_setNAlsEnabled")]
  public static extern void Options_setNAlsEnabled(HandleRef jarg1, bool jarg2);

  /// <summary>
  /// The __SWIG_0 and __SWIG_1 suffixes mark two overloads of one native member, here one taking a
  /// single string and one taking two. Each overload needs its own export name because plain C
  /// exports cannot be overloaded.
  /// </summary>
  [DllImport("NeVLC", EntryPoint="Options_setCustomOption__SWIG_0")]
  public static extern void Options_setCustomOption__SWIG_0(HandleRef jarg1, string jarg2);

  /// <summary>
  /// The two-string overload; the two strings are passed in order and the native side decides how
  /// they are paired.
  /// </summary>
  [DllImport("NeVLC", EntryPoint="Options_setCustomOption__SWIG_1")]
  public static extern void Options_setCustomOption__SWIG_1(HandleRef jarg1, string jarg2, string jarg3);

  [DllImport("NeVLC", EntryPoint="Options_setWasapiOutputEnabled")]
  public static extern void Options_setWasapiOutputEnabled(HandleRef jarg1, bool jarg2);

  [DllImport("NeVLC", EntryPoint="Options_setWasapiExclusiveEnabled")]
  public static extern void Options_setWasapiExclusiveEnabled(HandleRef jarg1, bool jarg2);

  [DllImport("NeVLC", EntryPoint="Options_setHardwareDecoding")]
  public static extern void Options_setHardwareDecoding(HandleRef jarg1, bool jarg2);

  /// <summary>
  /// The C# int parameters here and below are 32-bit, so the native side must take a 32-bit
  /// integer; a wider native type would read garbage in the upper bits.
  /// </summary>
  [DllImport("NeVLC", EntryPoint="Options_setSubtitleRelativeTextSize")]
  public static extern void Options_setSubtitleRelativeTextSize(HandleRef jarg1, int jarg2);

  [DllImport("NeVLC", EntryPoint="Options_setSubtitleColor")]
  public static extern void Options_setSubtitleColor(HandleRef jarg1, int jarg2);

  [DllImport("NeVLC", EntryPoint="Options_setSubtitleOpacity")]
  public static extern void Options_setSubtitleOpacity(HandleRef jarg1, int jarg2);

  /// <summary>
  /// No CharSet is given, so strings are marshalled as ANSI by default. The marshaller copies each
  /// string into a temporary native buffer that is valid only for the call, so native code has to
  /// copy any string it wants to keep.
  /// </summary>
  [DllImport("NeVLC", EntryPoint="Options_setSubtitleFontFamily")]
  public static extern void Options_setSubtitleFontFamily(HandleRef jarg1, string jarg2);

  /// <summary>
  /// C# float is a 32-bit single, so the native parameter must be float, not double.
  /// </summary>
  [DllImport("NeVLC", EntryPoint="Options_setSubtitleShadowDistance")]
  public static extern void Options_setSubtitleShadowDistance(HandleRef jarg1, float jarg2);

  [DllImport("NeVLC", EntryPoint="Options_setSubtitleShadowColor")]
  public static extern void Options_setSubtitleShadowColor(HandleRef jarg1, int jarg2);

  [DllImport("NeVLC", EntryPoint="Options_setSubtitleOffset")]
  public static extern void Options_setSubtitleOffset(HandleRef jarg1, int jarg2);

  /// <summary>
  /// A 32-bit int caps the value at 2,147,483,647; larger values cannot reach the native side
  /// through this entry.
  /// </summary>
  [DllImport("NeVLC", EntryPoint="Options_setFileCachingMilliSeconds")]
  public static extern void Options_setFileCachingMilliSeconds(HandleRef jarg1, int jarg2);

  [DllImport("NeVLC", EntryPoint="Options_setNetworkCachingMilliSeconds")]
  public static extern void Options_setNetworkCachingMilliSeconds(HandleRef jarg1, int jarg2);

  [DllImport("NeVLC", EntryPoint="new_MediaMetaData")]
  public static extern IntPtr new_MediaMetaData();

  [DllImport("NeVLC", EntryPoint="delete_MediaMetaData")]
  public static extern void delete_MediaMetaData(HandleRef jarg1);

  /// <summary>
  /// C# long is 64-bit, so the native return type must be a 64-bit integer; declaring int here
  /// would truncate larger values.
  /// </summary>
  [DllImport("NeVLC", EntryPoint="MediaMetaData_getDurationMilliSeconds")]
  public static extern long MediaMetaData_getDurationMilliSeconds(HandleRef jarg1);

  /// <summary>
  /// For a string return, the default marshaller copies the returned character buffer into a
  /// managed string and then frees the native buffer with CoTaskMemFree. Each native string getter
  /// must therefore return memory from the matching allocator. A zero pointer comes back as a null
  /// string.
  /// </summary>
  [DllImport("NeVLC", EntryPoint="MediaMetaData_getArtist")]
  public static extern string MediaMetaData_getArtist(HandleRef jarg1);

  [DllImport("NeVLC", EntryPoint="MediaMetaData_getAlbumArtist")]
  public static extern string MediaMetaData_getAlbumArtist(HandleRef jarg1);

  [DllImport("NeVLC", EntryPoint="MediaMetaData_getAlbum")]
  public static extern string MediaMetaData_getAlbum(HandleRef jarg1);

  /// <summary>
  /// The year and the track number come back as strings, not numbers; nothing here parses them.
  /// </summary>
  [DllImport("NeVLC", EntryPoint="MediaMetaData_getYear")]
  public static extern string MediaMetaData_getYear(HandleRef jarg1);

  [DllImport("NeVLC", EntryPoint="MediaMetaData_getTrackNumber")]
  public static extern string MediaMetaData_getTrackNumber(HandleRef jarg1);

  [DllImport("NeVLC", EntryPoint="MediaMetaData_getGenre")]
  public static extern string MediaMetaData_getGenre(HandleRef jarg1);

  [DllImport("NeVLC", EntryPoint="MediaMetaData_getTitle")]
  public static extern string MediaMetaData_getTitle(HandleRef jarg1);

  [DllImport("NeVLC", EntryPoint="MediaMetaData_getComposer")]
  public static extern string MediaMetaData_getComposer(HandleRef jarg1);

  [DllImport("NeVLC", EntryPoint="MediaMetaData_getInputChannels")]
  public static extern int MediaMetaData_getInputChannels(HandleRef jarg1);

  [DllImport("NeVLC", EntryPoint="MediaMetaData_getInputSamplingrate")]
  public static extern int MediaMetaData_getInputSamplingrate(HandleRef jarg1);

  [DllImport("NeVLC", EntryPoint="MediaMetaData_getInputBitCount")]
  public static extern int MediaMetaData_getInputBitCount(HandleRef jarg1);

  [DllImport("NeVLC", EntryPoint="MediaMetaData_getAudioBitrate")]
  public static extern int MediaMetaData_getAudioBitrate(HandleRef jarg1);

  [DllImport("NeVLC", EntryPoint="MediaMetaData_getVideoBitrate")]
  public static extern int MediaMetaData_getVideoBitrate(HandleRef jarg1);

  [DllImport("NeVLC", EntryPoint="MediaMetaData_getVideoWidth")]
  public static extern int MediaMetaData_getVideoWidth(HandleRef jarg1);

  [DllImport("NeVLC", EntryPoint="MediaMetaData_getVideoHeight")]
  public static extern int MediaMetaData_getVideoHeight(HandleRef jarg1);

  [DllImport("NeVLC", EntryPoint="MediaMetaData_getAudioCodec")]
  public static extern string MediaMetaData_getAudioCodec(HandleRef jarg1);

  [DllImport("NeVLC", EntryPoint="MediaMetaData_getVideoCodec")]
  public static extern string MediaMetaData_getVideoCodec(HandleRef jarg1);

  [DllImport("NeVLC", EntryPoint="MediaMetaData_getVideoFrameRateNum")]
  public static extern int MediaMetaData_getVideoFrameRateNum(HandleRef jarg1);

  [DllImport("NeVLC", EntryPoint="MediaMetaData_getVideoFrameRateDen")]
  public static extern int MediaMetaData_getVideoFrameRateDen(HandleRef jarg1);

  [DllImport("NeVLC", EntryPoint="MediaMetaData_getVideoOrientation")]
  public static extern int MediaMetaData_getVideoOrientation(HandleRef jarg1);

  /// <summary>
  /// A bool return is also read as a four-byte BOOL, so any nonzero native value becomes true.
  /// </summary>
  [DllImport("NeVLC", EntryPoint="MediaMetaData_isLiveStreaming")]
  public static extern bool MediaMetaData_isLiveStreaming(HandleRef jarg1);

  /// <summary>
  /// The setters mirror the getters above one for one, with the same parameter types, so a field
  /// read through a getter can be written back unchanged.
  /// </summary>
  [DllImport("NeVLC", EntryPoint="MediaMetaData_setDurationMilliSeconds")]
  public static extern void MediaMetaData_setDurationMilliSeconds(HandleRef jarg1, long jarg2);

  [DllImport("NeVLC", EntryPoint="MediaMetaData_setArtist")]
  public static extern void MediaMetaData_setArtist(HandleRef jarg1, string jarg2);

  [DllImport("NeVLC", EntryPoint="MediaMetaData_setAlbumArtist")]
  public static extern void MediaMetaData_setAlbumArtist(HandleRef jarg1, string jarg2);

  [DllImport("NeVLC", EntryPoint="MediaMetaData_setAlbum")]
  public static extern void MediaMetaData_setAlbum(HandleRef jarg1, string jarg2);

  [DllImport("NeVLC", EntryPoint="MediaMetaData_setYear")]
  public static extern void MediaMetaData_setYear(HandleRef jarg1, string jarg2);

  [DllImport("NeVLC", EntryPoint="MediaMetaData_setTrackNumber")]
  public static extern void MediaMetaData_setTrackNumber(HandleRef jarg1, string jarg2);

  [DllImport("NeVLC", EntryPoint="MediaMetaData_setGenre")]
  public static extern void MediaMetaData_setGenre(HandleRef jarg1, string jarg2);

  [DllImport("NeVLC", EntryPoint="MediaMetaData_setTitle")]
  public static extern void MediaMetaData_setTitle(HandleRef jarg1, string jarg2);

  [DllImport("NeVLC", EntryPoint="MediaMetaData_setComposer")]
  public static extern void MediaMetaData_setComposer(HandleRef jarg1, string jarg2);

  [DllImport("NeVLC", EntryPoint="MediaMetaData_setInputChannels")]
  public static extern void MediaMetaData_setInputChannels(HandleRef jarg1, int jarg2);

  [DllImport("NeVLC", EntryPoint="MediaMetaData_setInputSamplingrate")]
  public static extern void MediaMetaData_setInputSamplingrate(HandleRef jarg1, int jarg2);

  [DllImport("NeVLC", EntryPoint="MediaMetaData_setInputBitCount")]
  public static extern void MediaMetaData_setInputBitCount(HandleRef jarg1, int jarg2);

  [DllImport("NeVLC", EntryPoint="MediaMetaData_setAudioBitrate")]
  public static extern void MediaMetaData_setAudioBitrate(HandleRef jarg1, int jarg2);

  [DllImport("NeVLC", EntryPoint="MediaMetaData_setVideoBitrate")]
  public static extern void MediaMetaData_setVideoBitrate(HandleRef jarg1, int jarg2);

  [DllImport("NeVLC", EntryPoint="MediaMetaData_setVideoWidth")]
  public static extern void MediaMetaData_setVideoWidth(HandleRef jarg1, int jarg2);

  [DllImport("NeVLC", EntryPoint="MediaMetaData_setVideoHeight")]
  public static extern void MediaMetaData_setVideoHeight(HandleRef jarg1, int jarg2);

  [DllImport("NeVLC", EntryPoint="MediaMetaData_setAudioCodec")]
  public static extern void MediaMetaData_setAudioCodec(HandleRef jarg1, string jarg2);

  [DllImport("NeVLC", EntryPoint="MediaMetaData_setVideoCodec")]
  public static extern void MediaMetaData_setVideoCodec(HandleRef jarg1, string jarg2);

  [DllImport("NeVLC", EntryPoint="MediaMetaData_setVideoFrameRateNum")]
  public static extern void MediaMetaData_setVideoFrameRateNum(HandleRef jarg1, int jarg2);

  [DllImport("NeVLC", EntryPoint="MediaMetaData_setVideoFrameRateDen")]
  public static extern void MediaMetaData_setVideoFrameRateDen(HandleRef jarg1, int jarg2);

  [DllImport("NeVLC", EntryPoint="MediaMetaData_setVideoOrientation")]
  public static extern void MediaMetaData_setVideoOrientation(HandleRef jarg1, int jarg2);

  [DllImport("NeVLC", EntryPoint="MediaMetaData_setLiveStreaming")]
  public static extern void MediaMetaData_setLiveStreaming(HandleRef jarg1, bool jarg2);

  /// <summary>
  /// Both objects are passed as HandleRef, so both wrappers stay alive for the call. The result
  /// comes from the native comparison, not from reference equality of the wrappers.
  /// </summary>
  [DllImport("NeVLC", EntryPoint="MediaMetaData_equals")]
  public static extern bool MediaMetaData_equals(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Returns a newly created native equalizer; the wrapper built from it is the owner that later
  /// passes it to delete_Equalizer.
  /// </summary>
  [DllImport("NeVLC", EntryPoint="new_Equalizer")]
  public static extern IntPtr new_Equalizer();

  [DllImport("NeVLC", EntryPoint="delete_Equalizer")]
  public static extern void delete_Equalizer(HandleRef jarg1);

  [DllImport("NeVLC", EntryPoint="Equalizer_isEnabled")]
  public static extern bool Equalizer_isEnabled(HandleRef jarg1);

  [DllImport("NeVLC", EntryPoint="Equalizer_setEnabled")]
  public static extern void Equalizer_setEnabled(HandleRef jarg1, bool jarg2);

  [DllImport("NeVLC", EntryPoint="Equalizer_getBandCount")]
  public static extern int Equalizer_getBandCount(HandleRef jarg1);

  [DllImport("NeVLC", EntryPoint="Equalizer_getPreAmp")]
  public static extern float Equalizer_getPreAmp(HandleRef jarg1);

  [DllImport("NeVLC", EntryPoint="Equalizer_setPreAmp")]
  public static extern void Equalizer_setPreAmp(HandleRef jarg1, float jarg2);

  [DllImport("NeVLC", EntryPoint="Equalizer_getBalance")]
  public static extern float Equalizer_getBalance(HandleRef jarg1);

  [DllImport("NeVLC", EntryPoint="Equalizer_setBalance")]
  public static extern void Equalizer_setBalance(HandleRef jarg1, float jarg2);

  [DllImport("NeVLC", EntryPoint="Equalizer_getBandFrequency")]
  public static extern float Equalizer_getBandFrequency(HandleRef jarg1, int jarg2);

  /// <summary>
  /// The float amplification comes before the int band index, matching the export's parameter
  /// order; keeping that order is what makes each value land in the right native parameter.
  /// </summary>
  [DllImport("NeVLC", EntryPoint="Equalizer_setAmpAtIndex")]
  public static extern void Equalizer_setAmpAtIndex(HandleRef jarg1, float jarg2, int jarg3);

  [DllImport("NeVLC", EntryPoint="Equalizer_getAmpAtIndex")]
  public static extern float Equalizer_getAmpAtIndex(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Spatializer follows the Equalizer pattern: a create and delete pair plus get and set pairs,
  /// all float apart from the enabled flag.
  /// </summary>
  [DllImport("NeVLC", EntryPoint="new_Spatializer")]
  public static extern IntPtr new_Spatializer();

  [DllImport("NeVLC", EntryPoint="delete_Spatializer")]
  public static extern void delete_Spatializer(HandleRef jarg1);

  [DllImport("NeVLC", EntryPoint="Spatializer_isEnabled")]
  public static extern bool Spatializer_isEnabled(HandleRef jarg1);

  [DllImport("NeVLC", EntryPoint="Spatializer_setEnabled")]
  public static extern void Spatializer_setEnabled(HandleRef jarg1, bool jarg2);

  [DllImport("NeVLC", EntryPoint="Spatializer_getRoomSize")]
  public static extern float Spatializer_getRoomSize(HandleRef jarg1);

  [DllImport("NeVLC", EntryPoint="Spatializer_setRoomSize")]
  public static extern void Spatializer_setRoomSize(HandleRef jarg1, float jarg2);

  [DllImport("NeVLC", EntryPoint="Spatializer_getWidth")]
  public static extern float Spatializer_getWidth(HandleRef jarg1);

  [DllImport("NeVLC", EntryPoint="Spatializer_setWidth")]
  public static extern void Spatializer_setWidth(HandleRef jarg1, float jarg2);

  [DllImport("NeVLC", EntryPoint="Spatializer_getWet")]
  public static extern float Spatializer_getWet(HandleRef jarg1);

  [DllImport("NeVLC", EntryPoint="Spatializer_setWet")]
  public static extern void Spatializer_setWet(HandleRef jarg1, float jarg2);

  [DllImport("NeVLC", EntryPoint="Spatializer_getDry")]
  public static extern float Spatializer_getDry(HandleRef jarg1);

  [DllImport("NeVLC", EntryPoint="Spatializer_setDry")]
  public static extern void Spatializer_setDry(HandleRef jarg1, float jarg2);

  [DllImport("NeVLC", EntryPoint="Spatializer_getDamp")]
  public static extern float Spatializer_getDamp(HandleRef jarg1);

  [DllImport("NeVLC", EntryPoint="Spatializer_setDamp")]
  public static extern void Spatializer_setDamp(HandleRef jarg1, float jarg2);

  /// <summary>
  /// VideoAdjust uses the same pattern. Hue is the only int value in it, while the other settings
  /// are float.
  /// </summary>
  [DllImport("NeVLC", EntryPoint="new_VideoAdjust")]
  public static extern IntPtr new_VideoAdjust();

  [DllImport("NeVLC", EntryPoint="delete_VideoAdjust")]
  public static extern void delete_VideoAdjust(HandleRef jarg1);

  [DllImport("NeVLC", EntryPoint="VideoAdjust_isEnabled")]
  public static extern bool VideoAdjust_isEnabled(HandleRef jarg1);

  [DllImport("NeVLC", EntryPoint="VideoAdjust_setEnabled")]
  public static extern void VideoAdjust_setEnabled(HandleRef jarg1, bool jarg2);

  [DllImport("NeVLC", EntryPoint="VideoAdjust_getContrast")]
  public static extern float VideoAdjust_getContrast(HandleRef jarg1);

  [DllImport("NeVLC", EntryPoint="VideoAdjust_setContrast")]
  public static extern void VideoAdjust_setContrast(HandleRef jarg1, float jarg2);

  [DllImport("NeVLC", EntryPoint="VideoAdjust_getBrightness")]
  public static extern float VideoAdjust_getBrightness(HandleRef jarg1);

  [DllImport("NeVLC", EntryPoint="VideoAdjust_setBrightness")]
  public static extern void VideoAdjust_setBrightness(HandleRef jarg1, float jarg2);

  [DllImport("NeVLC", EntryPoint="VideoAdjust_getHue")]
  public static extern int VideoAdjust_getHue(HandleRef jarg1);

  [DllImport("NeVLC", EntryPoint="VideoAdjust_setHue")]
  public static extern void VideoAdjust_setHue(HandleRef jarg1, int jarg2);

  [DllImport("NeVLC", EntryPoint="VideoAdjust_getSaturation")]
  public static extern float VideoAdjust_getSaturation(HandleRef jarg1);

  [DllImport("NeVLC", EntryPoint="VideoAdjust_setSaturation")]
  public static extern void VideoAdjust_setSaturation(HandleRef jarg1, float jarg2);

  [DllImport("NeVLC", EntryPoint="VideoAdjust_getGamma")]
  public static extern float VideoAdjust_getGamma(HandleRef jarg1);

  [DllImport("NeVLC", EntryPoint="VideoAdjust_setGamma")]
  public static extern void VideoAdjust_setGamma(HandleRef jarg1, float jarg2);

  /// <summary>
  /// The first argument is a raw pointer passed through unchanged, so the marshaller neither copies
  /// nor pins anything. A caller passing managed memory has to pin it for as long as the native
  /// side reads it. The size is an unsigned 32-bit value.
  /// </summary>
  [DllImport("NeVLC", EntryPoint="new_ThumbnailData")]
  public static extern IntPtr new_ThumbnailData(IntPtr jarg1, uint jarg2);

  [DllImport("NeVLC", EntryPoint="delete_ThumbnailData")]
  public static extern void delete_ThumbnailData(HandleRef jarg1);

  /// <summary>
  /// Returns a raw pointer into native memory. Nothing here copies it, so reading the data needs
  /// the matching size from ThumbnailData_getDataSize and must finish before the native object is
  /// deleted.
  /// </summary>
  [DllImport("NeVLC", EntryPoint="ThumbnailData_getData")]
  public static extern IntPtr ThumbnailData_getData(HandleRef jarg1);

  /// <summary>
  /// The size is uint; APIs such as Marshal.Copy take an int length, so a size above int.MaxValue
  /// would not fit without a check.
  /// </summary>
  [DllImport("NeVLC", EntryPoint="ThumbnailData_getDataSize")]
  public static extern uint ThumbnailData_getDataSize(HandleRef jarg1);

  [DllImport("NeVLC", EntryPoint="new_VLCException")]
  public static extern IntPtr new_VLCException(string jarg1);

  [DllImport("NeVLC", EntryPoint="delete_VLCException")]
  public static extern void delete_VLCException(HandleRef jarg1);

  /// <summary>
  /// Subtitle has a delete entry but no constructor entry among these externs, so Subtitle pointers
  /// come only from native calls such as the list accessors below.
  /// </summary>
  [DllImport("NeVLC", EntryPoint="delete_Subtitle")]
  public static extern void delete_Subtitle(HandleRef jarg1);

  [DllImport("NeVLC", EntryPoint="Subtitle_getId")]
  public static extern int Subtitle_getId(HandleRef jarg1);

  [DllImport("NeVLC", EntryPoint="Subtitle_getName")]
  public static extern string Subtitle_getName(HandleRef jarg1);

  /// <summary>
  /// Three SubtitleList constructors: one with no arguments, one taking another list's handle, and
  /// one taking a single int.
  /// </summary>
  [DllImport("NeVLC", EntryPoint="new_SubtitleList__SWIG_0")]
  public static extern IntPtr new_SubtitleList__SWIG_0();

  [DllImport("NeVLC", EntryPoint="new_SubtitleList__SWIG_1")]
  public static extern IntPtr new_SubtitleList__SWIG_1(HandleRef jarg1);

  [DllImport("NeVLC", EntryPoint="new_SubtitleList__SWIG_2")]
  public static extern IntPtr new_SubtitleList__SWIG_2(int jarg1);

  [DllImport("NeVLC", EntryPoint="delete_SubtitleList")]
  public static extern void delete_SubtitleList(HandleRef jarg1);

  /// <summary>
  /// Size and capacity come back as uint, while the index parameters below are int; any conversion
  /// between the two happens in the wrapper.
  /// </summary>
  [DllImport("NeVLC", EntryPoint="SubtitleList_size")]
  public static extern uint SubtitleList_size(HandleRef jarg1);

  [DllImport("NeVLC", EntryPoint="SubtitleList_capacity")]
  public static extern uint SubtitleList_capacity(HandleRef jarg1);

  [DllImport("NeVLC", EntryPoint="SubtitleList_reserve")]
  public static extern void SubtitleList_reserve(HandleRef jarg1, uint jarg2);

  /// <summary>
  /// getitemcopy and getitem both take an int index and return a raw pointer. Whether the returned
  /// object is owned is decided by how the wrapper constructs it, not by anything in this
  /// declaration.
  /// </summary>
  [DllImport("NeVLC", EntryPoint="SubtitleList_getitemcopy")]
  public static extern IntPtr SubtitleList_getitemcopy(HandleRef jarg1, int jarg2);

  [DllImport("NeVLC", EntryPoint="SubtitleList_getitem")]
  public static extern IntPtr SubtitleList_getitem(HandleRef jarg1, int jarg2);

  [DllImport("NeVLC", EntryPoint="SubtitleList_setitem")]
  public static extern void SubtitleList_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("NeVLC", EntryPoint="SubtitleList_AddRange")]
  public static extern void SubtitleList_AddRange(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Returns a pointer to a new list object, so the caller must wrap it and take ownership.
  /// </summary>
  [DllImport("NeVLC", EntryPoint="SubtitleList_GetRange")]
  public static extern IntPtr SubtitleList_GetRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("NeVLC", EntryPoint="SubtitleList_Insert")]
  public static extern void SubtitleList_Insert(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("NeVLC", EntryPoint="SubtitleList_InsertRange")]
  public static extern void SubtitleList_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("NeVLC", EntryPoint="SubtitleList_RemoveAt")]
  public static extern void SubtitleList_RemoveAt(HandleRef jarg1, int jarg2);

  [DllImport("NeVLC", EntryPoint="SubtitleList_RemoveRange")]
  public static extern void SubtitleList_RemoveRange(HandleRef jarg1, int jarg2, int jarg3);

  /// <summary>
  /// Returns a pointer to a new list built from this list and an int count, so the caller takes
  /// ownership of it in the same way.
  /// </summary>
  [DllImport("NeVLC", EntryPoint="SubtitleList_Repeat")]
  public static extern IntPtr SubtitleList_Repeat(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Two Reverse overloads: one acts on the whole list, one takes two ints.
  /// </summary>
  [DllImport("NeVLC", EntryPoint="SubtitleList_Reverse__SWIG_0")]
  public static extern void SubtitleList_Reverse__SWIG_0(HandleRef jarg1);

  [DllImport("NeVLC", EntryPoint="SubtitleList_Reverse__SWIG_1")]
  public static extern void SubtitleList_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("NeVLC", EntryPoint="SubtitleList_SetRange")]
  public static extern void SubtitleList_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("NeVLC", EntryPoint="SubtitleList_Clear")]
  public static extern void SubtitleList_Clear(HandleRef jarg1);

  [DllImport("NeVLC", EntryPoint="SubtitleList_Add")]
  public static extern void SubtitleList_Add(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// SegmentInfo, like Subtitle, has only a delete entry and getters, so instances come from native
  /// calls such as the player's segment queries.
  /// </summary>
  [DllImport("NeVLC", EntryPoint="delete_SegmentInfo")]
  public static extern void delete_SegmentInfo(HandleRef jarg1);

  [DllImport("NeVLC", EntryPoint="SegmentInfo_getUrl")]
  public static extern string SegmentInfo_getUrl(HandleRef jarg1);

  [DllImport("NeVLC", EntryPoint="SegmentInfo_getTimeStamp")]
  public static extern long SegmentInfo_getTimeStamp(HandleRef jarg1);

  /// <summary>
  /// The segment type comes back as a plain int; any mapping to named values happens outside this
  /// class.
  /// </summary>
  [DllImport("NeVLC", EntryPoint="SegmentInfo_getSegmentType")]
  public static extern int SegmentInfo_getSegmentType(HandleRef jarg1);

  [DllImport("NeVLC", EntryPoint="delete_SegmentInfoList")]
  public static extern void delete_SegmentInfoList(HandleRef jarg1);

  [DllImport("NeVLC", EntryPoint="SegmentInfoList_size")]
  public static extern uint SegmentInfoList_size(HandleRef jarg1);

  [DllImport("NeVLC", EntryPoint="SegmentInfoList_getitem")]
  public static extern IntPtr SegmentInfoList_getitem(HandleRef jarg1, int jarg2);

  /// <summary>
  /// The first constructor builds an item from an int and two strings.
  /// </summary>
  [DllImport("NeVLC", EntryPoint="new_ServiceItem__SWIG_0")]
  public static extern IntPtr new_ServiceItem__SWIG_0(int jarg1, string jarg2, string jarg3);

  /// <summary>
  /// The second constructor takes another item's handle. Through it a caller can make its own copy
  /// of an item it received only on loan.
  /// </summary>
  [DllImport("NeVLC", EntryPoint="new_ServiceItem__SWIG_1")]
  public static extern IntPtr new_ServiceItem__SWIG_1(HandleRef jarg1);

  [DllImport("NeVLC", EntryPoint="delete_ServiceItem")]
  public static extern void delete_ServiceItem(HandleRef jarg1);

  [DllImport("NeVLC", EntryPoint="ServiceItem_getServiceType")]
  public static extern int ServiceItem_getServiceType(HandleRef jarg1);

  [DllImport("NeVLC", EntryPoint="ServiceItem_setServiceType")]
  public static extern void ServiceItem_setServiceType(HandleRef jarg1, int jarg2);

  [DllImport("NeVLC", EntryPoint="ServiceItem_getUrl")]
  public static extern string ServiceItem_getUrl(HandleRef jarg1);

  [DllImport("NeVLC", EntryPoint="ServiceItem_setUrl")]
  public static extern void ServiceItem_setUrl(HandleRef jarg1, string jarg2);

  [DllImport("NeVLC", EntryPoint="ServiceItem_getServiceName")]
  public static extern string ServiceItem_getServiceName(HandleRef jarg1);

  [DllImport("NeVLC", EntryPoint="ServiceItem_setServiceName")]
  public static extern void ServiceItem_setServiceName(HandleRef jarg1, string jarg2);

  [DllImport("NeVLC", EntryPoint="delete_ServiceList")]
  public static extern void delete_ServiceList(HandleRef jarg1);

  [DllImport("NeVLC", EntryPoint="ServiceList_size")]
  public static extern uint ServiceList_size(HandleRef jarg1);

  [DllImport("NeVLC", EntryPoint="ServiceList_getitem")]
  public static extern IntPtr ServiceList_getitem(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Takes three strings and an int; the strings are copied during the call, as for every string
  /// argument here.
  /// </summary>
  [DllImport("NeVLC", EntryPoint="new_FileItem")]
  public static extern IntPtr new_FileItem(string jarg1, string jarg2, string jarg3, int jarg4);

  [DllImport("NeVLC", EntryPoint="delete_FileItem")]
  public static extern void delete_FileItem(HandleRef jarg1);

  [DllImport("NeVLC", EntryPoint="FileItem_getName")]
  public static extern string FileItem_getName(HandleRef jarg1);

  [DllImport("NeVLC", EntryPoint="FileItem_setName")]
  public static extern void FileItem_setName(HandleRef jarg1, string jarg2);

  [DllImport("NeVLC", EntryPoint="FileItem_getUrl")]
  public static extern string FileItem_getUrl(HandleRef jarg1);

  [DllImport("NeVLC", EntryPoint="FileItem_setUrl")]
  public static extern void FileItem_setUrl(HandleRef jarg1, string jarg2);

  [DllImport("NeVLC", EntryPoint="FileItem_getParentUrl")]
  public static extern string FileItem_getParentUrl(HandleRef jarg1);

  [DllImport("NeVLC", EntryPoint="FileItem_setParentUrl")]
  public static extern void FileItem_setParentUrl(HandleRef jarg1, string jarg2);

  [DllImport("NeVLC", EntryPoint="FileItem_getFileType")]
  public static extern int FileItem_getFileType(HandleRef jarg1);

  [DllImport("NeVLC", EntryPoint="FileItem_setFileType")]
  public static extern void FileItem_setFileType(HandleRef jarg1, int jarg2);

  [DllImport("NeVLC", EntryPoint="delete_FileList")]
  public static extern void delete_FileList(HandleRef jarg1);

  [DllImport("NeVLC", EntryPoint="FileList_size")]
  public static extern uint FileList_size(HandleRef jarg1);

  /// <summary>
  /// The index is an int, while FileList_size returns uint.
  /// </summary>
  [DllImport("NeVLC", EntryPoint="FileList_getitem")]
  public static extern IntPtr FileList_getitem(HandleRef jarg1, int jarg2);

  [DllImport("NeVLC", EntryPoint="new_MediaPlayerEventListener")]
  public static extern IntPtr new_MediaPlayerEventListener();

  [DllImport("NeVLC", EntryPoint="delete_MediaPlayerEventListener")]
  public static extern void delete_MediaPlayerEventListener(HandleRef jarg1);

  /// <summary>
  /// Each listener callback has two entries. The plain one calls the native member in the usual
  /// way, so if a managed override is connected it can come back into managed code. The
  /// SwigExplicit one runs only the native base implementation. The wrapper uses the explicit entry
  /// when a subclass overrides the method, so a base call from the override does not loop back into
  /// that override.
  /// </summary>
  [DllImport("NeVLC", EntryPoint="MediaPlayerEventListener_onChangeState")]
  public static extern void MediaPlayerEventListener_onChangeState(HandleRef jarg1, int jarg2);

  [DllImport("NeVLC", EntryPoint="MediaPlayerEventListener_onChangeStateSwigExplicitMediaPlayerEventListener")]
  public static extern void MediaPlayerEventListener_onChangeStateSwigExplicitMediaPlayerEventListener(HandleRef jarg1, int jarg2);

  [DllImport("NeVLC", EntryPoint="MediaPlayerEventListener_onCompletion")]
  public static extern void MediaPlayerEventListener_onCompletion(HandleRef jarg1);

  [DllImport("NeVLC", EntryPoint="MediaPlayerEventListener_onCompletionSwigExplicitMediaPlayerEventListener")]
  public static extern void MediaPlayerEventListener_onCompletionSwigExplicitMediaPlayerEventListener(HandleRef jarg1);

  [DllImport("NeVLC", EntryPoint="MediaPlayerEventListener_onSeekComplete")]
  public static extern void MediaPlayerEventListener_onSeekComplete(HandleRef jarg1);

  [DllImport("NeVLC", EntryPoint="MediaPlayerEventListener_onSeekCompleteSwigExplicitMediaPlayerEventListener")]
  public static extern void MediaPlayerEventListener_onSeekCompleteSwigExplicitMediaPlayerEventListener(HandleRef jarg1);

  [DllImport("NeVLC", EntryPoint="MediaPlayerEventListener_onPrepared")]
  public static extern void MediaPlayerEventListener_onPrepared(HandleRef jarg1);

  [DllImport("NeVLC", EntryPoint="MediaPlayerEventListener_onPreparedSwigExplicitMediaPlayerEventListener")]
  public static extern void MediaPlayerEventListener_onPreparedSwigExplicitMediaPlayerEventListener(HandleRef jarg1);

  [DllImport("NeVLC", EntryPoint="MediaPlayerEventListener_onBufferingUpdate")]
  public static extern void MediaPlayerEventListener_onBufferingUpdate(HandleRef jarg1, int jarg2);

  [DllImport("NeVLC", EntryPoint="MediaPlayerEventListener_onBufferingUpdateSwigExplicitMediaPlayerEventListener")]
  public static extern void MediaPlayerEventListener_onBufferingUpdateSwigExplicitMediaPlayerEventListener(HandleRef jarg1, int jarg2);

  [DllImport("NeVLC", EntryPoint="MediaPlayerEventListener_onUpdateMetaData")]
  public static extern void MediaPlayerEventListener_onUpdateMetaData(HandleRef jarg1, HandleRef jarg2);

  [DllImport("NeVLC", EntryPoint="MediaPlayerEventListener_onUpdateMetaDataSwigExplicitMediaPlayerEventListener")]
  public static extern void MediaPlayerEventListener_onUpdateMetaDataSwigExplicitMediaPlayerEventListener(HandleRef jarg1, HandleRef jarg2);

  [DllImport("NeVLC", EntryPoint="MediaPlayerEventListener_onUpdatePosition")]
  public static extern void MediaPlayerEventListener_onUpdatePosition(HandleRef jarg1, long jarg2);

  [DllImport("NeVLC", EntryPoint="MediaPlayerEventListener_onUpdatePositionSwigExplicitMediaPlayerEventListener")]
  public static extern void MediaPlayerEventListener_onUpdatePositionSwigExplicitMediaPlayerEventListener(HandleRef jarg1, long jarg2);

  [DllImport("NeVLC", EntryPoint="MediaPlayerEventListener_onUpdateTrackList")]
  public static extern void MediaPlayerEventListener_onUpdateTrackList(HandleRef jarg1, int jarg2);

  [DllImport("NeVLC", EntryPoint="MediaPlayerEventListener_onUpdateTrackListSwigExplicitMediaPlayerEventListener")]
  public static extern void MediaPlayerEventListener_onUpdateTrackListSwigExplicitMediaPlayerEventListener(HandleRef jarg1, int jarg2);

  [DllImport("NeVLC", EntryPoint="MediaPlayerEventListener_onUpdateSegmentList")]
  public static extern void MediaPlayerEventListener_onUpdateSegmentList(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("NeVLC", EntryPoint="MediaPlayerEventListener_onUpdateSegmentListSwigExplicitMediaPlayerEventListener")]
  public static extern void MediaPlayerEventListener_onUpdateSegmentListSwigExplicitMediaPlayerEventListener(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("NeVLC", EntryPoint="MediaPlayerEventListener_onNotEnoughBuffer")]
  public static extern void MediaPlayerEventListener_onNotEnoughBuffer(HandleRef jarg1);

  [DllImport("NeVLC", EntryPoint="MediaPlayerEventListener_onNotEnoughBufferSwigExplicitMediaPlayerEventListener")]
  public static extern void MediaPlayerEventListener_onNotEnoughBufferSwigExplicitMediaPlayerEventListener(HandleRef jarg1);

  [DllImport("NeVLC", EntryPoint="MediaPlayerEventListener_onRawEvents")]
  public static extern void MediaPlayerEventListener_onRawEvents(HandleRef jarg1, int jarg2, string jarg3);

  [DllImport("NeVLC", EntryPoint="MediaPlayerEventListener_onRawEventsSwigExplicitMediaPlayerEventListener")]
  public static extern void MediaPlayerEventListener_onRawEventsSwigExplicitMediaPlayerEventListener(HandleRef jarg1, int jarg2, string jarg3);

  [DllImport("NeVLC", EntryPoint="MediaPlayerEventListener_onOutputFormat")]
  public static extern void MediaPlayerEventListener_onOutputFormat(HandleRef jarg1, int jarg2, int jarg3, int jarg4);

  [DllImport("NeVLC", EntryPoint="MediaPlayerEventListener_onOutputFormatSwigExplicitMediaPlayerEventListener")]
  public static extern void MediaPlayerEventListener_onOutputFormatSwigExplicitMediaPlayerEventListener(HandleRef jarg1, int jarg2, int jarg3, int jarg4);

  /// <summary>
  /// The pointer and the int are passed through unchanged; nothing here copies the memory the
  /// pointer refers to, so it is valid only as long as the native side keeps it valid.
  /// </summary>
  [DllImport("NeVLC", EntryPoint="MediaPlayerEventListener_onRender")]
  public static extern void MediaPlayerEventListener_onRender(HandleRef jarg1, IntPtr jarg2, int jarg3);

  [DllImport("NeVLC", EntryPoint="MediaPlayerEventListener_onRenderSwigExplicitMediaPlayerEventListener")]
  public static extern void MediaPlayerEventListener_onRenderSwigExplicitMediaPlayerEventListener(HandleRef jarg1, IntPtr jarg2, int jarg3);

  /// <summary>
  /// Takes thirteen delegates, one for each of the thirteen listener callbacks declared above, in
  /// the order the listener wrapper supplies them. A null delegate is passed as a null function
  /// pointer. The marshaller does not keep the delegates alive after this call, so the listener
  /// wrapper has to hold them in fields.
  /// </summary>
  [DllImport("NeVLC", EntryPoint="MediaPlayerEventListener_director_connect")]
  public static extern void MediaPlayerEventListener_director_connect(HandleRef jarg1, MediaPlayerEventListener.SwigDelegateMediaPlayerEventListener_0 delegate0, MediaPlayerEventListener.SwigDelegateMediaPlayerEventListener_1 delegate1, MediaPlayerEventListener.SwigDelegateMediaPlayerEventListener_2 delegate2, MediaPlayerEventListener.SwigDelegateMediaPlayerEventListener_3 delegate3, MediaPlayerEventListener.SwigDelegateMediaPlayerEventListener_4 delegate4, MediaPlayerEventListener.SwigDelegateMediaPlayerEventListener_5 delegate5, MediaPlayerEventListener.SwigDelegateMediaPlayerEventListener_6 delegate6, MediaPlayerEventListener.SwigDelegateMediaPlayerEventListener_7 delegate7, MediaPlayerEventListener.SwigDelegateMediaPlayerEventListener_8 delegate8, MediaPlayerEventListener.SwigDelegateMediaPlayerEventListener_9 delegate9, MediaPlayerEventListener.SwigDelegateMediaPlayerEventListener_10 delegate10, MediaPlayerEventListener.SwigDelegateMediaPlayerEventListener_11 delegate11, MediaPlayerEventListener.SwigDelegateMediaPlayerEventListener_12 delegate12);

  /// <summary>
  /// The player is created from a library handle; the HandleRef protects the library wrapper only
  /// for the length of this call.
  /// </summary>
  [DllImport("NeVLC", EntryPoint="new_MediaPlayer")]
  public static extern IntPtr new_MediaPlayer(HandleRef jarg1);

  [DllImport("NeVLC", EntryPoint="delete_MediaPlayer")]
  public static extern void delete_MediaPlayer(HandleRef jarg1);

  /// <summary>
  /// The HandleRef keeps the listener wrapper alive only during this call. If the native player
  /// keeps the pointer, the caller must keep the listener wrapper referenced for as long as the
  /// player can call it.
  /// </summary>
  [DllImport("NeVLC", EntryPoint="MediaPlayer_setEventListener")]
  public static extern void MediaPlayer_setEventListener(HandleRef jarg1, HandleRef jarg2);

  [DllImport("NeVLC", EntryPoint="MediaPlayer_setUpdateTrackListCallback")]
  public static extern void MediaPlayer_setUpdateTrackListCallback(HandleRef jarg1, HandleRef jarg2);

  [DllImport("NeVLC", EntryPoint="MediaPlayer_setUpdateSegmentListCallback")]
  public static extern void MediaPlayer_setUpdateSegmentListCallback(HandleRef jarg1, HandleRef jarg2);

  [DllImport("NeVLC", EntryPoint="MediaPlayer_setNotEnoughBufferCallback")]
  public static extern void MediaPlayer_setNotEnoughBufferCallback(HandleRef jarg1, HandleRef jarg2);

  [DllImport("NeVLC", EntryPoint="MediaPlayer_setDataSourceFormUrl")]
  public static extern void MediaPlayer_setDataSourceFormUrl(HandleRef jarg1, string jarg2);

  [DllImport("NeVLC", EntryPoint="MediaPlayer_setDataSourceFormPath")]
  public static extern void MediaPlayer_setDataSourceFormPath(HandleRef jarg1, string jarg2);

  /// <summary>
  /// Three strings, copied into temporary buffers for the call like every string argument here.
  /// </summary>
  [DllImport("NeVLC", EntryPoint="MediaPlayer_setCookie")]
  public static extern void MediaPlayer_setCookie(HandleRef jarg1, string jarg2, string jarg3, string jarg4);

  [DllImport("NeVLC", EntryPoint="MediaPlayer_setVideoSubtitleLoadMethod")]
  public static extern void MediaPlayer_setVideoSubtitleLoadMethod(HandleRef jarg1, int jarg2, string jarg3);

  [DllImport("NeVLC", EntryPoint="MediaPlayer_prepare")]
  public static extern void MediaPlayer_prepare(HandleRef jarg1);

  [DllImport("NeVLC", EntryPoint="MediaPlayer_reset")]
  public static extern void MediaPlayer_reset(HandleRef jarg1);

  /// <summary>
  /// Two play overloads: one with no argument and one taking a 64-bit value.
  /// </summary>
  [DllImport("NeVLC", EntryPoint="MediaPlayer_play__SWIG_0")]
  public static extern void MediaPlayer_play__SWIG_0(HandleRef jarg1);

  [DllImport("NeVLC", EntryPoint="MediaPlayer_play__SWIG_1")]
  public static extern void MediaPlayer_play__SWIG_1(HandleRef jarg1, long jarg2);

  [DllImport("NeVLC", EntryPoint="MediaPlayer_stop")]
  public static extern void MediaPlayer_stop(HandleRef jarg1);

  [DllImport("NeVLC", EntryPoint="MediaPlayer_pause")]
  public static extern void MediaPlayer_pause(HandleRef jarg1);

  [DllImport("NeVLC", EntryPoint="MediaPlayer_isPlaying")]
  public static extern bool MediaPlayer_isPlaying(HandleRef jarg1);

  [DllImport("NeVLC", EntryPoint="MediaPlayer_isSeekable")]
  public static extern bool MediaPlayer_isSeekable(HandleRef jarg1);

  [DllImport("NeVLC", EntryPoint="MediaPlayer_isSeeking")]
  public static extern bool MediaPlayer_isSeeking(HandleRef jarg1);

  [DllImport("NeVLC", EntryPoint="MediaPlayer_seekTo")]
  public static extern void MediaPlayer_seekTo(HandleRef jarg1, long jarg2);

  /// <summary>
  /// A segment is passed as a handle to an existing native object, which stays alive only for the
  /// call.
  /// </summary>
  [DllImport("NeVLC", EntryPoint="MediaPlayer_seekSegment")]
  public static extern void MediaPlayer_seekSegment(HandleRef jarg1, HandleRef jarg2);

  [DllImport("NeVLC", EntryPoint="MediaPlayer_step")]
  public static extern void MediaPlayer_step(HandleRef jarg1, long jarg2);

  [DllImport("NeVLC", EntryPoint="MediaPlayer_getDuration")]
  public static extern long MediaPlayer_getDuration(HandleRef jarg1);

  [DllImport("NeVLC", EntryPoint="MediaPlayer_getPosition")]
  public static extern long MediaPlayer_getPosition(HandleRef jarg1);

  [DllImport("NeVLC", EntryPoint="MediaPlayer_setVolume")]
  public static extern void MediaPlayer_setVolume(HandleRef jarg1, float jarg2);

  [DllImport("NeVLC", EntryPoint="MediaPlayer_getVolume")]
  public static extern float MediaPlayer_getVolume(HandleRef jarg1);

  [DllImport("NeVLC", EntryPoint="MediaPlayer_setBalance")]
  public static extern void MediaPlayer_setBalance(HandleRef jarg1, float jarg2);

  [DllImport("NeVLC", EntryPoint="MediaPlayer_getBalance")]
  public static extern float MediaPlayer_getBalance(HandleRef jarg1);

  [DllImport("NeVLC", EntryPoint="MediaPlayer_setAudioLatency")]
  public static extern void MediaPlayer_setAudioLatency(HandleRef jarg1, long jarg2);

  [DllImport("NeVLC", EntryPoint="MediaPlayer_getAudioLatency")]
  public static extern long MediaPlayer_getAudioLatency(HandleRef jarg1);

  [DllImport("NeVLC", EntryPoint="MediaPlayer_setLooping")]
  public static extern void MediaPlayer_setLooping(HandleRef jarg1, bool jarg2);

  [DllImport("NeVLC", EntryPoint="MediaPlayer_isLooping")]
  public static extern bool MediaPlayer_isLooping(HandleRef jarg1);

  [DllImport("NeVLC", EntryPoint="MediaPlayer_setRate")]
  public static extern void MediaPlayer_setRate(HandleRef jarg1, float jarg2);

  [DllImport("NeVLC", EntryPoint="MediaPlayer_getRate")]
  public static extern float MediaPlayer_getRate(HandleRef jarg1);

  [DllImport("NeVLC", EntryPoint="MediaPlayer_getState")]
  public static extern int MediaPlayer_getState(HandleRef jarg1);

  [DllImport("NeVLC", EntryPoint="MediaPlayer_setVideoTrackEnabled")]
  public static extern void MediaPlayer_setVideoTrackEnabled(HandleRef jarg1, bool jarg2);

  /// <summary>
  /// Returns an int, not a bool, so the result keeps the native integer value instead of being
  /// reduced to true or false.
  /// </summary>
  [DllImport("NeVLC", EntryPoint="MediaPlayer_hasVout")]
  public static extern int MediaPlayer_hasVout(HandleRef jarg1);

  [DllImport("NeVLC", EntryPoint="MediaPlayer_setAspectRatio")]
  public static extern void MediaPlayer_setAspectRatio(HandleRef jarg1, string jarg2);

  [DllImport("NeVLC", EntryPoint="MediaPlayer_getAspectRatio")]
  public static extern string MediaPlayer_getAspectRatio(HandleRef jarg1);

  [DllImport("NeVLC", EntryPoint="MediaPlayer_setVideoScale")]
  public static extern void MediaPlayer_setVideoScale(HandleRef jarg1, float jarg2);

  [DllImport("NeVLC", EntryPoint="MediaPlayer_getVideoScale")]
  public static extern float MediaPlayer_getVideoScale(HandleRef jarg1);

  /// <summary>
  /// Two metadata getters return raw pointers, one plain and one whose name marks a forced update.
  /// Whether the result is owned is decided by how the wrapper constructs it.
  /// </summary>
  [DllImport("NeVLC", EntryPoint="MediaPlayer_getMetaData")]
  public static extern IntPtr MediaPlayer_getMetaData(HandleRef jarg1);

  [DllImport("NeVLC", EntryPoint="MediaPlayer_getMetaDataForceUpdate")]
  public static extern IntPtr MediaPlayer_getMetaDataForceUpdate(HandleRef jarg1);

  /// <summary>
  /// The same lifetime rule as the event listener applies: the HandleRef guards the equalizer
  /// wrapper only during this call. The Spatializer and VideoAdjust setters below work the same
  /// way.
  /// </summary>
  [DllImport("NeVLC", EntryPoint="MediaPlayer_setEqualizer")]
  public static extern void MediaPlayer_setEqualizer(HandleRef jarg1, HandleRef jarg2);

  [DllImport("NeVLC", EntryPoint="MediaPlayer_setSpatializer")]
  public static extern void MediaPlayer_setSpatializer(HandleRef jarg1, HandleRef jarg2);

  [DllImport("NeVLC", EntryPoint="MediaPlayer_setVideoAdjust")]
  public static extern void MediaPlayer_setVideoAdjust(HandleRef jarg1, HandleRef jarg2);

  [DllImport("NeVLC", EntryPoint="MediaPlayer_getCurrentVideoSubtitleId")]
  public static extern int MediaPlayer_getCurrentVideoSubtitleId(HandleRef jarg1);

  [DllImport("NeVLC", EntryPoint="MediaPlayer_setCurrentVideoSubtitleId")]
  public static extern void MediaPlayer_setCurrentVideoSubtitleId(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Returns a raw pointer to a subtitle list. The wrapper's construction of it sets the ownership,
  /// exactly as for the segment lists below.
  /// </summary>
  [DllImport("NeVLC", EntryPoint="MediaPlayer_getVideoSubtitles")]
  public static extern IntPtr MediaPlayer_getVideoSubtitles(HandleRef jarg1);

  [DllImport("NeVLC", EntryPoint="MediaPlayer_addVideoSubtitleFormUrl")]
  public static extern void MediaPlayer_addVideoSubtitleFormUrl(HandleRef jarg1, string jarg2, bool jarg3);

  [DllImport("NeVLC", EntryPoint="MediaPlayer_setVideoSubtitleDelay")]
  public static extern void MediaPlayer_setVideoSubtitleDelay(HandleRef jarg1, long jarg2);

  [DllImport("NeVLC", EntryPoint="MediaPlayer_getVideoSubtitleDelay")]
  public static extern long MediaPlayer_getVideoSubtitleDelay(HandleRef jarg1);

  [DllImport("NeVLC", EntryPoint="MediaPlayer_getCurrentVideoSegmentInfo")]
  public static extern IntPtr MediaPlayer_getCurrentVideoSegmentInfo(HandleRef jarg1);

  [DllImport("NeVLC", EntryPoint="MediaPlayer_getCurrentAudioSegmentInfo")]
  public static extern IntPtr MediaPlayer_getCurrentAudioSegmentInfo(HandleRef jarg1);

  [DllImport("NeVLC", EntryPoint="MediaPlayer_getSeekableVideoSegmentList")]
  public static extern IntPtr MediaPlayer_getSeekableVideoSegmentList(HandleRef jarg1);

  [DllImport("NeVLC", EntryPoint="MediaPlayer_getSeekableAudioSegmentList")]
  public static extern IntPtr MediaPlayer_getSeekableAudioSegmentList(HandleRef jarg1);

  /// <summary>
  /// The window handle is an IntPtr, not a HandleRef, so nothing here ties the lifetime of the
  /// window to the call.
  /// </summary>
  [DllImport("NeVLC", EntryPoint="MediaPlayer_setWindow")]
  public static extern void MediaPlayer_setWindow(HandleRef jarg1, IntPtr jarg2);

  /// <summary>
  /// A retriever, like a player, is created from a library handle.
  /// </summary>
  [DllImport("NeVLC", EntryPoint="new_MediaRetriever")]
  public static extern IntPtr new_MediaRetriever(HandleRef jarg1);

  [DllImport("NeVLC", EntryPoint="delete_MediaRetriever")]
  public static extern void delete_MediaRetriever(HandleRef jarg1);

  [DllImport("NeVLC", EntryPoint="MediaRetriever_setDataSourceFormUrl")]
  public static extern void MediaRetriever_setDataSourceFormUrl(HandleRef jarg1, string jarg2);

  [DllImport("NeVLC", EntryPoint="MediaRetriever_setDataSourceFormPath")]
  public static extern void MediaRetriever_setDataSourceFormPath(HandleRef jarg1, string jarg2);

  [DllImport("NeVLC", EntryPoint="MediaRetriever_parse")]
  public static extern void MediaRetriever_parse(HandleRef jarg1);

  [DllImport("NeVLC", EntryPoint="MediaRetriever_getDuration")]
  public static extern long MediaRetriever_getDuration(HandleRef jarg1);

  /// <summary>
  /// Takes two ints and a float and returns a raw pointer; the wrapper decides ownership when it
  /// wraps the result.
  /// </summary>
  [DllImport("NeVLC", EntryPoint="MediaRetriever_createThumbnail")]
  public static extern IntPtr MediaRetriever_createThumbnail(HandleRef jarg1, int jarg2, int jarg3, float jarg4);

  [DllImport("NeVLC", EntryPoint="MediaRetriever_getMetaData")]
  public static extern IntPtr MediaRetriever_getMetaData(HandleRef jarg1);

  /// <summary>
  /// Returns a new native listener. MediaDiscovererListener's constructor takes ownership of it
  /// before connecting the delegates, because director_connect needs this pointer.
  /// </summary>
  [DllImport("NeVLC", EntryPoint="new_MediaDiscovererListener")]
  public static extern IntPtr new_MediaDiscovererListener();

  [DllImport("NeVLC", EntryPoint="delete_MediaDiscovererListener")]
  public static extern void delete_MediaDiscovererListener(HandleRef jarg1);

  [DllImport("NeVLC", EntryPoint="MediaDiscovererListener_onAddService")]
  public static extern void MediaDiscovererListener_onAddService(HandleRef jarg1, HandleRef jarg2);

  [DllImport("NeVLC", EntryPoint="MediaDiscovererListener_onAddServiceSwigExplicitMediaDiscovererListener")]
  public static extern void MediaDiscovererListener_onAddServiceSwigExplicitMediaDiscovererListener(HandleRef jarg1, HandleRef jarg2);

  [DllImport("NeVLC", EntryPoint="MediaDiscovererListener_onRemoveService")]
  public static extern void MediaDiscovererListener_onRemoveService(HandleRef jarg1, string jarg2);

  [DllImport("NeVLC", EntryPoint="MediaDiscovererListener_onRemoveServiceSwigExplicitMediaDiscovererListener")]
  public static extern void MediaDiscovererListener_onRemoveServiceSwigExplicitMediaDiscovererListener(HandleRef jarg1, string jarg2);

  [DllImport("NeVLC", EntryPoint="MediaDiscovererListener_onUpdateFileList")]
  public static extern void MediaDiscovererListener_onUpdateFileList(HandleRef jarg1, HandleRef jarg2, string jarg3);

  [DllImport("NeVLC", EntryPoint="MediaDiscovererListener_onUpdateFileListSwigExplicitMediaDiscovererListener")]
  public static extern void MediaDiscovererListener_onUpdateFileListSwigExplicitMediaDiscovererListener(HandleRef jarg1, HandleRef jarg2, string jarg3);

  /// <summary>
  /// Three delegates, one for each discoverer callback, in the same order as the three fields of
  /// the listener wrapper; a null delegate leaves that callback unconnected.
  /// </summary>
  [DllImport("NeVLC", EntryPoint="MediaDiscovererListener_director_connect")]
  public static extern void MediaDiscovererListener_director_connect(HandleRef jarg1, MediaDiscovererListener.SwigDelegateMediaDiscovererListener_0 delegate0, MediaDiscovererListener.SwigDelegateMediaDiscovererListener_1 delegate1, MediaDiscovererListener.SwigDelegateMediaDiscovererListener_2 delegate2);

  /// <summary>
  /// A discoverer is created from a library handle, like the player and the retriever.
  /// </summary>
  [DllImport("NeVLC", EntryPoint="new_MediaDiscoverer")]
  public static extern IntPtr new_MediaDiscoverer(HandleRef jarg1);

  [DllImport("NeVLC", EntryPoint="delete_MediaDiscoverer")]
  public static extern void delete_MediaDiscoverer(HandleRef jarg1);

  /// <summary>
  /// The discoverer receives the listener as a handle. If it keeps that pointer, the managed
  /// listener must stay referenced for as long as callbacks can arrive, because the HandleRef
  /// protects it only during this call.
  /// </summary>
  [DllImport("NeVLC", EntryPoint="MediaDiscoverer_setDiscovererListener")]
  public static extern void MediaDiscoverer_setDiscovererListener(HandleRef jarg1, HandleRef jarg2);

  [DllImport("NeVLC", EntryPoint="MediaDiscoverer_start")]
  public static extern void MediaDiscoverer_start(HandleRef jarg1);

  [DllImport("NeVLC", EntryPoint="MediaDiscoverer_stop")]
  public static extern void MediaDiscoverer_stop(HandleRef jarg1);

  [DllImport("NeVLC", EntryPoint="MediaDiscoverer_isRunning")]
  public static extern bool MediaDiscoverer_isRunning(HandleRef jarg1);

  [DllImport("NeVLC", EntryPoint="MediaDiscoverer_searchFileAsync")]
  public static extern void MediaDiscoverer_searchFileAsync(HandleRef jarg1, string jarg2);

  [DllImport("NeVLC", EntryPoint="MediaDiscoverer_getServiceItemList")]
  public static extern IntPtr MediaDiscoverer_getServiceItemList(HandleRef jarg1);

  /// <summary>
  /// Takes a string and returns a raw pointer to a file list; the wrapper sets ownership when it
  /// wraps the result.
  /// </summary>
  [DllImport("NeVLC", EntryPoint="MediaDiscoverer_getFileItemList")]
  public static extern IntPtr MediaDiscoverer_getFileItemList(HandleRef jarg1, string jarg2);
}

}
