/*
 * NeVLC stand-in: NOT the real NeVLC media engine. A plain C++ replacement, built by the project's
 * own build into libNeVLC.so, that gives the DalsaRel binding (NeVLCPINVOKE) the exports it calls
 * and computes its results from real WAV and Y4M input. This header holds what its parts share.
 */
#pragma once

#include <cstdint>
#include <cstdlib>
#include <cstring>
#include <map>
#include <memory>
#include <mutex>
#include <set>
#include <string>
#include <vector>

#define NEVLC_EXPORT extern "C" __attribute__((visibility("default")))

namespace nevlc {

// Errors: leave an exception pending on the managed side of the calling thread (objects.cpp).
void raiseApplicationError(const std::string& message);
void raiseOutOfRange(const std::string& message, const char* paramName);

// A returned string is a malloc'd copy that the marshaller frees.
char* copyString(const std::string& s);
// A string argument that may be null.
inline std::string str(const char* s) { return s ? std::string(s) : std::string(); }

// File URLs (objects.cpp). percentDecode turns %XX into bytes; fileUrlToPath takes a "file:" URL
// (file:///a/b or file:/a/b), decodes it and returns false for anything else; pathToFileUrl makes
// "file://" + the absolute path with every byte outside A-Z a-z 0-9 - . _ ~ / as %XX.
std::string percentDecode(const std::string& s);
bool fileUrlToPath(const std::string& url, std::string& path);
std::string pathToFileUrl(const std::string& path);
// A data source set from a path, as the player and the retriever keep it: its file URL, or empty
// for a null or empty path.
inline std::string pathSource(const char* path) { return path && *path ? pathToFileUrl(path) : std::string(); }

struct MediaMetaData {
  int64_t durationMilliSeconds = 0;
  std::string artist, albumArtist, album, year, trackNumber, genre, title, composer;
  int inputChannels = 0, inputSamplingrate = 0, inputBitCount = 0, audioBitrate = 0, videoBitrate = 0;
  int videoWidth = 0, videoHeight = 0;
  std::string audioCodec, videoCodec;
  int videoFrameRateNum = 0, videoFrameRateDen = 0, videoOrientation = 0;
  bool liveStreaming = false;
  bool operator==(const MediaMetaData& o) const;
};

struct Options {
  std::map<std::string, std::string> values;
};

struct Library {
  Options options;
};
Library* defaultLibrary();

struct Equalizer {
  static const int BAND_COUNT = 10;
  bool enabled = false;
  float preAmp = 0, balance = 0;
  float amps[BAND_COUNT] = {};
};

struct Spatializer {
  bool enabled = false;
  float roomSize = 0, width = 0, wet = 0, dry = 0, damp = 0;
};

struct VideoAdjust {
  bool enabled = false;
  float contrast = 0, brightness = 0;
  int hue = 0;
  float saturation = 0, gamma = 0;
};

struct ThumbnailData {
  std::vector<uint8_t> data;
};

struct VLCException {
  std::string message;
};

struct Subtitle {
  int id = 0;
  std::string name;
};

enum SegmentType { SegmentTypeUnknown = 0, SegmentTypeVideo = 1, SegmentTypeAudio = 2 };

struct SegmentInfo {
  std::string url;
  int64_t timeStamp = 0;
  int segmentType = SegmentTypeUnknown;
};

enum ServiceType { ServiceTypeUnknown = 0, ServiceTypeUpnp = 1 };

struct ServiceItem {
  int serviceType = ServiceTypeUnknown;
  std::string url, serviceName;
};

enum FileType { FileTypeUnknown = 0, FileTypeFile = 1, FileTypeDirectory = 2 };

struct FileItem {
  std::string name, url, parentUrl;
  int fileType = FileTypeUnknown;
};

// Lists hold shared elements, so an element handed out (borrowed) by an indexer stays valid while
// its owner (player, discoverer) also holds it, even after the list itself is deleted.
typedef std::vector<std::shared_ptr<Subtitle>> SubtitleList;
typedef std::vector<std::shared_ptr<SegmentInfo>> SegmentInfoList;
typedef std::vector<std::shared_ptr<ServiceItem>> ServiceList;
typedef std::vector<std::shared_ptr<FileItem>> FileList;

// Listener directors. An owner keeps its listener in a slot (Director*); attachDirector fills the
// slot and records it in the listener, and a deleted listener empties every slot that holds it, so
// no later event reaches it. All of this runs under directorMutex().
std::mutex& directorMutex();

struct Director {
  std::set<Director**> holders;
  virtual ~Director();
};

// Puts d (may be null) into slot, detaching whatever was there. Call releaseSlot before the slot's
// owner is freed.
void attachDirector(Director** slot, Director* d);
inline void releaseSlot(Director** slot) { attachDirector(slot, nullptr); }

struct PlayerCallbacks {
  void (*onChangeState)(int state) = nullptr;
  void (*onCompletion)() = nullptr;
  void (*onSeekComplete)() = nullptr;
  void (*onPrepared)() = nullptr;
  void (*onBufferingUpdate)(int percent) = nullptr;
  void (*onUpdateMetaData)(void* metaData) = nullptr;
  void (*onUpdatePosition)(int64_t position) = nullptr;
  void (*onUpdateTrackList)(int trackCount) = nullptr;
  void (*onUpdateSegmentList)(int segmentCount, int segmentType) = nullptr;
  void (*onNotEnoughBuffer)() = nullptr;
  void (*onRawEvents)(int type, const char* eventName) = nullptr;
  void (*onOutputFormat)(int rate, int channels, int format) = nullptr;
  void (*onRender)(void* buffer, int bufferSize) = nullptr;
};

struct MediaPlayerEventListener : Director {
  PlayerCallbacks cb;
};

struct DiscovererCallbacks {
  void (*onAddService)(void* serviceItem) = nullptr;
  void (*onRemoveService)(const char* url) = nullptr;
  void (*onUpdateFileList)(void* fileList, const char* parentUrl) = nullptr;
};

struct MediaDiscovererListener : Director {
  DiscovererCallbacks cb;
};

// A copy of the callbacks of the listener in slot (all null when the slot is empty), taken under
// the lock, so the caller can call them with no lock held.
PlayerCallbacks playerCallbacks(Director* const* slot);
DiscovererCallbacks discovererCallbacks(Director* const* slot);

}  // namespace nevlc
