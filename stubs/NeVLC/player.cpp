/*
 * NeVLC stand-in: NOT the real NeVLC media engine. The media player: its states, and one worker
 * thread per player that parses, plays along real time and delivers every listener callback.
 */
#include "media.h"

#include <algorithm>
#include <atomic>
#include <chrono>
#include <condition_variable>
#include <deque>
#include <functional>
#include <thread>

using namespace nevlc;

namespace {

enum State { Idle = 1, Initialized, Prepared, Started, Paused, Stopped, Completed, Preparing, End, Error };
typedef std::chrono::steady_clock Clock;
const int64_t SEGMENT_MS = 120000;

struct Shared;
// Work for the worker, run with no lock held; false when the player has been deleted meanwhile.
typedef std::function<bool(Shared&)> Task;

// The player's state, held by the player and by its worker, so that the worker can still look at
// it after the player was deleted from inside a callback.
struct Shared {
  std::mutex m;
  std::condition_variable cv;
  std::atomic<bool> finished{false};
  Director* slot = nullptr;
  std::deque<Task> tasks;

  int state = Idle;
  std::string url;
  int generation = 0;            // changes whenever the source or its parse is dropped
  std::shared_ptr<Media> media;  // null until parsed
  MediaMetaData meta;
  SegmentInfoList videoSegments, audioSegments, oldSegments;
  SubtitleList subtitles;
  int subtitleId = -1, subtitleLoadMethod = 0;

  double basePos = 0;  // ms; while Started, the position at startTime
  Clock::time_point startTime, nextTick;
  int64_t renderFrame = 0;  // the next audio frame to hand out
  bool formatDue = false;
  int seeks = 0;  // seeks whose onSeekComplete is not delivered yet

  float volume = 1, balance = 0, rate = 1, videoScale = 0;
  int64_t audioLatency = 0, subtitleDelay = 0;
  bool looping = false, videoTrackEnabled = false;
  std::string aspectRatio, cookie, cookieHost, cookiePath;
  void* window = nullptr;
  void *trackListCallback = nullptr, *segmentListCallback = nullptr, *notEnoughBufferCallback = nullptr;
  Equalizer equalizer;
  Spatializer spatializer;
  VideoAdjust videoAdjust;
};

struct Player {
  std::shared_ptr<Shared> s = std::make_shared<Shared>();
  std::thread worker;
};

// --- on the worker, with no lock held ---

// Calls the listener's callbacks through call(cb), unless the player is gone.
template <class F> bool deliver(Shared& s, F call) {
  if (s.finished) return false;
  call(playerCallbacks(&s.slot));
  return !s.finished;
}

bool deliverState(Shared& s, int state) {
  return deliver(s, [&](const PlayerCallbacks& cb) { if (cb.onChangeState) cb.onChangeState(state); });
}

bool deliverRaw(Shared& s, const char* name) {
  return deliver(s, [&](const PlayerCallbacks& cb) { if (cb.onRawEvents) cb.onRawEvents(0, name); });
}

// --- with the lock held ---

int64_t duration(const Shared& s) { return s.media ? s.media->meta.durationMilliSeconds : 0; }

double position(const Shared& s, Clock::time_point now) {
  double pos = s.basePos;
  if (s.state == Started) pos += std::chrono::duration<double, std::milli>(now - s.startTime).count() * s.rate;
  return std::min<double>(std::max(pos, 0.0), duration(s));
}

int64_t frameAt(const Shared& s, double pos) {
  if (!s.media || !s.media->audio) return 0;
  return std::min(s.media->frames, (int64_t)(pos * s.media->sampleRate / 1000));
}

// Sets the position, and the render point with it.
void moveTo(Shared& s, double pos) {
  s.basePos = std::min<double>(std::max(pos, 0.0), duration(s));
  s.startTime = Clock::now();
  s.renderFrame = frameAt(s, s.basePos);
}

void post(Shared& s, Task task) {
  s.tasks.push_back(std::move(task));
  s.cv.notify_one();
}

void setState(Shared& s, int state) {
  s.state = state;
  post(s, [state](Shared& s) { return deliverState(s, state); });
}

void postRaw(Shared& s, const char* name) {
  post(s, [name](Shared& s) { return deliverRaw(s, name); });
}

void seek(Shared& s, double pos) {
  moveTo(s, pos);
  s.seeks++;
  post(s, [](Shared& s) {
    {
      std::lock_guard<std::mutex> lock(s.m);
      s.seeks--;
    }
    return deliver(s, [](const PlayerCallbacks& cb) { if (cb.onSeekComplete) cb.onSeekComplete(); });
  });
}

// Drops the media and its parse; elements handed out stay valid while the player lives.
void clearMedia(Shared& s) {
  for (auto* list : {&s.videoSegments, &s.audioSegments}) {
    s.oldSegments.insert(s.oldSegments.end(), list->begin(), list->end());
    list->clear();
  }
  s.media.reset();
  s.meta = MediaMetaData();
  s.generation++;
  moveTo(s, 0);
}

void buildSegments(Shared& s, int type, SegmentInfoList& list) {
  for (int64_t t = 0; t == 0 || t < duration(s); t += SEGMENT_MS) {
    auto segment = std::make_shared<SegmentInfo>();
    segment->url = s.url + "#t=" + std::to_string(t / 1000);
    segment->timeStamp = t;
    segment->segmentType = type;
    list.push_back(segment);
  }
}

// Opening takes a moment, as with a real engine: the outcome comes no sooner than PREPARE_MS after
// prepare(), so a caller that goes on right after prepare() still finds the player Preparing.
const auto PREPARE_MS = std::chrono::milliseconds(20);

Task prepareTask(int generation, const std::string& url) {
  Clock::time_point readyAt = Clock::now() + PREPARE_MS;
  return [generation, url, readyAt](Shared& s) {
    auto media = std::make_shared<Media>();
    std::string error;
    bool ok = openMedia(url, *media, true, error);
    std::vector<std::pair<int, int>> lists;  // {count, type} of each segment list to announce
    {
      std::unique_lock<std::mutex> lock(s.m);
      s.cv.wait_until(lock, readyAt, [&] { return s.finished || s.generation != generation; });
      if (s.finished || s.generation != generation || s.state != Preparing) return true;  // reset meanwhile
      if (!ok) {
        s.state = Error;
      } else {
        s.media = media;
        s.meta = media->meta;
        if (media->video) buildSegments(s, SegmentTypeVideo, s.videoSegments);
        if (media->audio) buildSegments(s, SegmentTypeAudio, s.audioSegments);
        if (media->video) lists.emplace_back((int)s.videoSegments.size(), SegmentTypeVideo);
        if (media->audio) lists.emplace_back((int)s.audioSegments.size(), SegmentTypeAudio);
        moveTo(s, 0);
        s.state = Prepared;
      }
    }
    if (!ok) return deliverState(s, Error) && deliverRaw(s, "MediaPlayerEncounteredError");
    bool go = deliver(s, [&](const PlayerCallbacks& cb) { if (cb.onUpdateMetaData) cb.onUpdateMetaData(&s.meta); }) &&
              deliver(s, [](const PlayerCallbacks& cb) { if (cb.onUpdateTrackList) cb.onUpdateTrackList(1); }) &&
              deliver(s, [](const PlayerCallbacks& cb) { if (cb.onBufferingUpdate) cb.onBufferingUpdate(100); });
    for (auto& l : lists)
      go = go && deliver(s, [&](const PlayerCallbacks& cb) { if (cb.onUpdateSegmentList) cb.onUpdateSegmentList(l.first, l.second); });
    return go && deliverState(s, Prepared) &&
           deliver(s, [](const PlayerCallbacks& cb) { if (cb.onPrepared) cb.onPrepared(); });
  };
}

// One step of playback (the lock held); the task it returns delivers what happened.
Task playTick(Shared& s) {
  Clock::time_point now = Clock::now();
  s.nextTick = now + std::chrono::milliseconds(20);
  const Media& m = *s.media;
  int64_t end = duration(s);
  double pos = position(s, now);
  bool atEnd = pos >= end, format = m.audio && s.formatDue;
  s.formatDue = false;
  auto samples = std::make_shared<std::vector<float>>();
  int64_t target = atEnd ? m.frames : frameAt(s, pos);
  if (m.audio && target > s.renderFrame) {
    appendSamples(m, s.renderFrame, target, *samples);
    s.renderFrame = target;
  }
  int64_t ms = atEnd ? end : (int64_t)pos;
  bool completed = atEnd && !s.looping;
  if (completed) {
    s.state = Completed;
    s.basePos = end;
  } else if (atEnd) {
    moveTo(s, 0);
  }
  int rate = m.sampleRate, channels = m.channels;
  return [=](Shared& s) {
    if (format && !deliver(s, [&](const PlayerCallbacks& cb) { if (cb.onOutputFormat) cb.onOutputFormat(rate, channels, 32); }))
      return false;
    if (!samples->empty() && !deliver(s, [&](const PlayerCallbacks& cb) { if (cb.onRender) cb.onRender(samples->data(), (int)samples->size()); }))
      return false;
    if (!deliver(s, [&](const PlayerCallbacks& cb) { if (cb.onUpdatePosition) cb.onUpdatePosition(ms); })) return false;
    return !completed || (deliverState(s, Completed) && deliverRaw(s, "MediaPlayerEndReached") &&
                          deliver(s, [](const PlayerCallbacks& cb) { if (cb.onCompletion) cb.onCompletion(); }));
  };
}

void run(std::shared_ptr<Shared> owner) {
  Shared& s = *owner;
  try {
    std::unique_lock<std::mutex> lock(s.m);
    while (!s.finished) {
      Task task;
      if (!s.tasks.empty()) {
        task = std::move(s.tasks.front());
        s.tasks.pop_front();
      } else if (s.state != Started) {
        s.cv.wait(lock);
      } else if (Clock::now() < s.nextTick) {
        s.cv.wait_until(lock, s.nextTick);
      } else {
        task = playTick(s);
      }
      if (task) {
        lock.unlock();
        if (!task(s)) return;
        lock.lock();
      }
    }
  } catch (const std::exception&) {
    // Out of memory while playing: the worker stops; the player can still be deleted.
  }
}

// Runs f on the player's state under its lock. A null player (a disposed wrapper) or an exception
// raises an ApplicationException on the managed side and gives a zero value.
template <class R, class F> R locked(Player* p, F f) {
  if (!p) return raiseApplicationError("MediaPlayer: the player has been deleted"), R();
  try {
    std::lock_guard<std::mutex> lock(p->s->m);
    return f(*p->s);
  } catch (const std::exception& e) {
    raiseApplicationError(e.what());
    return R();
  }
}

void play(Player* p, const int64_t* at) {
  locked<void>(p, [&](Shared& s) {
    bool fromStart = s.state == Stopped || s.state == Completed;
    if (!s.media || !(fromStart || s.state == Prepared || s.state == Paused)) return;
    if (at) moveTo(s, *at);
    else if (fromStart) moveTo(s, 0);
    s.startTime = Clock::now();
    s.nextTick = s.startTime + std::chrono::milliseconds(20);
    s.formatDue = true;
    setState(s, Started);
    if (s.media->video) postRaw(s, "MediaPlayerVout");
  });
}

void addSubtitle(Shared& s, const std::string& url, bool select) {
  if (url.empty()) return;
  std::string name = url.substr(0, url.find_first_of("?#"));
  auto subtitle = std::make_shared<Subtitle>();
  subtitle->id = (int)s.subtitles.size() + 1;
  subtitle->name = percentDecode(name.substr(name.find_last_of('/') + 1));
  s.subtitles.push_back(subtitle);
  if (select) s.subtitleId = subtitle->id;
}

SegmentInfo* currentSegment(Player* p, int type) {
  return locked<SegmentInfo*>(p, [&](Shared& s) {
    const SegmentInfoList& list = type == SegmentTypeVideo ? s.videoSegments : s.audioSegments;
    auto* info = new SegmentInfo();
    info->segmentType = type;
    if (!list.empty()) *info = *list[std::min<size_t>(list.size() - 1, (size_t)(position(s, Clock::now()) / SEGMENT_MS))];
    return info;
  });
}

}  // namespace

// --- exports ---

NEVLC_EXPORT Player* new_MediaPlayer(Library*) {
  try {
    Player* p = new Player();
    p->worker = std::thread(run, p->s);
    return p;
  } catch (const std::exception& e) {
    raiseApplicationError(e.what());
    return nullptr;
  }
}

NEVLC_EXPORT void delete_MediaPlayer(Player* p) {
  if (!p) return;
  Shared& s = *p->s;
  {
    std::lock_guard<std::mutex> lock(s.m);
    s.finished = true;
  }
  s.cv.notify_all();
  releaseSlot(&s.slot);
  // From inside a callback the worker is this thread: it leaves by itself once the callback returns.
  if (p->worker.get_id() == std::this_thread::get_id()) p->worker.detach();
  else p->worker.join();
  delete p;
}

NEVLC_EXPORT void MediaPlayer_setEventListener(Player* p, MediaPlayerEventListener* listener) {
  locked<void>(p, [&](Shared& s) { attachDirector(&s.slot, listener); });
}

NEVLC_EXPORT void MediaPlayer_setUpdateTrackListCallback(Player* p, void* f) {
  locked<void>(p, [&](Shared& s) { s.trackListCallback = f; });
}

NEVLC_EXPORT void MediaPlayer_setUpdateSegmentListCallback(Player* p, void* f) {
  locked<void>(p, [&](Shared& s) { s.segmentListCallback = f; });
}

NEVLC_EXPORT void MediaPlayer_setNotEnoughBufferCallback(Player* p, void* f) {
  locked<void>(p, [&](Shared& s) { s.notEnoughBufferCallback = f; });
}

NEVLC_EXPORT void MediaPlayer_setDataSourceFormUrl(Player* p, const char* url) {
  locked<void>(p, [&](Shared& s) {
    clearMedia(s);
    s.url = str(url);
    s.state = Initialized;
  });
}

NEVLC_EXPORT void MediaPlayer_setDataSourceFormPath(Player* p, const char* path) {
  locked<void>(p, [&](Shared& s) {
    clearMedia(s);
    s.url = pathSource(path);
    s.state = Initialized;
  });
}

NEVLC_EXPORT void MediaPlayer_setCookie(Player* p, const char* cookie, const char* host, const char* path) {
  locked<void>(p, [&](Shared& s) {
    s.cookie = str(cookie);
    s.cookieHost = str(host);
    s.cookiePath = str(path);
  });
}

NEVLC_EXPORT void MediaPlayer_setVideoSubtitleLoadMethod(Player* p, int method, const char* option) {
  locked<void>(p, [&](Shared& s) {
    s.subtitleLoadMethod = method;
    if (method == 1) addSubtitle(s, str(option), true);  // FileLoad
  });
}

NEVLC_EXPORT void MediaPlayer_prepare(Player* p) {
  locked<void>(p, [&](Shared& s) {
    if (s.state == Idle || s.state == Preparing || s.state == Started || s.state == Paused) return;
    clearMedia(s);
    setState(s, Preparing);
    post(s, prepareTask(s.generation, s.url));
  });
}

NEVLC_EXPORT void MediaPlayer_reset(Player* p) {
  locked<void>(p, [&](Shared& s) {
    clearMedia(s);
    s.url.clear();
    setState(s, Idle);
  });
}

NEVLC_EXPORT void MediaPlayer_play__SWIG_0(Player* p) { play(p, nullptr); }

NEVLC_EXPORT void MediaPlayer_play__SWIG_1(Player* p, int64_t positionMs) { play(p, &positionMs); }

NEVLC_EXPORT void MediaPlayer_stop(Player* p) {
  locked<void>(p, [&](Shared& s) {
    if (s.state == Idle || s.state == Initialized || s.state == Preparing) return;
    moveTo(s, 0);
    setState(s, Stopped);
    postRaw(s, "MediaPlayerStopped");
  });
}

NEVLC_EXPORT void MediaPlayer_pause(Player* p) {
  locked<void>(p, [&](Shared& s) {
    if (s.state != Started) return;
    s.basePos = position(s, Clock::now());
    setState(s, Paused);
  });
}

NEVLC_EXPORT int MediaPlayer_isPlaying(Player* p) {
  return locked<int>(p, [](Shared& s) { return s.state == Started; });
}

NEVLC_EXPORT int MediaPlayer_isSeekable(Player* p) {
  return locked<int>(p, [](Shared& s) { return duration(s) > 0; });
}

NEVLC_EXPORT int MediaPlayer_isSeeking(Player* p) {
  return locked<int>(p, [](Shared& s) { return s.seeks > 0; });
}

NEVLC_EXPORT void MediaPlayer_seekTo(Player* p, int64_t positionMs) {
  locked<void>(p, [&](Shared& s) { seek(s, positionMs); });
}

NEVLC_EXPORT void MediaPlayer_seekSegment(Player* p, SegmentInfo* segment) {
  if (p && !segment) return raiseApplicationError("MediaPlayer_seekSegment: the segment is null");
  locked<void>(p, [&](Shared& s) { seek(s, segment->timeStamp); });
}

NEVLC_EXPORT void MediaPlayer_step(Player* p, int64_t positionMs) {
  locked<void>(p, [&](Shared& s) {
    if (s.media) setState(s, Paused);
    seek(s, positionMs);
  });
}

NEVLC_EXPORT int64_t MediaPlayer_getDuration(Player* p) {
  return locked<int64_t>(p, [](Shared& s) { return duration(s); });
}

NEVLC_EXPORT int64_t MediaPlayer_getPosition(Player* p) {
  return locked<int64_t>(p, [](Shared& s) { return (int64_t)position(s, Clock::now()); });
}

NEVLC_EXPORT void MediaPlayer_setVolume(Player* p, float v) { locked<void>(p, [&](Shared& s) { s.volume = v; }); }
NEVLC_EXPORT float MediaPlayer_getVolume(Player* p) { return locked<float>(p, [](Shared& s) { return s.volume; }); }
NEVLC_EXPORT void MediaPlayer_setBalance(Player* p, float v) { locked<void>(p, [&](Shared& s) { s.balance = v; }); }
NEVLC_EXPORT float MediaPlayer_getBalance(Player* p) { return locked<float>(p, [](Shared& s) { return s.balance; }); }
NEVLC_EXPORT void MediaPlayer_setAudioLatency(Player* p, int64_t v) { locked<void>(p, [&](Shared& s) { s.audioLatency = v; }); }
NEVLC_EXPORT int64_t MediaPlayer_getAudioLatency(Player* p) { return locked<int64_t>(p, [](Shared& s) { return s.audioLatency; }); }
NEVLC_EXPORT void MediaPlayer_setLooping(Player* p, int v) { locked<void>(p, [&](Shared& s) { s.looping = v != 0; }); }
NEVLC_EXPORT int MediaPlayer_isLooping(Player* p) { return locked<int>(p, [](Shared& s) { return s.looping; }); }

NEVLC_EXPORT void MediaPlayer_setRate(Player* p, float rate) {
  locked<void>(p, [&](Shared& s) {
    if (s.state == Started) {  // the position goes on from here at the new rate
      s.basePos = position(s, Clock::now());
      s.startTime = Clock::now();
    }
    s.rate = rate;
  });
}

NEVLC_EXPORT float MediaPlayer_getRate(Player* p) { return locked<float>(p, [](Shared& s) { return s.rate; }); }
NEVLC_EXPORT int MediaPlayer_getState(Player* p) { return locked<int>(p, [](Shared& s) { return s.state; }); }

NEVLC_EXPORT void MediaPlayer_setVideoTrackEnabled(Player* p, int v) {
  locked<void>(p, [&](Shared& s) { s.videoTrackEnabled = v != 0; });
}

NEVLC_EXPORT int MediaPlayer_hasVout(Player* p) {
  return locked<int>(p, [](Shared& s) { return s.media && s.media->video && (s.state == Started || s.state == Paused); });
}

NEVLC_EXPORT void MediaPlayer_setAspectRatio(Player* p, const char* v) { locked<void>(p, [&](Shared& s) { s.aspectRatio = str(v); }); }
NEVLC_EXPORT char* MediaPlayer_getAspectRatio(Player* p) { return locked<char*>(p, [](Shared& s) { return copyString(s.aspectRatio); }); }
NEVLC_EXPORT void MediaPlayer_setVideoScale(Player* p, float v) { locked<void>(p, [&](Shared& s) { s.videoScale = v; }); }
NEVLC_EXPORT float MediaPlayer_getVideoScale(Player* p) { return locked<float>(p, [](Shared& s) { return s.videoScale; }); }

NEVLC_EXPORT MediaMetaData* MediaPlayer_getMetaData(Player* p) {
  return locked<MediaMetaData*>(p, [](Shared& s) { return &s.meta; });
}

NEVLC_EXPORT MediaMetaData* MediaPlayer_getMetaDataForceUpdate(Player* p) { return MediaPlayer_getMetaData(p); }

NEVLC_EXPORT void MediaPlayer_setEqualizer(Player* p, Equalizer* e) {
  locked<void>(p, [&](Shared& s) { s.equalizer = e ? *e : Equalizer(); });
}

NEVLC_EXPORT void MediaPlayer_setSpatializer(Player* p, Spatializer* v) {
  locked<void>(p, [&](Shared& s) { s.spatializer = v ? *v : Spatializer(); });
}

NEVLC_EXPORT void MediaPlayer_setVideoAdjust(Player* p, VideoAdjust* v) {
  locked<void>(p, [&](Shared& s) { s.videoAdjust = v ? *v : VideoAdjust(); });
}

NEVLC_EXPORT int MediaPlayer_getCurrentVideoSubtitleId(Player* p) { return locked<int>(p, [](Shared& s) { return s.subtitleId; }); }
NEVLC_EXPORT void MediaPlayer_setCurrentVideoSubtitleId(Player* p, int id) { locked<void>(p, [&](Shared& s) { s.subtitleId = id; }); }

NEVLC_EXPORT SubtitleList* MediaPlayer_getVideoSubtitles(Player* p) {
  return locked<SubtitleList*>(p, [](Shared& s) { return new SubtitleList(s.subtitles); });
}

NEVLC_EXPORT void MediaPlayer_addVideoSubtitleFormUrl(Player* p, const char* url, int selected) {
  locked<void>(p, [&](Shared& s) { addSubtitle(s, str(url), selected != 0); });
}

NEVLC_EXPORT void MediaPlayer_setVideoSubtitleDelay(Player* p, int64_t v) { locked<void>(p, [&](Shared& s) { s.subtitleDelay = v; }); }
NEVLC_EXPORT int64_t MediaPlayer_getVideoSubtitleDelay(Player* p) { return locked<int64_t>(p, [](Shared& s) { return s.subtitleDelay; }); }

NEVLC_EXPORT SegmentInfo* MediaPlayer_getCurrentVideoSegmentInfo(Player* p) { return currentSegment(p, SegmentTypeVideo); }
NEVLC_EXPORT SegmentInfo* MediaPlayer_getCurrentAudioSegmentInfo(Player* p) { return currentSegment(p, SegmentTypeAudio); }

NEVLC_EXPORT SegmentInfoList* MediaPlayer_getSeekableVideoSegmentList(Player* p) {
  return locked<SegmentInfoList*>(p, [](Shared& s) { return new SegmentInfoList(s.videoSegments); });
}

NEVLC_EXPORT SegmentInfoList* MediaPlayer_getSeekableAudioSegmentList(Player* p) {
  return locked<SegmentInfoList*>(p, [](Shared& s) { return new SegmentInfoList(s.audioSegments); });
}

NEVLC_EXPORT void MediaPlayer_setWindow(Player* p, void* window) { locked<void>(p, [&](Shared& s) { s.window = window; }); }
