using System;
using System.Threading.Tasks;
using System.Collections.Generic;

namespace ZentaTo.Media
{
    /// <summary>
    /// バッファリングの進捗を通知するイベントを通知するデリゲート
    /// </summary>
    public delegate void UpdateBufferingProgressDelegate(INESMediaPlayer sender, int percent);
    /// <summary>
    /// 再生位置を通知するイベントを通知するデリゲート
    /// </summary>
    public delegate void UpdatePositionDelegate(INESMediaPlayer sender, long positionMs);
    /// <summary>
    /// メタデータが変化したことを通知するイベントを通知するデリゲート
    /// </summary>
    public delegate void UpdateMetaDataDelegate(INESMediaPlayer sender, NESMediaMetaData metaData);
    /// <summary>
    /// 映像と音声のタイプ数が変化したことを通知するイベントを通知するデリゲート
    /// </summary>
    public delegate void UpdateTrackCountChangedDelegate(INESMediaPlayer sender, int trackCount);
    /// <summary>
    /// 受信と再生のタイミングがずれてパケットがロスした時に通知するイベントを通知するデリゲート
    /// </summary>
    public delegate void StopNotEnoughBufferDelegate(INESMediaPlayer sender);
    /// <summary>
    /// 再生する音声データを通知するイベントを通知するデリゲート
    /// </summary>
    public delegate void WillPlaybackAudioDataDelegate(INESMediaPlayer sender, Single[] data, int offset, int length);
    /// <summary>
    /// シーク限界情報の変更を通知するイベントを通知するデリゲート
    /// </summary>
    public delegate void UpdateSegmentListDelegate(INESMediaPlayer sender, IList<NESSegment> segmentList, int segmentType);

    /// <summary>
    /// 指定したファイルからメディアの再生を行うインターフェイス。<br />
    /// 再生可能なファイルのコーデックは<br />
    /// VIDEO : H.261/H.263/MPEG-1/MPEG-2/MPEG-4/H.264/DV/AVS+/AVS/VC-1/WMV3<br />
    /// AUDIO : PCM/G.711a/G.711u/ADPCM_IMA_WAV/ADPCM_IMA_QT/AAC/MPEG-4AAC
    /// /MP3/Vorbis/WMA7/WMA8/WMA9
    /// </summary>
    public interface INESMediaPlayer : IDisposable
    {
        #region プレイヤー制御系(描画関連もここ)
        /// <summary>
        /// 描画を行うウィンドウハンドルを登録して初期化。<br />
        /// 指定がない場合デスクトップが映像のウィンドウになります。
        /// </summary>
        void SetHWND(IntPtr hWnd);
        /// <summary>
        /// ウィンドウサイズを変更する場合に呼ぶ
        /// </summary>
        void SetWindowSize(int width, int height);
        /// <summary>
        /// クラスを再利用する際にリセットするメソッド
        /// </summary>
        void Reset();
        /// <summary>
        /// 同期データのパース、メタ情報の取得、デコード先の初期化を行う
        /// </summary>
        Task<AsyncCompletionResult> PrepareAsync();
        /// <summary>
        /// 先頭から再生
        /// </summary>
        Task<AsyncCompletionResult> PlayAsync();
        /// <summary>
        /// positionMsで指定した再生位置から再生を開始
        /// </summary>
        Task<AsyncCompletionResult> PlayAsync(long positionMs);
        /// <summary>
        /// 再生中の動画を止める
        /// </summary>
        Task<AsyncCompletionResult> StopAsync();
        /// <summary>
        /// 再生を一時停止
        /// </summary>
        Task<AsyncCompletionResult> PauseAsync();
        /// <summary>
        /// positionMsで指定した再生位置に移動
        /// </summary>
        Task<AsyncCompletionResult> SeekToAsync(long positionMs);
        /// <summary>
        /// segmentで指定した再生位置に移動
        /// </summary>
        Task<AsyncCompletionResult> SeekSegment(NESSegment segment);
        /// <summary>
        /// positionで指定した再生位置のキーフレームまで再生させ、ポーズします
        /// </summary>
        Task<AsyncCompletionResult> StepAsync(long positionMs);
        /// <summary>
        /// クッキーの設定を行う。cookieには”NAME=VALUE; domain=DOMAIN_NAME; path=PATH;
        /// secure”の形式で設定する。hostとpath不要な場合はNULLを入れる。複数のデータを設定したい場合は
        /// データ毎にこの関数を呼ぶ必要がある。
        /// </summary>
        void SetCookie(string cookie, string host, string path);
        #endregion

        #region プレイヤー情報
        /// <summary>
        /// 再生中か
        /// </summary>
        bool IsPlaying { get; }
        /// <summary>
        /// シーク可能かどうか
        /// </summary>
        bool IsSeekable { get; }
        /// <summary>
        /// シーク操作をハンドリングする場合に、実行中かどうかが取得できます。true : シーク中 false : シーク終了
        /// </summary>
        bool IsSeeking { get; }
        /// <summary>
        /// 再生速度を取得/設定する。RateMin～RateMaxまでが設定値
        /// </summary>
        float Rate { get; set; }
        #endregion
        
        #region その他効果制御系
        /// <summary>
        /// 開始時にセットでOK
        /// </summary>
        void SetEqualizer(NESEqualizer equalizer);
        /// <summary>
        /// 開始時にセットでOK
        /// </summary>
        void SetSpatializer(NESSpatializer spatializer);
        /// <summary>
        /// 開始時にセットでOK
        /// </summary>
        void SetVideoAdjust(NESVideoAdjust videoAdjust);
        #endregion

        #region セグメント取得系
        /// <summary>
        /// 現在の再生位置から前後２分単位の秒数で動画を分割した場合のセグメントの取得
        /// </summary>
        NESSegment CurrentVideoSegment { get; }
        /// <summary>
        /// Audio counterpart of CurrentVideoSegment, for the segment that contains the current
        /// playback position. Null or empty handling is up to the implementation, so callers should
        /// check before seeking with it.
        /// </summary>
        NESSegment CurrentAudioSegment { get; }
        /// <summary>
        /// Video segments that can be reached by seeking right now. The range can change during a
        /// stream, and UpdateSegmentListEvent fires when the seek limits change, so re-read this
        /// list after that event rather than caching it.
        /// </summary>
        IList<NESSegment> SeekableVideoSegmentList { get; }
        /// <summary>
        /// Audio counterpart of SeekableVideoSegmentList. A segment taken from this list or the
        /// video list is what SeekSegment accepts. A segment held from before a seek-limit change
        /// may fall outside the current range.
        /// </summary>
        IList<NESSegment> SeekableAudioSegmentList { get; }
        #endregion

        #region サブタイトル系
        /// <summary>
        /// サーバから字幕を追加することができる
        /// </summary>
        /// <param name="url"></param>
        void AddVideoSubtitleFromUrl(Uri url);
        /// <summary>
        /// 表示する字幕のIDを取得/設定する
        /// </summary>
        int CurrentVideoSubtitleId { get; set; }
        /// <summary>
        /// 字幕の表示遅延を取得/設定する
        /// </summary>
        long VideoSubtitleDelay { get; set; }
        #endregion

        #region プロパティ
        /// <summary>
        /// 再生するデバイスを指定して、再生遅延を取得/設定（マイクロ秒単位）
        /// </summary>
        long AudioLatencyMicroSeconds { get; set; }
        /// <summary>
        /// 動画全体の時刻 マイクロ秒単位
        /// </summary>
        long Duration { get; }

        /// <summary>
        /// 現在の再生位置 ミリ秒単位
        /// </summary>
        long PositionMs { get; }
        /// <summary>
        /// プレーヤーの状態を取得する
        /// </summary>
        NESMediaPlayerState State { get; }
        /// <summary>
        /// はじめにパースを行った時に取れるデータを保持するクラス
        /// </summary>
        NESMediaMetaData MetaData { get; }
        #endregion

        #region イベント
        /// <summary>
        /// 再生中の状態が変化した時に発行されるイベント
        /// </summary>
        event ChangeStateDelegate ChangeStateEvent;
        /// <summary>
        /// 再生が終了した時に発行されるイベント
        /// </summary>
        event FinishPlayingDelegate FinishPlayingEvent;
        /// <summary>
        /// バッファリングの進捗状況が変化した時に発行されるイベント
        /// </summary>
        event UpdateBufferingProgressDelegate UpdateBufferingProgressEvent;
        /// <summary>
        /// 再生位置が進捗した時に発行されるイベント
        /// </summary>
        event UpdatePositionDelegate UpdatePositionEvent;
        /// <summary>
        /// メタデータに変化があった時に発行されるイベント
        /// </summary>
        event UpdateMetaDataDelegate UpdateMetaDataEvent;
        /// <summary>
        /// 映像や音声の本数(切り替え可能なストリーム数)に変化があった時に発行されるイベント
        /// </summary>
        event UpdateTrackCountChangedDelegate UpdateTrackCountChangedEvent;
        /// <summary>
        /// オーディオデバイス（出力デバイス）を変更した場合に発行されるイベント
        /// </summary>
        event ChangeOutputDeviceDelegate ChangeOutputDeviceEvent;
        /// <summary>
        /// オーディオデータを送信する直前で発行されるイベント
        /// </summary>
        event WillPlaybackAudioDataDelegate WillPlaybackAudioDataEvent;
        /// <summary>
        /// シーク限界が変化した時に発行されるイベント
        /// </summary>
        event UpdateSegmentListDelegate UpdateSegmentListEvent;
        /// <summary>
        /// パケットの到着が再生に追いつかなかった時に発行されるイベント
        /// </summary>
        event StopNotEnoughBufferDelegate StopNotEnoughBufferEvent;
        #endregion
    }
}
