/*
 * NeVLC stand-in: NOT the real NeVLC media engine. MediaDiscoverer: the "network" is the folder
 * named by NEVLC_UPNP_ROOT, each subfolder of it one media server.
 */
#include "nevlc.h"

#include <algorithm>
#include <chrono>
#include <condition_variable>
#include <deque>
#include <thread>
#include <dirent.h>
#include <sys/stat.h>

using namespace nevlc;

namespace {

const std::chrono::milliseconds kScanInterval(200);

struct Task {
  enum Kind { AddService, RemoveService, UpdateFileList } kind;
  std::shared_ptr<ServiceItem> item;  // AddService
  std::string url;                    // RemoveService: the server; UpdateFileList: the folder
  uint64_t generation;                // service events of an earlier start are dropped
};

// Everything the worker needs. The worker holds it by shared_ptr, so it outlives a discoverer that
// is deleted from inside a callback.
struct DiscovererState {
  std::mutex m;
  std::condition_variable wake;
  std::deque<Task> tasks;
  bool finished = false, running = false;
  uint64_t generation = 0;  // bumped by start and stop
  std::string root;
  std::chrono::steady_clock::time_point nextScan;
  ServiceList services;                        // the servers found since start
  std::vector<std::shared_ptr<void>> handedOut;  // every item ever handed out: borrowed ones stay valid
  Director* listener = nullptr;                // slot, see attachDirector
};

bool isDirectory(const std::string& path) {
  struct stat st;
  return stat(path.c_str(), &st) == 0 && S_ISDIR(st.st_mode);
}

std::string joinPath(const std::string& dir, const std::string& name) {
  return dir + (!dir.empty() && dir.back() == '/' ? "" : "/") + name;
}

// The names in a folder (without "." and ".."), sorted.
std::vector<std::string> folderEntries(const std::string& dir) {
  std::vector<std::string> names;
  if (DIR* d = opendir(dir.c_str())) {
    while (dirent* e = readdir(d)) {
      if (strcmp(e->d_name, ".") != 0 && strcmp(e->d_name, "..") != 0) names.push_back(e->d_name);
    }
    closedir(d);
  }
  std::sort(names.begin(), names.end());
  return names;
}

// The servers under root, sorted by name.
std::vector<std::shared_ptr<ServiceItem>> listServers(const std::string& root) {
  std::vector<std::shared_ptr<ServiceItem>> servers;
  if (root.empty() || !isDirectory(root)) return servers;
  for (const std::string& name : folderEntries(root)) {
    std::string path = joinPath(root, name);
    if (isDirectory(path))
      servers.push_back(std::make_shared<ServiceItem>(ServiceItem{ServiceTypeUpnp, pathToFileUrl(path) + "/", name}));
  }
  return servers;
}

FileList listFiles(const std::string& url) {
  FileList files;
  std::string dir;
  if (!fileUrlToPath(url, dir) || !isDirectory(dir)) return files;
  for (const std::string& name : folderEntries(dir)) {
    std::string path = joinPath(dir, name);
    bool folder = isDirectory(path);
    files.push_back(std::make_shared<FileItem>(
        FileItem{name, pathToFileUrl(path) + (folder ? "/" : ""), url, folder ? FileTypeDirectory : FileTypeFile}));
  }
  return files;
}

// Under s.m: brings the service list in line with a scan, queueing an event for each change.
void applyScan(DiscovererState& s, const std::vector<std::shared_ptr<ServiceItem>>& found) {
  auto has = [](const std::vector<std::shared_ptr<ServiceItem>>& list, const std::string& url) {
    return std::any_of(list.begin(), list.end(), [&](const std::shared_ptr<ServiceItem>& i) { return i->url == url; });
  };
  for (auto it = s.services.begin(); it != s.services.end();) {
    if (has(found, (*it)->url)) {
      ++it;
    } else {
      s.tasks.push_back(Task{Task::RemoveService, nullptr, (*it)->url, s.generation});
      it = s.services.erase(it);
    }
  }
  for (const auto& item : found) {
    if (has(s.services, item->url)) continue;
    s.services.push_back(item);
    s.handedOut.push_back(item);
    s.tasks.push_back(Task{Task::AddService, item, std::string(), s.generation});
  }
  s.wake.notify_all();
}

// Runs one task with no lock held; callbacks are copied from the listener slot just before use.
void runTask(DiscovererState& s, const Task& t) {
  if (t.kind == Task::AddService) {
    DiscovererCallbacks cb = discovererCallbacks(&s.listener);
    if (cb.onAddService) cb.onAddService(t.item.get());
  } else if (t.kind == Task::RemoveService) {
    DiscovererCallbacks cb = discovererCallbacks(&s.listener);
    if (cb.onRemoveService) cb.onRemoveService(t.url.c_str());
  } else {
    FileList files = listFiles(t.url);
    {
      std::lock_guard<std::mutex> lock(s.m);
      s.handedOut.insert(s.handedOut.end(), files.begin(), files.end());
    }
    DiscovererCallbacks cb = discovererCallbacks(&s.listener);
    if (cb.onUpdateFileList) cb.onUpdateFileList(&files, t.url.c_str());
  }
}

void workerMain(std::shared_ptr<DiscovererState> state) {
  DiscovererState& s = *state;
  std::unique_lock<std::mutex> lock(s.m);
  while (!s.finished) {
    if (!s.tasks.empty()) {
      Task t = std::move(s.tasks.front());
      s.tasks.pop_front();
      if (t.kind != Task::UpdateFileList && (t.generation != s.generation || !s.running)) continue;
      lock.unlock();
      runTask(s, t);
      lock.lock();  // the loop condition then checks finished: the discoverer may be gone now
    } else if (s.running && std::chrono::steady_clock::now() >= s.nextScan) {
      uint64_t generation = s.generation;
      std::string root = s.root;
      lock.unlock();
      auto found = listServers(root);
      lock.lock();
      if (s.running && generation == s.generation) applyScan(s, found);
      s.nextScan = std::chrono::steady_clock::now() + kScanInterval;
    } else if (s.running) {
      s.wake.wait_until(lock, s.nextScan);
    } else {
      s.wake.wait(lock);
    }
  }
}

struct MediaDiscoverer {
  std::shared_ptr<DiscovererState> state = std::make_shared<DiscovererState>();
  std::thread worker{workerMain, state};
};

}  // namespace

#define DISCOVERER(d, ret)                                          \
  if (!d) { raiseApplicationError("null MediaDiscoverer object"); return ret; } \
  DiscovererState& s = *d->state;

NEVLC_EXPORT MediaDiscoverer* new_MediaDiscoverer(Library*) { return new MediaDiscoverer(); }

NEVLC_EXPORT void delete_MediaDiscoverer(MediaDiscoverer* d) {
  if (!d) return;
  releaseSlot(&d->state->listener);
  {
    std::lock_guard<std::mutex> lock(d->state->m);
    d->state->finished = true;
    d->state->running = false;
    d->state->tasks.clear();
    d->state->wake.notify_all();
  }
  // From inside a callback the worker is this very thread: it ends by itself once the callback
  // returns and sees finished, holding the state until then.
  if (d->worker.get_id() == std::this_thread::get_id())
    d->worker.detach();
  else
    d->worker.join();
  delete d;
}

NEVLC_EXPORT void MediaDiscoverer_setDiscovererListener(MediaDiscoverer* d, MediaDiscovererListener* listener) {
  DISCOVERER(d, )
  attachDirector(&s.listener, listener);
}

NEVLC_EXPORT void MediaDiscoverer_start(MediaDiscoverer* d) {
  DISCOVERER(d, )
  const char* env = getenv("NEVLC_UPNP_ROOT");
  std::string root = str(env);
  auto found = listServers(root);  // the first scan, done here so the list is ready on return
  std::lock_guard<std::mutex> lock(s.m);
  if (s.running) return;
  s.running = true;
  s.generation++;
  s.root = root;
  s.services.clear();  // the items stay in handedOut
  s.nextScan = std::chrono::steady_clock::now() + kScanInterval;
  applyScan(s, found);
}

NEVLC_EXPORT void MediaDiscoverer_stop(MediaDiscoverer* d) {
  DISCOVERER(d, )
  std::lock_guard<std::mutex> lock(s.m);
  if (!s.running) return;
  s.running = false;
  s.generation++;
  s.wake.notify_all();
}

NEVLC_EXPORT int MediaDiscoverer_isRunning(MediaDiscoverer* d) {
  DISCOVERER(d, 0)
  std::lock_guard<std::mutex> lock(s.m);
  return s.running ? 1 : 0;
}

NEVLC_EXPORT void MediaDiscoverer_searchFileAsync(MediaDiscoverer* d, const char* url) {
  DISCOVERER(d, )
  std::lock_guard<std::mutex> lock(s.m);
  s.tasks.push_back(Task{Task::UpdateFileList, nullptr, str(url), 0});
  s.wake.notify_all();
}

NEVLC_EXPORT ServiceList* MediaDiscoverer_getServiceItemList(MediaDiscoverer* d) {
  DISCOVERER(d, nullptr)
  std::lock_guard<std::mutex> lock(s.m);
  return new ServiceList(s.services);
}

NEVLC_EXPORT FileList* MediaDiscoverer_getFileItemList(MediaDiscoverer* d, const char* url) {
  DISCOVERER(d, nullptr)
  FileList* files = new FileList(listFiles(str(url)));
  std::lock_guard<std::mutex> lock(s.m);
  s.handedOut.insert(s.handedOut.end(), files->begin(), files->end());
  return files;
}
