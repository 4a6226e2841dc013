/*
 * NeVLC stand-in: NOT the real NeVLC media engine. Reads WAV (RIFF/WAVE PCM or float) and Y4M
 * (YUV4MPEG2, 8-bit 4:2:0 or mono) files: their metadata, samples and frames.
 */
#include "media.h"

#include <cctype>
#include <fstream>
#include <sstream>
#include <strings.h>

namespace nevlc {

namespace {

uint32_t le16(const uint8_t* p) { return p[0] | p[1] << 8; }
uint32_t le32(const uint8_t* p) { return p[0] | p[1] << 8 | p[2] << 16 | (uint32_t)p[3] << 24; }

int64_t fileSize(std::ifstream& in) {
  in.seekg(0, std::ios::end);
  int64_t size = in.tellg();
  in.seekg(0);
  return size;
}

bool readBytes(std::ifstream& in, std::vector<uint8_t>& buf, size_t n) {
  buf.resize(n);
  return n == 0 || (bool)in.read((char*)buf.data(), n);
}

// A "LIST" chunk of type "INFO": sub-chunks of id, size and a zero-terminated string.
void readInfo(const std::vector<uint8_t>& b, MediaMetaData& meta) {
  if (b.size() < 4 || memcmp(b.data(), "INFO", 4) != 0) return;
  for (size_t p = 4; p + 8 <= b.size();) {
    std::string id((const char*)&b[p], 4);
    size_t size = le32(&b[p + 4]), start = p + 8;
    if (size > b.size() - start) size = b.size() - start;
    std::string value((const char*)&b[start], size);
    value = value.substr(0, value.find('\0'));
    if (id == "INAM") meta.title = value;
    else if (id == "IART") meta.artist = value;
    else if (id == "IPRD") meta.album = value;
    else if (id == "IGNR") meta.genre = value;
    else if (id == "ICRD") meta.year = value;
    else if (id == "ITRK") meta.trackNumber = value;
    p = start + size + (size & 1);
  }
}

bool openWav(std::ifstream& in, Media& m, bool withSamples, std::string& error) {
  int64_t end = fileSize(in);
  std::vector<uint8_t> b;
  if (!readBytes(in, b, 12) || memcmp(&b[8], "WAVE", 4) != 0) return error = "not a WAVE file", false;
  bool haveFormat = false, haveData = false;
  int format = 0;
  int64_t dataBytes = 0;
  for (int64_t pos = 12; pos + 8 <= end;) {
    in.seekg(pos);
    if (!readBytes(in, b, 8)) break;
    std::string id((const char*)b.data(), 4);
    int64_t size = le32(&b[4]), start = pos + 8;
    if (size > end - start) size = end - start;
    if (id == "fmt " && size >= 16) {
      if (!readBytes(in, b, size)) break;
      format = le16(&b[0]);
      m.channels = le16(&b[2]);
      m.sampleRate = le32(&b[4]);
      m.bits = le16(&b[14]);
      if (format == 0xFFFE && size >= 26) format = le16(&b[24]);  // extensible: the sub-format
      haveFormat = true;
    } else if (id == "LIST" && size < (1 << 20)) {
      if (!readBytes(in, b, size)) break;
      readInfo(b, m.meta);
    } else if (id == "data") {
      haveData = true;
      dataBytes = size;
      if (withSamples && !readBytes(in, m.pcm, size)) return error = "can't read the WAV data", false;
    }
    pos = start + size + (size & 1);
  }
  bool pcm = format == 1 && (m.bits == 8 || m.bits == 16 || m.bits == 24 || m.bits == 32);
  m.floatSamples = format == 3 && m.bits == 32;
  if (!haveFormat || !haveData) return error = "WAV file without a format or data chunk", false;
  if (!(pcm || m.floatSamples) || m.channels < 1 || m.sampleRate < 1) return error = "unsupported WAV format", false;

  int frameBytes = m.channels * m.bits / 8;
  m.audio = true;
  m.frames = dataBytes / frameBytes;
  if (withSamples) m.pcm.resize(m.frames * frameBytes);
  MediaMetaData& d = m.meta;
  d.inputChannels = m.channels;
  d.inputSamplingrate = m.sampleRate;
  d.inputBitCount = m.bits;
  d.audioBitrate = (int)((int64_t)m.sampleRate * m.channels * m.bits);
  d.durationMilliSeconds = m.frames * 1000 / m.sampleRate;
  d.audioCodec = "PCM";
  return true;
}

bool openY4m(std::ifstream& in, Media& m, std::string& error) {
  int64_t end = fileSize(in);
  std::string header;
  if (!std::getline(in, header) || header.size() > 4096) return error = "bad Y4M header", false;
  std::istringstream tokens(header);
  std::string t, colour;
  long long num = 0, den = 0;
  tokens >> t;
  while (tokens >> t) {
    if (t[0] == 'W') m.width = atoi(t.c_str() + 1);
    else if (t[0] == 'H') m.height = atoi(t.c_str() + 1);
    else if (t[0] == 'C') colour = t.substr(1);
    else if (t[0] == 'F' && sscanf(t.c_str() + 1, "%lld:%lld", &num, &den) != 2) num = 0;
  }
  m.mono = colour == "mono";
  bool is420 = colour.empty() || colour == "420" || colour == "420jpeg" || colour == "420paldv" || colour == "420mpeg2";
  if (m.width <= 0 || m.height <= 0 || m.width > 65536 || m.height > 65536 || num <= 0 || den <= 0) return error = "bad Y4M header", false;
  if (!is420 && !m.mono) return error = "unsupported Y4M colour space " + colour, false;

  int64_t frameSize = m.frameSize();
  for (int64_t pos = in.tellg(); pos < end;) {
    std::string line;
    in.seekg(pos);
    if (!std::getline(in, line) || line.compare(0, 5, "FRAME") != 0) break;
    int64_t pixels = pos + line.size() + 1;
    if (pixels + frameSize > end) break;
    m.frameOffsets.push_back(pixels);
    pos = pixels + frameSize;
  }
  m.video = true;
  m.frames = m.frameOffsets.size();
  MediaMetaData& d = m.meta;
  d.videoWidth = m.width;
  d.videoHeight = m.height;
  d.videoFrameRateNum = num;
  d.videoFrameRateDen = den;
  d.durationMilliSeconds = m.frames * 1000 * den / num;
  d.videoCodec = "I420";
  d.videoBitrate = (int)((int64_t)m.width * m.height * 12 * num / den);
  d.videoOrientation = 0;  // TopLeft
  return true;
}

}  // namespace

size_t Media::frameSize() const {
  size_t luma = (size_t)width * height;
  return mono ? luma : luma + 2 * (size_t)((width + 1) / 2) * ((height + 1) / 2);
}

static bool openMediaFile(const std::string& path, Media& media, bool withSamples, std::string& error) {
  media = Media();
  media.path = path;
  std::ifstream in(path, std::ios::binary);
  char magic[9] = {};
  if (path.empty() || !in.read(magic, 9)) return error = "can't read " + path, false;
  in.seekg(0);
  try {
    bool ok = false;
    if (memcmp(magic, "RIFF", 4) == 0) ok = openWav(in, media, withSamples, error);
    else if (memcmp(magic, "YUV4MPEG2", 9) == 0) ok = openY4m(in, media, error);
    else error = "unknown media format";
    if (!ok) media = Media();
    return ok;
  } catch (const std::exception& e) {
    media = Media();
    return error = e.what(), false;
  }
}

bool openMedia(const std::string& source, Media& media, bool withSamples, std::string& error) {
  std::string path = source;
  size_t colon = source.find(':');
  bool scheme = colon != std::string::npos && colon > 1 && isalpha((unsigned char)source[0]) &&
                source.find_first_of("/\\") > colon;
  if (strncasecmp(source.c_str(), "file:", 5) == 0) {
    if (!fileUrlToPath(source, path)) return media = Media(), error = "bad file URL " + source, false;
  } else if (scheme) {
    return media = Media(), error = "unsupported URL " + source, false;
  }
  return openMediaFile(path, media, withSamples, error);
}

void appendSamples(const Media& m, int64_t from, int64_t to, std::vector<float>& out) {
  int bytes = m.bits / 8;
  const uint8_t* p = m.pcm.data() + from * m.channels * bytes;
  for (int64_t i = (to - from) * m.channels; i > 0; i--, p += bytes) {
    float f;
    switch (bytes) {
      case 1: f = (p[0] - 128) / 128.0f; break;
      case 2: f = (int16_t)le16(p) / 32768.0f; break;
      case 3: {
        int32_t s = p[0] | p[1] << 8 | p[2] << 16;
        f = (s >= 0x800000 ? s - 0x1000000 : s) / 8388608.0f;
        break;
      }
      default:
        if (m.floatSamples) memcpy(&f, p, 4);
        else f = (int32_t)le32(p) / 2147483648.0f;
    }
    out.push_back(f);
  }
}

bool readFrame(const Media& m, int64_t index, std::vector<uint8_t>& out) {
  if (!m.video || index < 0 || index >= (int64_t)m.frameOffsets.size()) return false;
  std::ifstream in(m.path, std::ios::binary);
  in.seekg(m.frameOffsets[index]);
  out.resize(m.frameSize());
  return (bool)in.read((char*)out.data(), out.size());
}

}  // namespace nevlc
