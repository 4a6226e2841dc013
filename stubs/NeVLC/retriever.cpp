/*
 * NeVLC stand-in: NOT the real NeVLC media engine. The media retriever: synchronous parsing of a
 * source's duration and metadata, and thumbnails of Y4M frames as 24-bit BMP images.
 */
#include "media.h"

#include <algorithm>
#include <cmath>

using namespace nevlc;

namespace {

struct Retriever {
  std::mutex m;
  std::string source;  // a URL; a path is kept as its file URL, as the player does
  Media media;  // empty until parsed
  std::vector<std::unique_ptr<ThumbnailData>> thumbnails;  // kept until the retriever is deleted
};

void put16(std::vector<uint8_t>& b, uint32_t v) {
  b.push_back(v & 0xFF);
  b.push_back(v >> 8 & 0xFF);
}

void put32(std::vector<uint8_t>& b, uint32_t v) {
  put16(b, v & 0xFFFF);
  put16(b, v >> 16);
}

uint8_t clamp255(int v) { return (uint8_t)std::min(255, std::max(0, v)); }

// The frame scaled to w x h (nearest neighbour), BT.601 limited range YUV to RGB, as a bottom-up
// 24-bit BMP.
std::vector<uint8_t> bmp(const Media& m, const std::vector<uint8_t>& frame, int w, int h) {
  uint32_t rowSize = (w * 3 + 3) & ~3u, imageSize = rowSize * h;
  std::vector<uint8_t> b;
  b.reserve(54 + imageSize);
  b.push_back('B'), b.push_back('M');
  put32(b, 54 + imageSize), put32(b, 0), put32(b, 54);                 // BITMAPFILEHEADER
  put32(b, 40), put32(b, w), put32(b, h), put16(b, 1), put16(b, 24);   // BITMAPINFOHEADER
  put32(b, 0), put32(b, imageSize), put32(b, 2835), put32(b, 2835), put32(b, 0), put32(b, 0);
  int cw = (m.width + 1) / 2, ch = (m.height + 1) / 2;
  const uint8_t* Y = frame.data();
  const uint8_t* U = m.mono ? Y : Y + (size_t)m.width * m.height;  // mono: U = V = 128
  const uint8_t* V = m.mono ? Y : U + (size_t)cw * ch;
  for (int y = h - 1; y >= 0; y--) {
    int sy = (int)((int64_t)y * m.height / h);
    for (int x = 0; x < w; x++) {
      int sx = (int)((int64_t)x * m.width / w);
      size_t c = (size_t)(sy / 2) * cw + sx / 2;
      int C = Y[(size_t)sy * m.width + sx] - 16, D = m.mono ? 0 : U[c] - 128, E = m.mono ? 0 : V[c] - 128;
      b.push_back(clamp255((298 * C + 516 * D + 128) >> 8));            // B
      b.push_back(clamp255((298 * C - 100 * D - 208 * E + 128) >> 8));  // G
      b.push_back(clamp255((298 * C + 409 * E + 128) >> 8));            // R
    }
    b.resize(b.size() + rowSize - w * 3);
  }
  return b;
}

// Runs f on the retriever under its lock; a null retriever or an exception raises an
// ApplicationException on the managed side and gives a zero value.
template <class R, class F> R locked(Retriever* r, F f) {
  if (!r) return raiseApplicationError("MediaRetriever: the retriever has been deleted"), R();
  try {
    std::lock_guard<std::mutex> lock(r->m);
    return f(*r);
  } catch (const std::exception& e) {
    raiseApplicationError(e.what());
    return R();
  }
}

}  // namespace

NEVLC_EXPORT Retriever* new_MediaRetriever(Library*) { return new Retriever(); }

NEVLC_EXPORT void delete_MediaRetriever(Retriever* r) { delete r; }

NEVLC_EXPORT void MediaRetriever_setDataSourceFormUrl(Retriever* r, const char* url) {
  locked<void>(r, [&](Retriever& r) {
    r.source = str(url);
    r.media = Media();
  });
}

NEVLC_EXPORT void MediaRetriever_setDataSourceFormPath(Retriever* r, const char* path) {
  locked<void>(r, [&](Retriever& r) {
    r.source = pathSource(path);
    r.media = Media();
  });
}

NEVLC_EXPORT void MediaRetriever_parse(Retriever* r) {
  locked<void>(r, [](Retriever& r) {
    std::string error;  // a failed parse leaves duration 0 and empty metadata, without an error
    openMedia(r.source, r.media, false, error);
  });
}

NEVLC_EXPORT int64_t MediaRetriever_getDuration(Retriever* r) {
  return locked<int64_t>(r, [](Retriever& r) { return r.media.meta.durationMilliSeconds; });
}

NEVLC_EXPORT ThumbnailData* MediaRetriever_createThumbnail(Retriever* r, int w, int h, float pos) {
  return locked<ThumbnailData*>(r, [&](Retriever& r) -> ThumbnailData* {
    const Media& m = r.media;
    if (!m.video || m.frames == 0 || w <= 0 || h <= 0 || !(pos >= 0 && pos <= 1)) return nullptr;
    if ((int64_t)w * h > (1 << 26)) return nullptr;  // far beyond any thumbnail
    int64_t index = std::min<int64_t>(m.frames - 1, (int64_t)(pos * m.frames));
    std::vector<uint8_t> frame;
    if (!readFrame(m, index, frame)) return nullptr;
    r.thumbnails.push_back(std::unique_ptr<ThumbnailData>(new ThumbnailData{bmp(m, frame, w, h)}));
    return r.thumbnails.back().get();
  });
}

NEVLC_EXPORT MediaMetaData* MediaRetriever_getMetaData(Retriever* r) {
  return locked<MediaMetaData*>(r, [](Retriever& r) { return new MediaMetaData(r.media.meta); });
}
