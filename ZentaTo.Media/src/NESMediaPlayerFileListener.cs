namespace ZentaTo.Media
{
    /// <summary>
    /// ファイル操作を行うインタフェース。
    /// </summary>
    public interface NESMediaPlayerFileListener
    {
        /// <summary>
        /// POSIX open(2)に相当する。file:///foo/bar.mp4が引数に入る。
        /// 戻り値は正常時read時に使われるbufferサイズを、エラー時は-1。
        /// </summary>
        long WillOpen(INESMediaPlayer mediaPlayer, string name);
        /// <summary>
        /// POSIX READ(2)に相当する。
        /// 戻り値は正常時read時に使われるbufferサイズを、エラー時は-1。
        /// </summary>
        long WillRead(INESMediaPlayer mediaPlayer, byte[] outBuf);
        /// <summary>
        /// POSIX lseek(2)に相当する。
        /// </summary>
        bool WillSeek(INESMediaPlayer mediaPlayer, long offset);
        /// <summary>
        /// POSIX close(2)に相当する。
        /// </summary>
        void WillClose(INESMediaPlayer mediaPlayer);
    }
}
