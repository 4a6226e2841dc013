/*
 * Subtitle load choices: None is zero and the default, or FileLoad.
 */
namespace DalsaRel {

public enum MediaPlayerSubtitleLoadMethod {
    None = 0,
    FileLoad = 1
}

}
