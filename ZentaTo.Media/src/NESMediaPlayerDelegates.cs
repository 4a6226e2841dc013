/*
 * Callback signatures the player uses for output-format changes, state changes and end of
 * playback.
 */
namespace ZentaTo.Media
{
    public delegate void ChangeOutputDeviceDelegate(INESMediaPlayer sender, string deviceName, int deviceType, int samplingrate, int channels, int format);
    public delegate void ChangeStateDelegate(INESMediaPlayer sender, NESMediaPlayerState state);
    public delegate void FinishPlayingDelegate(INESMediaPlayer sender);
}
