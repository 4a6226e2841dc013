/*
 * NeVLC stand-in: NOT the real NeVLC media engine. Reading the media it understands (WAV and Y4M),
 * shared by the player and the retriever.
 */
#pragma once

#include "nevlc.h"

namespace nevlc {

struct Media {
  MediaMetaData meta;
  bool audio = false, video = false;
  int64_t frames = 0;  // audio sample frames, or video frames

  // WAV: the data chunk as stored (only when opened with samples).
  int channels = 0, sampleRate = 0, bits = 0;
  bool floatSamples = false;
  std::vector<uint8_t> pcm;

  // Y4M: where each frame's pixels start in the file.
  std::string path;
  int width = 0, height = 0;
  bool mono = false;
  std::vector<int64_t> frameOffsets;
  size_t frameSize() const;
};

// Opens a path, or a "file:" URL; anything else, or a file it can't read, fails with a message.
bool openMedia(const std::string& source, Media& media, bool withSamples, std::string& error);

// Appends the interleaved samples of audio frames [from, to) as floats in -1..1.
void appendSamples(const Media& media, int64_t from, int64_t to, std::vector<float>& out);

// Reads the pixels (Y plane, then U and V unless mono) of one Y4M frame.
bool readFrame(const Media& media, int64_t index, std::vector<uint8_t>& out);

}  // namespace nevlc
