/*
 * Drives a native DalsaRel MediaPlayer and turns its callback-based API into awaitable operations.
 * Each async call registers a TaskCompletionSource in NESTaskManager under a fixed operation name
 * and then issues the native command. MyMediaPlayerEventListener later completes that source from
 * onPrepared, onSeekComplete or the state changes handled in ChangeState, and forwards the other
 * callbacks as C# events. A second call with the same name while the first is still pending
 * returns a busy result instead of queueing. While playing, a timer raises position updates for
 * live streams. Dispose tears down the timer, the listener, the native player and any library
 * held.
 */
using DalsaRel;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ZentaTo.Media
{
    public class NESMultiMediaPlayer : INESMediaPlayer, IDisposable
    {
        /// <summary>
        /// Set only by the three-argument constructor, either to a new Library built from the
        /// options or to the default library. Dispose disposes it when non-null; the other
        /// constructors leave it null.
        /// </summary>
        Library mLib;
        MediaPlayer mImpl;
        /// <summary>
        /// Replaced on every play and stopped by pause, stop and Dispose. Its Elapsed handler calls
        /// FireLiveTimer on a thread-pool thread.
        /// </summary>
        System.Timers.Timer mLiveTimer;
        NESTaskManager mTaskManager = new NESTaskManager();

        /// <summary>
        /// Operation names used as NESTaskManager keys. The three seek-style methods share
        /// TASK_SEEK, so only one of them can be pending at a time.
        /// </summary>
        static readonly string TASK_PLAY = "TASK_PLAY";
        static readonly string TASK_STOP = "TASK_STOP";
        static readonly string TASK_PAUSE = "TASK_PAUSE";
        static readonly string TASK_PREPARE = "TASK_PREPARE";
        static readonly string TASK_SEEK = "TASK_SEEK";

        /// <summary>
        /// mPlaying, mPlayRequested and mPlayRequestedPosition are written under mLockPlaying. play
        /// sets them, and StopAsync resets them to false, false and -1.
        /// </summary>
        bool mPlaying;
        bool mPlayRequested;
        /// <summary>
        /// Updated only from onRawEvents. It is zeroed when the media changes, stops, ends or
        /// errors, and set from hasVout on a MediaPlayerVout event.
        /// </summary>
        int mVoutCount;
        long mPlayRequestedPosition = -1;
        /// <summary>
        /// Stored by SetWindowSize only; nothing here sends them to the native player.
        /// </summary>
        int mWindowWidth;
        int mWindowHeight;
        /// <summary>
        /// Reused for every onRender callback and only ever grown. It starts empty, so the first
        /// callback allocates.
        /// </summary>
        float[] mTmpAudioBuffer = new float[0];
        object mLockPlaying = new object();
        MyMediaPlayerEventListener mMediaPlayerEventListener;




        #region CSharp Inherit Event 
        /// <summary>
        /// All events are invoked directly inside native listener callbacks, and
        /// UpdatePositionEvent is also invoked from the timer thread. Handlers therefore run on
        /// those threads, not on a captured SynchronizationContext.
        /// </summary>
        public event ChangeStateDelegate ChangeStateEvent;
        public event FinishPlayingDelegate FinishPlayingEvent;
        public event UpdateBufferingProgressDelegate UpdateBufferingProgressEvent;
        public event UpdatePositionDelegate UpdatePositionEvent;
        public event UpdateMetaDataDelegate UpdateMetaDataEvent;
        public event UpdateTrackCountChangedDelegate UpdateTrackCountChangedEvent;
        public event ChangeOutputDeviceDelegate ChangeOutputDeviceEvent;
        public event WillPlaybackAudioDataDelegate WillPlaybackAudioDataEvent;
        public event UpdateSegmentListDelegate UpdateSegmentListEvent;
        public event StopNotEnoughBufferDelegate StopNotEnoughBufferEvent;
        #endregion // CSharp Inherit Event

        #region INESMediaPlayer Impl

        public bool IsPlaying {
            get {
                return mImpl.isPlaying();
            }
        }

        public bool IsSeekable {
            get {
                return mImpl.isSeekable();
            }
        }

        public bool IsSeeking {
            get {
                return mImpl.isSeeking();
            }
        }

        public long Duration {
            get {
                return mImpl.getDuration();
            }
        }

        /// <summary>
        /// Casts the native state enum to NESMediaPlayerState by underlying value.
        /// </summary>
        public NESMediaPlayerState State {
            get {
                return (NESMediaPlayerState)mImpl.getState();
            }
        }

        /// <summary>
        /// Wraps a fresh native metadata object on every read, so FireLiveTimer creates one per
        /// tick.
        /// </summary>
        public NESMediaMetaData MetaData {
            get {
                return new NESMediaMetaData(mImpl.getMetaData());
            }
        }

        public NESSegment CurrentVideoSegment { 
            get {
                SegmentInfo info = mImpl.getCurrentVideoSegmentInfo();
                // An empty native URL is taken to mean there is no current segment, and null is
                // returned instead of a wrapper.
                if (info.getUrl().Length == 0)
                    return null;
                return new NESSegment(info);
            }
        }

        public NESSegment CurrentAudioSegment { 
            get {
                SegmentInfo info = mImpl.getCurrentAudioSegmentInfo();
                if (info.getUrl().Length == 0)
                    return null;
                return new NESSegment(info);
            }
        }

        public IList<NESSegment> SeekableVideoSegmentList { 
            get {
                // Copies the native list into a new managed list on every read. An empty native
                // list gives an empty list, never null.
                SegmentInfoList infoList = mImpl.getSeekableVideoSegmentList();
                int size = infoList.Count;
                List<NESSegment> segments = new List<NESSegment>(size);
                for (int i = 0; i < size; i++)
                {
                    NESSegment segment = new NESSegment(infoList[i]);
                    segments.Add(segment);
                }
                return segments;
            }
        }

        public IList<NESSegment> SeekableAudioSegmentList { 
            get {
                SegmentInfoList infoList = mImpl.getSeekableAudioSegmentList();
                int size = infoList.Count;
                List<NESSegment> segments = new List<NESSegment>(size);
                for (int i = 0; i < size; i++)
                {
                    NESSegment segment = new NESSegment(infoList[i]);
                    segments.Add(segment);
                }
                return segments;
            }
        }

        public long AudioLatencyMicroSeconds { 
            get {
                return mImpl.getAudioLatency();
            }
            set {
                mImpl.setAudioLatency(value);
            }
        }

        public float Rate { 
            get {
                return mImpl.getRate();
            }
            set {
                mImpl.setRate(value);
            }
        }

        public long PositionMs { 
            get {
                return mImpl.getPosition();
            }
        }

        public int CurrentVideoSubtitleId {
            set {
                mImpl.setCurrentVideoSubtitleId(value);
            }
            get {
                return mImpl.getCurrentVideoSubtitleId();
            }
        }

        public long VideoSubtitleDelay {
            set {
                mImpl.setVideoSubtitleDelay(value);
            }
            get {
                return mImpl.getVideoSubtitleDelay();
            }
        }

        #endregion
        /// <summary>
        /// Not called by any Create overload; it leaves mImpl null.
        /// </summary>
        NESMultiMediaPlayer()
        {
            
        }
        /// <summary>
        /// Uses the shared default library and leaves mLib null, so Dispose disposes only the
        /// player.
        /// </summary>
        NESMultiMediaPlayer(string path)
        {
            mImpl = new MediaPlayer(Library.getDefaultLibrary());
            mImpl.setDataSourceFormPath(path);

            setupCallbacks();
        }

        NESMultiMediaPlayer(Uri uri)
        {
            mImpl = new MediaPlayer(Library.getDefaultLibrary());
            mImpl.setDataSourceFormUrl(uri.AbsoluteUri);

            setupCallbacks();
        }

        /// <summary>
        /// With options, a dedicated Library is built from them; without options, mLib is set to
        /// the default library. Unlike the other constructors, this one always sets a subtitle load
        /// method: FileLoad with the subtitle's AbsoluteUri, or None with an empty string.
        /// </summary>
        NESMultiMediaPlayer(Uri uri, Uri subtitleUri, NESOptions options)
        {
            if (options != null)
            {
                Options nativeOptions = options.GetNativeOptions();
                mLib = new Library(nativeOptions);
            }
            else
            {
                mLib = Library.getDefaultLibrary();
            }

            mImpl = new MediaPlayer(mLib);
            mImpl.setDataSourceFormUrl(uri.AbsoluteUri);

            setupCallbacks();

            if (subtitleUri != null)
            {
                // 만약 자막 파일이 있다면
                mImpl.setVideoSubtitleLoadMethod(MediaPlayerSubtitleLoadMethod.FileLoad, subtitleUri.AbsoluteUri);
            }
            else
            {
                //자막 파일이 없다면
                mImpl.setVideoSubtitleLoadMethod(MediaPlayerSubtitleLoadMethod.None, "");
            }
        }

        public static NESMultiMediaPlayer Create(string path)
        {
            return new NESMultiMediaPlayer(path);
        }

        public static NESMultiMediaPlayer Create(Uri uri)
        {
            return new NESMultiMediaPlayer(uri);
        }

        public static NESMultiMediaPlayer Create(Uri uri, Uri subtitleUri, NESOptions options)
        {
            return new NESMultiMediaPlayer(uri, subtitleUri, options);
        }

        public void SetHWND(IntPtr hWnd)
        {
            mImpl.setWindow(hWnd);
        }

        /// <summary>
        /// Only records the size; no native call is made.
        /// </summary>
        public void SetWindowSize(int width, int height)
        {
            mWindowWidth = width;
            mWindowHeight = height;
        }

        public void Reset()
        {
            mImpl.reset();
        }

        /// <summary>
        /// The timer is stopped first because FireLiveTimer reads native state. The listener is
        /// then detached before the native player is disposed. Afterwards mImpl is null, so any
        /// further member call, including a second Dispose, throws NullReferenceException.
        /// </summary>
        public void Dispose()
        {
            if (mLiveTimer != null)
            {
                mLiveTimer.Stop();
                mLiveTimer = null;
            }
            clearCallbacks();
            mImpl.Dispose();
            mImpl = null;
            if (mLib != null)
            {
                mLib.Dispose();
                mLib = null;
            }
        }

        #region async version methods

        /// <summary>
        /// The task is registered before prepare is called, so an early onPrepared finds it. It
        /// completes with SUCCESS on onPrepared, or with UNKNOWN_ERROR when the state becomes
        /// STATE_ERROR, and otherwise stays awaited.
        /// </summary>
        public async Task<AsyncCompletionResult> PrepareAsync()
        {
            TaskCompletionSource<AsyncCompletionResult> task = new TaskCompletionSource<AsyncCompletionResult>();
            if (!mTaskManager.AddTask(task, TASK_PREPARE))
            {
                return AsyncCompletionResult.CreateBusy();
            }

            mImpl.prepare();
            return await task.Task;
        }

        public async Task<AsyncCompletionResult> PlayAsync()
        {
            /**
            * Start playback from the current position
            */
            return await PlayAsync(-1);
        }

        /// <summary>
        /// Refused with INVALID_STATE while already playing. The result arrives through
        /// ChangeState: STATE_STARTED gives success, and STATE_STOPPED while this task is pending
        /// gives UNKNOWN_ERROR. Passing -1 plays from the current position; any other value, such
        /// as 5000, is handed to the native play as the start position.
        /// </summary>
        public async Task<AsyncCompletionResult> PlayAsync(long positionMs)
        {
            if (IsPlaying)
            {
                return new AsyncCompletionResult(false, NESErrorCode.INVALID_STATE);
            }

            TaskCompletionSource<AsyncCompletionResult> task = new TaskCompletionSource<AsyncCompletionResult>();
            if (!mTaskManager.AddTask(task, TASK_PLAY))
            {
                return AsyncCompletionResult.CreateBusy();
            }

            play(positionMs);
            return await task.Task;
        }

        /// <summary>
        /// Runs on each timer tick, every 100 ms by default for System.Timers.Timer, since no
        /// Interval is set. It reports the position only for a started live stream that is not
        /// seeking.
        /// </summary>
        void FireLiveTimer()
        {
            // Fire update
            if (State == NESMediaPlayerState.STATE_STARTED && MetaData.IsLiveStreaming && !IsSeeking)
            {
                this.UpdatePositionEvent?.Invoke(this, this.PositionMs);
            }
        }

        /// <summary>
        /// Called only after PlayAsync has registered TASK_PLAY. The lock covers the flags and the
        /// timer swap so concurrent calls cannot leave two timers running. The native play call is
        /// made outside the lock.
        /// </summary>
        void play(long position)
        {
            lock (mLockPlaying)
            {
                // The requested position is recorded only on the first play after a stop; later
                // calls keep the earlier value.
                if (!mPlaying)
                {
                    mPlayRequested = true;
                    mPlayRequestedPosition = position;
                }
                mPlaying = true;

                // Any earlier timer is stopped and dropped before a new one starts, so only one
                // timer per wrapper keeps firing.
                if (mLiveTimer != null)
                {
                    mLiveTimer.Stop();
                    mLiveTimer = null;
                }

                mLiveTimer = new System.Timers.Timer();
                mLiveTimer.Elapsed += new System.Timers.ElapsedEventHandler(LiveTimer_Elapsed);
                mLiveTimer.Start();
            }

            if (position == -1)
            {
                mImpl.play();
            }
            else
            {
                mImpl.play(position);
            }
        }

        private void LiveTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            FireLiveTimer();
        }

        /// <summary>
        /// Returns invalid state unless the native player reports playing. Busy is checked before
        /// any flag changes, so a rejected call leaves the play state intact.
        /// </summary>
        public async Task<AsyncCompletionResult> StopAsync()
        {
            if (this.mImpl.isPlaying() == false)
            {
                return AsyncCompletionResult.CreateInvalidState();
            }

            TaskCompletionSource<AsyncCompletionResult> task = new TaskCompletionSource<AsyncCompletionResult>();
            if (!mTaskManager.AddTask(task, TASK_STOP))
            {
                return AsyncCompletionResult.CreateBusy();
            }

            // Flags and timer are reset before the native stop, so no live position tick fires
            // during shutdown.
            lock (mLockPlaying)
            {
                mPlayRequested = false;
                mPlaying = false;
                mPlayRequestedPosition = -1;
            }
            if (mLiveTimer != null)
            {
                mLiveTimer.Stop();
                mLiveTimer = null;
            }

            // The native stop runs on a thread-pool thread and is awaited. The stop task then
            // completes when ChangeState sees STATE_STOPPED; if that has already happened, the
            // second await returns at once.
            await Task.Run(() => {
                mImpl.stop();
            });
            return await task.Task;
        }

        /// <summary>
        /// Like play, this is refused unless playing. The timer is stopped before pausing so live
        /// position ticks cease, and only a later play starts a new one. The task completes when
        /// STATE_PAUSED is reported.
        /// </summary>
        public async Task<AsyncCompletionResult> PauseAsync()
        {
            if (IsPlaying == false)
            {
                return AsyncCompletionResult.CreateInvalidState();
            }

            TaskCompletionSource<AsyncCompletionResult> task = new TaskCompletionSource<AsyncCompletionResult>();
            if (!mTaskManager.AddTask(task, TASK_PAUSE))
            {
                return AsyncCompletionResult.CreateBusy();
            }

            if (mLiveTimer != null)
            {
                mLiveTimer.Stop();
                mLiveTimer = null;
            }

            mImpl.pause();
            return await task.Task;
        }

        /// <summary>
        /// No state check is made. Any registered seek completes on the next onSeekComplete,
        /// whichever of the three seek methods started it.
        /// </summary>
        public async Task<AsyncCompletionResult> SeekToAsync(long positionMs)
        {
            TaskCompletionSource<AsyncCompletionResult> task = new TaskCompletionSource<AsyncCompletionResult>();
            if (!mTaskManager.AddTask(task, TASK_SEEK))
            {
                return AsyncCompletionResult.CreateBusy();
            }

            mImpl.seekTo(positionMs);
            return await task.Task;
        }

        /// <summary>
        /// Passes back the native object that the segment wraps, as obtained from this player's
        /// segment properties.
        /// </summary>
        public async Task<AsyncCompletionResult> SeekSegment(NESSegment segment)
        {
            TaskCompletionSource<AsyncCompletionResult> task = new TaskCompletionSource<AsyncCompletionResult>();
            if (!mTaskManager.AddTask(task, TASK_SEEK))
            {
                return AsyncCompletionResult.CreateBusy();
            }
            mImpl.seekSegment(segment.GetNativeSegment());
            return await task.Task;
        }

        /// <summary>
        /// Shares TASK_SEEK with the seek methods, so a step while a seek is pending returns busy.
        /// It completes on onSeekComplete.
        /// </summary>
        public async Task<AsyncCompletionResult> StepAsync(long positionMs)
        {
            TaskCompletionSource<AsyncCompletionResult> task = new TaskCompletionSource<AsyncCompletionResult>();
            if (!mTaskManager.AddTask(task, TASK_SEEK))
            {
                return AsyncCompletionResult.CreateBusy();
            }
            mImpl.step(positionMs);
            return await task.Task;
        }

        #endregion
        public void SetCookie(string cookie, string host, string path)
        {
            mImpl.setCookie(cookie, host, path);
        }

        public void SetEqualizer(NESEqualizer equalizer)
        {
            mImpl.setEqualizer(equalizer.GetNativeEqualizer());
        }

        public void SetSpatializer(NESSpatializer spatializer)
        {
            mImpl.setSpatializer(spatializer.GetNativeSpatializer());
        }

        public void SetVideoAdjust(NESVideoAdjust videoAdjust)
        {
            mImpl.setVideoAdjust(videoAdjust.GetNativeVideoAdjust());
        }

        /// <summary>
        /// Builds a snapshot; subtitles added later do not appear in a list already returned.
        /// </summary>
        public IList<NESSubtitle> GetVideoSubtitles()
        {
            List<NESSubtitle> lst = new List<NESSubtitle>();
            SubtitleList subtitleList = mImpl.getVideoSubtitles();
            int n = subtitleList.Count;
            for (int i = 0; i < n; i++)
            {
                NESSubtitle subtitle = new NESSubtitle(subtitleList[i]);
                lst.Add(subtitle);
            }
            return lst;
        }

        public void AddVideoSubtitleFromUrl(Uri url)
        {
            mImpl.addVideoSubtitleFormUrl(url.AbsoluteUri, true);
        }

        #region Callback Methods
        /// <summary>
        /// The listener holds the wrapper only weakly while this field holds the listener. The
        /// wrapper can therefore be collected, and later callbacks are then ignored.
        /// </summary>
        private void setupCallbacks()
        {
            mMediaPlayerEventListener = new MyMediaPlayerEventListener(this);
            mImpl.setEventListener(mMediaPlayerEventListener);

        }

        /// <summary>
        /// Maps native state changes onto pending tasks. STOPPED while a play is pending fails that
        /// play, and ERROR fails a pending prepare, so neither waits forever.
        /// </summary>
        private void ChangeState(NESMediaPlayerState state)
        {
            if (state == NESMediaPlayerState.STATE_STARTED)
            {
                mTaskManager.Execute(TASK_PLAY, NESErrorCode.SUCCESS);
            }
            else if (state == NESMediaPlayerState.STATE_PAUSED)
            {
                mTaskManager.Execute(TASK_PAUSE, NESErrorCode.SUCCESS);
            }
            else if (state == NESMediaPlayerState.STATE_STOPPED)
            {
                if (mTaskManager.HasTaskName(TASK_PLAY))
                {
                    mTaskManager.Execute(TASK_PLAY, NESErrorCode.UNKNOWN_ERROR);
                }
                // Runs after the play failure so a pending stop still completes with success.
                // Execute does nothing when no task of that name is registered.
                mTaskManager.Execute(TASK_STOP, NESErrorCode.SUCCESS);
            }
            else if (state == NESMediaPlayerState.STATE_ERROR)
            {
                mTaskManager.Execute(TASK_PREPARE, NESErrorCode.UNKNOWN_ERROR);
            }
            // The event is raised after any pending task for this state has been completed.
            this.ChangeStateEvent?.Invoke(this, state);
        }

        private void clearCallbacks()
        {
            mImpl.setEventListener(null);
        }
        #endregion // Callback Methods

        /// <summary>
        /// Does nothing unless playing, and any exception from the native call is caught and
        /// discarded.
        /// </summary>
        private void setVideoTrackEnabled(bool enabled)
        {
            if (!IsPlaying)
            {
                return;
            }
            try
            {
                mImpl.setVideoTrackEnabled(enabled);
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Every override calls the base first, then forwards only if the wrapper is still alive.
        /// Once the wrapper has been collected, callbacks are dropped.
        /// </summary>
        private class MyMediaPlayerEventListener : MediaPlayerEventListener
        {
            private WeakReference<NESMultiMediaPlayer> parent;

            public MyMediaPlayerEventListener(NESMultiMediaPlayer parent)
            {
                this.parent = new WeakReference<NESMultiMediaPlayer>(parent);
            }

            public override void onChangeState(MediaPlayerState state)
            {
                base.onChangeState(state);
                
                NESMultiMediaPlayer player;
                if (parent.TryGetTarget(out player))
                {
                    player.ChangeState((NESMediaPlayerState)state);
                }
            }

            public override void onCompletion()
            {
                base.onCompletion();

                NESMultiMediaPlayer player;
                if (parent.TryGetTarget(out player))
                {
                    player.FinishPlayingEvent?.Invoke(player);
                }
            }

            public override void onSeekComplete()
            {
                base.onSeekComplete();

                NESMultiMediaPlayer player;
                if (parent.TryGetTarget(out player))
                {
                    // Completes whichever seek, segment seek or step is pending, since all three
                    // register TASK_SEEK.
                    player.mTaskManager.Execute(TASK_SEEK, NESErrorCode.SUCCESS);
                }
            }

            public override void onPrepared()
            {
                base.onPrepared();

                NESMultiMediaPlayer player;
                if (parent.TryGetTarget(out player))
                {
                    player.mTaskManager.Execute(TASK_PREPARE, NESErrorCode.SUCCESS);
                }
            }

            public override void onBufferingUpdate(int percent)
            {
                base.onBufferingUpdate(percent);
                
                NESMultiMediaPlayer player;
                if (parent.TryGetTarget(out player))
                {
                    player.UpdateBufferingProgressEvent?.Invoke(player, percent);
                }
            }

            public override void onUpdateMetaData(MediaMetaData metaData)
            {
                base.onUpdateMetaData(metaData);

                NESMultiMediaPlayer player;
                if (parent.TryGetTarget(out player))
                {
                    player.UpdateMetaDataEvent?.Invoke(player, new NESMediaMetaData(metaData));
                }
            }

            public override void onUpdatePosition(long position)
            {
                base.onUpdatePosition(position);

                NESMultiMediaPlayer player;
                if (parent.TryGetTarget(out player))
                {
                    player.UpdatePositionEvent?.Invoke(player, position);
                }
            }

            public override void onUpdateTrackList(int trackCount)
            {
                base.onUpdateTrackList(trackCount);

                NESMultiMediaPlayer player;
                if (parent.TryGetTarget(out player))
                {
                    player.UpdateTrackCountChangedEvent?.Invoke(player, trackCount);
                }
            }

            public override void onRawEvents(int type, string eventName)
            {
                base.onRawEvents(type, eventName);
                NESMultiMediaPlayer player;
                if (parent.TryGetTarget(out player))
                {
                    // Media change, stop, end and error all clear the video-output count. A Vout
                    // event reloads it from hasVout, and every other raw event is ignored.
                    if ("MediaPlayerMediaChanged".Equals(eventName) ||
                        "MediaPlayerStopped".Equals(eventName) ||
                        "MediaPlayerEndReached".Equals(eventName) ||
                        "MediaPlayerEncounteredError".Equals(eventName))
                    {
                        player.mVoutCount = 0;
                    }
                    else if ("MediaPlayerVout".Equals(eventName))
                    {
                        player.mVoutCount = player.mImpl.hasVout();
                    }
                    return;
                }
            }

            public override void onOutputFormat(int rate, int channels, int format)
            {
                base.onOutputFormat(rate, channels, format);

                NESMultiMediaPlayer player;
                if (parent.TryGetTarget(out player))
                {
                    // The event gets an empty device name and type 0, together with the native
                    // rate, channels and format.
                    player.ChangeOutputDeviceEvent?.Invoke(player, "", 0, rate, channels, format);
                }
            }

            public override void onRender(IntPtr buffer, int buffer_size)
            {
                base.onRender(buffer, buffer_size);

                NESMultiMediaPlayer player;
                if (parent.TryGetTarget(out player))
                {
                    // buffer_size counts floats, because Marshal.Copy into a float array takes an
                    // element count. The buffer only grows: a 1024 callback allocates 1024 and a
                    // later 512 reuses it, so handlers must read the given length, not the array
                    // length.
                    if (player.mTmpAudioBuffer.Length < buffer_size)
                    {
                        player.mTmpAudioBuffer = new float[buffer_size];
                    }
                    System.Runtime.InteropServices.Marshal.Copy(buffer, player.mTmpAudioBuffer, 0, buffer_size);
                    player.WillPlaybackAudioDataEvent?.Invoke(player, player.mTmpAudioBuffer, 0, buffer_size);
                }
            }

            public override void onUpdateSegmentList(int segmentCount, SegmentInfoSegmentType segmentType)
            {
                base.onUpdateSegmentList(segmentCount, segmentType);

                NESMultiMediaPlayer player;
                if (parent.TryGetTarget(out player))
                {
                    int type = (int)segmentType;
                    IList<NESSegment> segments = null;
                    // The video segment type reads the video list; any other type, including
                    // unknown, reads the audio list.
                    if (segmentType == SegmentInfoSegmentType.SegmentTypeVideo)
                    {
                        segments = player.SeekableVideoSegmentList;
                    }
                    else
                    {
                        segments = player.SeekableAudioSegmentList;
                    }

                    //Note. STREAMTESTER-521 Don't invoke is it's null.
                    if(segments != null)
                        player.UpdateSegmentListEvent?.Invoke(player, segments, type);
                }
            }

            public override void onNotEnoughBuffer()
            {
                base.onNotEnoughBuffer();
                NESMultiMediaPlayer player;
                if (parent.TryGetTarget(out player))
                {
                    // Only raises the event; no pending task is completed or failed here.
                    player.StopNotEnoughBufferEvent?.Invoke(player);
                }
            }
        }
    }
}
