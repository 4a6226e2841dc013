/*
 * NeVLC stand-in: NOT the real NeVLC media engine. The shared helpers and the plain value objects
 * (metadata, options, library, effects, lists, listener directors) of the stand-in.
 */
#include "nevlc.h"

#include <algorithm>
#include <cctype>
#include <cmath>
#include <strings.h>
#include <unistd.h>

using namespace nevlc;

// ---- Errors ----

namespace {
void (*applicationCallback)(const char*) = nullptr;
void (*outOfRangeCallback)(const char*, const char*) = nullptr;

void nullSelf(const char* type) { raiseApplicationError(std::string("null ") + type + " object"); }
}  // namespace

NEVLC_EXPORT void SWIGRegisterExceptionCallbacks_NeVLC(void (*application)(const char*),
                                                      void (*argumentOutOfRange)(const char*, const char*)) {
  applicationCallback = application;
  outOfRangeCallback = argumentOutOfRange;
}

namespace nevlc {

void raiseApplicationError(const std::string& message) {
  if (applicationCallback) applicationCallback(message.c_str());
}

void raiseOutOfRange(const std::string& message, const char* paramName) {
  if (outOfRangeCallback) outOfRangeCallback(message.c_str(), paramName ? paramName : "");
}

// ---- Strings and file URLs ----

char* copyString(const std::string& s) {
  char* p = static_cast<char*>(malloc(s.size() + 1));
  if (p) memcpy(p, s.c_str(), s.size() + 1);
  return p;
}

static int hexValue(char c) {
  if (c >= '0' && c <= '9') return c - '0';
  if (c >= 'a' && c <= 'f') return c - 'a' + 10;
  if (c >= 'A' && c <= 'F') return c - 'A' + 10;
  return -1;
}

std::string percentDecode(const std::string& s) {
  std::string out;
  for (size_t i = 0; i < s.size(); ++i) {
    int hi, lo;
    if (s[i] == '%' && i + 2 < s.size() && (hi = hexValue(s[i + 1])) >= 0 && (lo = hexValue(s[i + 2])) >= 0) {
      out += static_cast<char>(hi * 16 + lo);
      i += 2;
    } else {
      out += s[i];
    }
  }
  return out;
}

bool fileUrlToPath(const std::string& url, std::string& path) {
  if (url.size() < 5 || strncasecmp(url.c_str(), "file:", 5) != 0) return false;
  std::string rest = url.substr(5);
  if (rest.compare(0, 2, "//") == 0) {  // an authority: empty or localhost only
    size_t slash = rest.find('/', 2);
    if (slash == std::string::npos) return false;
    std::string host = rest.substr(2, slash - 2);
    if (!host.empty() && strcasecmp(host.c_str(), "localhost") != 0) return false;
    rest = rest.substr(slash);
  }
  if (rest.empty() || rest[0] != '/') return false;
  path = percentDecode(rest);
  return true;
}

std::string pathToFileUrl(const std::string& path) {
  std::string abs = path;
  if (abs.empty() || abs[0] != '/') {
    char buf[4096];
    std::string cwd = getcwd(buf, sizeof buf) ? buf : "/";
    if (abs.compare(0, 2, "./") == 0) abs = abs.substr(2);
    abs = cwd + (cwd.back() == '/' ? "" : "/") + abs;
  }
  static const char* hex = "0123456789ABCDEF";
  std::string url = "file://";
  for (unsigned char c : abs) {
    if (isalnum(c) || c == '-' || c == '.' || c == '_' || c == '~' || c == '/') {
      url += static_cast<char>(c);
    } else {
      url += '%';
      url += hex[c >> 4];
      url += hex[c & 15];
    }
  }
  return url;
}

// ---- Directors ----

std::mutex& directorMutex() {
  static std::mutex m;
  return m;
}

Director::~Director() {
  std::lock_guard<std::mutex> lock(directorMutex());
  for (Director** slot : holders) *slot = nullptr;
  holders.clear();
}

void attachDirector(Director** slot, Director* d) {
  std::lock_guard<std::mutex> lock(directorMutex());
  if (*slot) (*slot)->holders.erase(slot);
  *slot = d;
  if (d) d->holders.insert(slot);
}

// A slot only ever holds its owner's kind of listener. static_cast, not dynamic_cast: it reads no
// vtable pointer, which a listener's destructor rewrites before it takes the lock.
PlayerCallbacks playerCallbacks(Director* const* slot) {
  std::lock_guard<std::mutex> lock(directorMutex());
  auto* l = static_cast<MediaPlayerEventListener*>(*slot);
  return l ? l->cb : PlayerCallbacks();
}

DiscovererCallbacks discovererCallbacks(Director* const* slot) {
  std::lock_guard<std::mutex> lock(directorMutex());
  auto* l = static_cast<MediaDiscovererListener*>(*slot);
  return l ? l->cb : DiscovererCallbacks();
}

// ---- Library, metadata ----

Library* defaultLibrary() {
  static Library library;
  return &library;
}

bool MediaMetaData::operator==(const MediaMetaData& o) const {
  return durationMilliSeconds == o.durationMilliSeconds && artist == o.artist && albumArtist == o.albumArtist &&
         album == o.album && year == o.year && trackNumber == o.trackNumber && genre == o.genre &&
         title == o.title && composer == o.composer && inputChannels == o.inputChannels &&
         inputSamplingrate == o.inputSamplingrate && inputBitCount == o.inputBitCount &&
         audioBitrate == o.audioBitrate && videoBitrate == o.videoBitrate && videoWidth == o.videoWidth &&
         videoHeight == o.videoHeight && audioCodec == o.audioCodec && videoCodec == o.videoCodec &&
         videoFrameRateNum == o.videoFrameRateNum && videoFrameRateDen == o.videoFrameRateDen &&
         videoOrientation == o.videoOrientation && liveStreaming == o.liveStreaming;
}

}  // namespace nevlc

// Conversions for the accessor macros: a value as is, bool <-> int, string <-> malloc'd char*.
template <class T> static T same(T v) { return v; }
static int boolOut(bool v) { return v ? 1 : 0; }
static bool boolIn(int v) { return v != 0; }

#define GETTER(Type, Name, RetT, expr)                 \
  NEVLC_EXPORT RetT Type##_##Name(Type* o) {           \
    if (!o) { nullSelf(#Type); return static_cast<RetT>(0); } \
    return expr;                                       \
  }
#define SETTER(Type, Name, ArgT, stmt)                 \
  NEVLC_EXPORT void Type##_##Name(Type* o, ArgT v) {   \
    if (!o) { nullSelf(#Type); return; }               \
    stmt;                                              \
  }
// A stored field with a getter and a setter.
#define FIELD(Type, get, set, field, RetT, out, in) \
  GETTER(Type, get, RetT, out(o->field))            \
  SETTER(Type, set, RetT, o->field = in(v))
#define INT_FIELD(Type, get, set, field) FIELD(Type, get, set, field, int, same, same)
#define FLOAT_FIELD(Type, get, set, field) FIELD(Type, get, set, field, float, same, same)
#define BOOL_FIELD(Type, get, set, field) FIELD(Type, get, set, field, int, boolOut, boolIn)
#define STRING_GETTER(Type, get, field) GETTER(Type, get, char*, copyString(o->field))
#define STRING_FIELD(Type, get, set, field) \
  STRING_GETTER(Type, get, field)           \
  SETTER(Type, set, const char*, o->field = str(v))
#define NEW_DELETE(Type) \
  NEVLC_EXPORT Type* new_##Type() { return new Type(); } \
  NEVLC_EXPORT void delete_##Type(Type* o) { delete o; }

// ---- MediaMetaData ----

NEW_DELETE(MediaMetaData)
FIELD(MediaMetaData, getDurationMilliSeconds, setDurationMilliSeconds, durationMilliSeconds, int64_t, same, same)
STRING_FIELD(MediaMetaData, getArtist, setArtist, artist)
STRING_FIELD(MediaMetaData, getAlbumArtist, setAlbumArtist, albumArtist)
STRING_FIELD(MediaMetaData, getAlbum, setAlbum, album)
STRING_FIELD(MediaMetaData, getYear, setYear, year)
STRING_FIELD(MediaMetaData, getTrackNumber, setTrackNumber, trackNumber)
STRING_FIELD(MediaMetaData, getGenre, setGenre, genre)
STRING_FIELD(MediaMetaData, getTitle, setTitle, title)
STRING_FIELD(MediaMetaData, getComposer, setComposer, composer)
INT_FIELD(MediaMetaData, getInputChannels, setInputChannels, inputChannels)
INT_FIELD(MediaMetaData, getInputSamplingrate, setInputSamplingrate, inputSamplingrate)
INT_FIELD(MediaMetaData, getInputBitCount, setInputBitCount, inputBitCount)
INT_FIELD(MediaMetaData, getAudioBitrate, setAudioBitrate, audioBitrate)
INT_FIELD(MediaMetaData, getVideoBitrate, setVideoBitrate, videoBitrate)
INT_FIELD(MediaMetaData, getVideoWidth, setVideoWidth, videoWidth)
INT_FIELD(MediaMetaData, getVideoHeight, setVideoHeight, videoHeight)
STRING_FIELD(MediaMetaData, getAudioCodec, setAudioCodec, audioCodec)
STRING_FIELD(MediaMetaData, getVideoCodec, setVideoCodec, videoCodec)
INT_FIELD(MediaMetaData, getVideoFrameRateNum, setVideoFrameRateNum, videoFrameRateNum)
INT_FIELD(MediaMetaData, getVideoFrameRateDen, setVideoFrameRateDen, videoFrameRateDen)
INT_FIELD(MediaMetaData, getVideoOrientation, setVideoOrientation, videoOrientation)
BOOL_FIELD(MediaMetaData, isLiveStreaming, setLiveStreaming, liveStreaming)

NEVLC_EXPORT int MediaMetaData_equals(MediaMetaData* o, MediaMetaData* other) {
  if (!o) { nullSelf("MediaMetaData"); return 0; }
  return other && *o == *other ? 1 : 0;
}

// ---- Options, Library ----

NEW_DELETE(Options)

static std::string optionText(const char* v) { return str(v); }
static std::string optionText(int v) { return std::to_string(v); }
static std::string optionText(float v) { return std::to_string(v); }
#define OPTION(Name, ArgT) SETTER(Options, set##Name, ArgT, o->values[#Name] = optionText(v))
OPTION(NAlsEnabled, int)
OPTION(WasapiOutputEnabled, int)
OPTION(WasapiExclusiveEnabled, int)
OPTION(HardwareDecoding, int)
OPTION(SubtitleRelativeTextSize, int)
OPTION(SubtitleColor, int)
OPTION(SubtitleOpacity, int)
OPTION(SubtitleFontFamily, const char*)
OPTION(SubtitleShadowDistance, float)
OPTION(SubtitleShadowColor, int)
OPTION(SubtitleOffset, int)
OPTION(FileCachingMilliSeconds, int)
OPTION(NetworkCachingMilliSeconds, int)

NEVLC_EXPORT void Options_setCustomOption__SWIG_0(Options* o, const char* key) {
  if (!o) { nullSelf("Options"); return; }
  o->values[str(key)] = "";
}

NEVLC_EXPORT void Options_setCustomOption__SWIG_1(Options* o, const char* key, const char* value) {
  if (!o) { nullSelf("Options"); return; }
  o->values[str(key)] = str(value);
}

NEVLC_EXPORT Library* new_Library(Options* options) {
  Library* library = new Library();
  if (options) library->options = *options;
  return library;
}

NEVLC_EXPORT Library* Library_getDefaultLibrary() { return defaultLibrary(); }

NEVLC_EXPORT void delete_Library(Library* library) {
  if (library != defaultLibrary()) delete library;
}

// ---- Equalizer, Spatializer, VideoAdjust ----

NEW_DELETE(Equalizer)
BOOL_FIELD(Equalizer, isEnabled, setEnabled, enabled)
FLOAT_FIELD(Equalizer, getPreAmp, setPreAmp, preAmp)
FLOAT_FIELD(Equalizer, getBalance, setBalance, balance)
GETTER(Equalizer, getBandCount, int, Equalizer::BAND_COUNT)

static bool badBand(int index) {
  if (index >= 0 && index < Equalizer::BAND_COUNT) return false;
  raiseOutOfRange("band index out of range", "bandIndex");
  return true;
}

NEVLC_EXPORT float Equalizer_getBandFrequency(Equalizer* o, int index) {
  if (!o) { nullSelf("Equalizer"); return 0; }
  return badBand(index) ? 0 : 31.25f * std::ldexp(1.0f, index);
}

NEVLC_EXPORT void Equalizer_setAmpAtIndex(Equalizer* o, float amp, int index) {
  if (!o) { nullSelf("Equalizer"); return; }
  if (!badBand(index)) o->amps[index] = amp;
}

NEVLC_EXPORT float Equalizer_getAmpAtIndex(Equalizer* o, int index) {
  if (!o) { nullSelf("Equalizer"); return 0; }
  return badBand(index) ? 0 : o->amps[index];
}

NEW_DELETE(Spatializer)
BOOL_FIELD(Spatializer, isEnabled, setEnabled, enabled)
FLOAT_FIELD(Spatializer, getRoomSize, setRoomSize, roomSize)
FLOAT_FIELD(Spatializer, getWidth, setWidth, width)
FLOAT_FIELD(Spatializer, getWet, setWet, wet)
FLOAT_FIELD(Spatializer, getDry, setDry, dry)
FLOAT_FIELD(Spatializer, getDamp, setDamp, damp)

NEW_DELETE(VideoAdjust)
BOOL_FIELD(VideoAdjust, isEnabled, setEnabled, enabled)
FLOAT_FIELD(VideoAdjust, getContrast, setContrast, contrast)
FLOAT_FIELD(VideoAdjust, getBrightness, setBrightness, brightness)
INT_FIELD(VideoAdjust, getHue, setHue, hue)
FLOAT_FIELD(VideoAdjust, getSaturation, setSaturation, saturation)
FLOAT_FIELD(VideoAdjust, getGamma, setGamma, gamma)

// ---- ThumbnailData, VLCException ----

NEVLC_EXPORT ThumbnailData* new_ThumbnailData(const void* data, unsigned int size) {
  ThumbnailData* t = new ThumbnailData();
  if (data && size) {
    const uint8_t* bytes = static_cast<const uint8_t*>(data);
    t->data.assign(bytes, bytes + size);
  }
  return t;
}

NEVLC_EXPORT void delete_ThumbnailData(ThumbnailData* t) { delete t; }
GETTER(ThumbnailData, getData, void*, o->data.empty() ? nullptr : static_cast<void*>(o->data.data()))
GETTER(ThumbnailData, getDataSize, unsigned int, static_cast<unsigned int>(o->data.size()))

NEVLC_EXPORT VLCException* new_VLCException(const char* message) { return new VLCException{str(message)}; }
NEVLC_EXPORT void delete_VLCException(VLCException* e) { delete e; }

// ---- Subtitle, SegmentInfo, ServiceItem, FileItem ----

NEVLC_EXPORT void delete_Subtitle(Subtitle* s) { delete s; }
GETTER(Subtitle, getId, int, o->id)
STRING_GETTER(Subtitle, getName, name)

NEVLC_EXPORT void delete_SegmentInfo(SegmentInfo* s) { delete s; }
STRING_GETTER(SegmentInfo, getUrl, url)
GETTER(SegmentInfo, getTimeStamp, int64_t, o->timeStamp)
GETTER(SegmentInfo, getSegmentType, int, o->segmentType)

NEVLC_EXPORT ServiceItem* new_ServiceItem__SWIG_0(int type, const char* url, const char* name) {
  return new ServiceItem{type, str(url), str(name)};
}

NEVLC_EXPORT ServiceItem* new_ServiceItem__SWIG_1(ServiceItem* other) {
  if (!other) { raiseApplicationError("ServiceItem const & is null"); return nullptr; }
  return new ServiceItem(*other);
}

NEVLC_EXPORT void delete_ServiceItem(ServiceItem* s) { delete s; }
INT_FIELD(ServiceItem, getServiceType, setServiceType, serviceType)
STRING_FIELD(ServiceItem, getUrl, setUrl, url)
STRING_FIELD(ServiceItem, getServiceName, setServiceName, serviceName)

NEVLC_EXPORT FileItem* new_FileItem(const char* name, const char* url, const char* parentUrl, int type) {
  return new FileItem{str(name), str(url), str(parentUrl), type};
}

NEVLC_EXPORT void delete_FileItem(FileItem* f) { delete f; }
STRING_FIELD(FileItem, getName, setName, name)
STRING_FIELD(FileItem, getUrl, setUrl, url)
STRING_FIELD(FileItem, getParentUrl, setParentUrl, parentUrl)
INT_FIELD(FileItem, getFileType, setFileType, fileType)

// ---- Lists ----

// Index checks of the list wrappers: each raises the out-of-range error and returns false.
static bool indexOk(size_t size, int index, bool endAllowed = false) {
  if (index >= 0 && (static_cast<size_t>(index) < size || (endAllowed && static_cast<size_t>(index) == size)))
    return true;
  raiseOutOfRange("index out of range", "index");
  return false;
}

static bool rangeOk(size_t size, int index, int count) {
  if (index < 0) { raiseOutOfRange("index out of range", "index"); return false; }
  if (count < 0) { raiseOutOfRange("count out of range", "count"); return false; }
  if (static_cast<size_t>(index) > size) { raiseOutOfRange("invalid range", "index"); return false; }
  if (static_cast<size_t>(index) + count > size) { raiseOutOfRange("invalid range", "count"); return false; }
  return true;
}

template <class List>
static typename List::value_type::element_type* listItem(List* l, int index) {
  if (!l) { nullSelf("list"); return nullptr; }
  return indexOk(l->size(), index) ? (*l)[index].get() : nullptr;
}

#define READ_ONLY_LIST(List)                                                              \
  NEVLC_EXPORT void delete_##List(List* l) { delete l; }                                  \
  GETTER(List, size, unsigned int, static_cast<unsigned int>(o->size()))                  \
  NEVLC_EXPORT void* List##_getitem(List* l, int index) { return listItem(l, index); }

READ_ONLY_LIST(SegmentInfoList)
READ_ONLY_LIST(ServiceList)
READ_ONLY_LIST(FileList)

// SubtitleList: the full list wrapper. A null element or list argument is an application error.
static bool present(const void* p, const char* what) {
  if (!p) raiseApplicationError(std::string(what) + " is null");
  return p != nullptr;
}

static std::shared_ptr<Subtitle> sharedCopy(const Subtitle* s) { return std::make_shared<Subtitle>(*s); }

NEVLC_EXPORT SubtitleList* new_SubtitleList__SWIG_0() { return new SubtitleList(); }

NEVLC_EXPORT SubtitleList* new_SubtitleList__SWIG_1(SubtitleList* other) {
  return present(other, "SubtitleList const &") ? new SubtitleList(*other) : nullptr;
}

NEVLC_EXPORT SubtitleList* new_SubtitleList__SWIG_2(int capacity) {
  if (capacity < 0) { raiseOutOfRange("capacity out of range", "capacity"); return nullptr; }
  try {
    SubtitleList* l = new SubtitleList();
    l->reserve(capacity);
    return l;
  } catch (const std::exception& e) {
    raiseApplicationError(e.what());
    return nullptr;
  }
}

NEVLC_EXPORT void delete_SubtitleList(SubtitleList* l) { delete l; }
GETTER(SubtitleList, size, unsigned int, static_cast<unsigned int>(o->size()))
GETTER(SubtitleList, capacity, unsigned int, static_cast<unsigned int>(o->capacity()))

NEVLC_EXPORT void SubtitleList_reserve(SubtitleList* l, unsigned int n) {
  if (!l) { nullSelf("SubtitleList"); return; }
  try {
    l->reserve(n);
  } catch (const std::exception& e) {
    raiseApplicationError(e.what());
  }
}

NEVLC_EXPORT Subtitle* SubtitleList_getitemcopy(SubtitleList* l, int index) {
  Subtitle* s = listItem(l, index);
  return s ? new Subtitle(*s) : nullptr;
}

NEVLC_EXPORT Subtitle* SubtitleList_getitem(SubtitleList* l, int index) { return listItem(l, index); }

NEVLC_EXPORT void SubtitleList_setitem(SubtitleList* l, int index, Subtitle* value) {
  if (!present(l, "SubtitleList") || !present(value, "Subtitle const &")) return;
  if (indexOk(l->size(), index)) (*l)[index] = sharedCopy(value);
}

NEVLC_EXPORT void SubtitleList_AddRange(SubtitleList* l, SubtitleList* values) {
  if (!present(l, "SubtitleList") || !present(values, "SubtitleList const &")) return;
  SubtitleList copy = *values;  // values may be l itself
  l->insert(l->end(), copy.begin(), copy.end());
}

NEVLC_EXPORT SubtitleList* SubtitleList_GetRange(SubtitleList* l, int index, int count) {
  if (!present(l, "SubtitleList") || !rangeOk(l->size(), index, count)) return nullptr;
  return new SubtitleList(l->begin() + index, l->begin() + index + count);
}

NEVLC_EXPORT void SubtitleList_Insert(SubtitleList* l, int index, Subtitle* value) {
  if (!present(l, "SubtitleList") || !present(value, "Subtitle const &")) return;
  if (indexOk(l->size(), index, true)) l->insert(l->begin() + index, sharedCopy(value));
}

NEVLC_EXPORT void SubtitleList_InsertRange(SubtitleList* l, int index, SubtitleList* values) {
  if (!present(l, "SubtitleList") || !present(values, "SubtitleList const &")) return;
  if (!indexOk(l->size(), index, true)) return;
  SubtitleList copy = *values;
  l->insert(l->begin() + index, copy.begin(), copy.end());
}

NEVLC_EXPORT void SubtitleList_RemoveAt(SubtitleList* l, int index) {
  if (present(l, "SubtitleList") && indexOk(l->size(), index)) l->erase(l->begin() + index);
}

NEVLC_EXPORT void SubtitleList_RemoveRange(SubtitleList* l, int index, int count) {
  if (present(l, "SubtitleList") && rangeOk(l->size(), index, count))
    l->erase(l->begin() + index, l->begin() + index + count);
}

NEVLC_EXPORT SubtitleList* SubtitleList_Repeat(Subtitle* value, int count) {
  if (!present(value, "Subtitle const &")) return nullptr;
  if (count < 0) { raiseOutOfRange("count out of range", "count"); return nullptr; }
  try {
    SubtitleList* l = new SubtitleList();
    l->reserve(count);
    for (int i = 0; i < count; ++i) l->push_back(sharedCopy(value));
    return l;
  } catch (const std::exception& e) {
    raiseApplicationError(e.what());
    return nullptr;
  }
}

NEVLC_EXPORT void SubtitleList_Reverse__SWIG_0(SubtitleList* l) {
  if (present(l, "SubtitleList")) std::reverse(l->begin(), l->end());
}

NEVLC_EXPORT void SubtitleList_Reverse__SWIG_1(SubtitleList* l, int index, int count) {
  if (present(l, "SubtitleList") && rangeOk(l->size(), index, count))
    std::reverse(l->begin() + index, l->begin() + index + count);
}

NEVLC_EXPORT void SubtitleList_SetRange(SubtitleList* l, int index, SubtitleList* values) {
  if (!present(l, "SubtitleList") || !present(values, "SubtitleList const &")) return;
  if (index < 0) { raiseOutOfRange("index out of range", "index"); return; }
  if (static_cast<size_t>(index) + values->size() > l->size()) { raiseOutOfRange("invalid range", "index"); return; }
  SubtitleList copy = *values;
  std::copy(copy.begin(), copy.end(), l->begin() + index);
}

NEVLC_EXPORT void SubtitleList_Clear(SubtitleList* l) {
  if (present(l, "SubtitleList")) l->clear();
}

NEVLC_EXPORT void SubtitleList_Add(SubtitleList* l, Subtitle* value) {
  if (present(l, "SubtitleList") && present(value, "Subtitle const &")) l->push_back(sharedCopy(value));
}

// ---- Listener directors ----
// The on* exports are the native base behaviour, which does nothing; a managed override that calls
// its base reaches them through the SwigExplicit variants.

#define BASE_EVENT(Listener, Name, params)                                  \
  NEVLC_EXPORT void Listener##_##Name params {}                             \
  NEVLC_EXPORT void Listener##_##Name##SwigExplicit##Listener params {}

NEVLC_EXPORT MediaPlayerEventListener* new_MediaPlayerEventListener() { return new MediaPlayerEventListener(); }
NEVLC_EXPORT void delete_MediaPlayerEventListener(MediaPlayerEventListener* l) { delete l; }

NEVLC_EXPORT void MediaPlayerEventListener_director_connect(
    MediaPlayerEventListener* l, decltype(PlayerCallbacks::onChangeState) onChangeState,
    decltype(PlayerCallbacks::onCompletion) onCompletion, decltype(PlayerCallbacks::onSeekComplete) onSeekComplete,
    decltype(PlayerCallbacks::onPrepared) onPrepared, decltype(PlayerCallbacks::onBufferingUpdate) onBufferingUpdate,
    decltype(PlayerCallbacks::onUpdateMetaData) onUpdateMetaData,
    decltype(PlayerCallbacks::onUpdatePosition) onUpdatePosition,
    decltype(PlayerCallbacks::onUpdateTrackList) onUpdateTrackList,
    decltype(PlayerCallbacks::onUpdateSegmentList) onUpdateSegmentList,
    decltype(PlayerCallbacks::onNotEnoughBuffer) onNotEnoughBuffer, decltype(PlayerCallbacks::onRawEvents) onRawEvents,
    decltype(PlayerCallbacks::onOutputFormat) onOutputFormat, decltype(PlayerCallbacks::onRender) onRender) {
  if (!present(l, "MediaPlayerEventListener")) return;
  std::lock_guard<std::mutex> lock(directorMutex());
  l->cb = PlayerCallbacks{onChangeState,    onCompletion,      onSeekComplete,    onPrepared, onBufferingUpdate,
                          onUpdateMetaData, onUpdatePosition,  onUpdateTrackList, onUpdateSegmentList,
                          onNotEnoughBuffer, onRawEvents,      onOutputFormat,    onRender};
}

BASE_EVENT(MediaPlayerEventListener, onChangeState, (MediaPlayerEventListener*, int))
BASE_EVENT(MediaPlayerEventListener, onCompletion, (MediaPlayerEventListener*))
BASE_EVENT(MediaPlayerEventListener, onSeekComplete, (MediaPlayerEventListener*))
BASE_EVENT(MediaPlayerEventListener, onPrepared, (MediaPlayerEventListener*))
BASE_EVENT(MediaPlayerEventListener, onBufferingUpdate, (MediaPlayerEventListener*, int))
BASE_EVENT(MediaPlayerEventListener, onUpdateMetaData, (MediaPlayerEventListener*, MediaMetaData*))
BASE_EVENT(MediaPlayerEventListener, onUpdatePosition, (MediaPlayerEventListener*, int64_t))
BASE_EVENT(MediaPlayerEventListener, onUpdateTrackList, (MediaPlayerEventListener*, int))
BASE_EVENT(MediaPlayerEventListener, onUpdateSegmentList, (MediaPlayerEventListener*, int, int))
BASE_EVENT(MediaPlayerEventListener, onNotEnoughBuffer, (MediaPlayerEventListener*))
BASE_EVENT(MediaPlayerEventListener, onRawEvents, (MediaPlayerEventListener*, int, const char*))
BASE_EVENT(MediaPlayerEventListener, onOutputFormat, (MediaPlayerEventListener*, int, int, int))
BASE_EVENT(MediaPlayerEventListener, onRender, (MediaPlayerEventListener*, void*, int))

NEVLC_EXPORT MediaDiscovererListener* new_MediaDiscovererListener() { return new MediaDiscovererListener(); }
NEVLC_EXPORT void delete_MediaDiscovererListener(MediaDiscovererListener* l) { delete l; }

NEVLC_EXPORT void MediaDiscovererListener_director_connect(MediaDiscovererListener* l,
                                                          decltype(DiscovererCallbacks::onAddService) onAddService,
                                                          decltype(DiscovererCallbacks::onRemoveService) onRemoveService,
                                                          decltype(DiscovererCallbacks::onUpdateFileList) onUpdateFileList) {
  if (!present(l, "MediaDiscovererListener")) return;
  std::lock_guard<std::mutex> lock(directorMutex());
  l->cb = DiscovererCallbacks{onAddService, onRemoveService, onUpdateFileList};
}

BASE_EVENT(MediaDiscovererListener, onAddService, (MediaDiscovererListener*, ServiceItem*))
BASE_EVENT(MediaDiscovererListener, onRemoveService, (MediaDiscovererListener*, const char*))
BASE_EVENT(MediaDiscovererListener, onUpdateFileList, (MediaDiscovererListener*, FileList*, const char*))
