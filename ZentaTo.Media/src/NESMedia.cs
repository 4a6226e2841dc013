/*
 * Thin managed wrappers over native DalsaRel objects: options, segments, a spatializer, subtitles,
 * video adjustment and discovered service items. Each class keeps its native object in mImpl and
 * forwards every property and setter straight to it, with no values cached on the managed side.
 * Options, spatializer and video adjust create their own native object and hand it out through
 * internal Get methods, which NESMultiMediaPlayer passes into the native library or player.
 * Segments and subtitles are only built internally around native objects the player returns.
 */
using DalsaRel;
using System;

namespace ZentaTo.Media
{
    public class NESOptions
    {
        /// <summary>
        /// The values fall as the named size grows, from 20 for SMALLER down to 12 for LARGE.
        /// SetSubtitleRelativeTextSize passes whatever int it gets to the native options unchanged.
        /// </summary>
        public static readonly int RELATIVE_TEXT_SIZE_SMALLER = 20;
        public static readonly int RELATIVE_TEXT_SIZE_SMALL = 18;
        public static readonly int RELATIVE_TEXT_SIZE_NORMAL = 16;
        public static readonly int RELATIVE_TEXT_SIZE_LARGE = 12;

        Options mImpl;

        public NESOptions()
        {
            mImpl = new Options();
        }

        public void SetNAlsEnabled(bool enabled)
        {
            mImpl.setNAlsEnabled(enabled);
        }
        /// <summary>
        /// A null value selects the single-argument native overload, so the option is set by name
        /// alone. Any other value, including an empty string, goes through the two-argument form.
        /// </summary>
        public void SetCustomOption(string param, string value)
        {
            if (value == null)
            {
                mImpl.setCustomOption(param);
            }
            else
            {
                mImpl.setCustomOption(param, value);
            }
        }

        public void SetWasapiOutputEnabled(bool enabled)
        {
            mImpl.setWasapiOutputEnabled(enabled);
        }

        public void SetWasapiExclusiveEnabled(bool enabled)
        {
            mImpl.setWasapiExclusiveEnabled(enabled);
        }

        public void SetHardwareDecode(bool enabled)
        {
            mImpl.setHardwareDecoding(enabled);
        }

        public void SetSubtitleRelativeTextSize(int textSize)
        {
            mImpl.setSubtitleRelativeTextSize(textSize);
        }

        public void SetSubtitleColor(int color)
        {
            mImpl.setSubtitleColor(color);
        }

        public void SetSubtitleOpacity(int opacity)
        {
            mImpl.setSubtitleOpacity(opacity);
        }

        public void SetSubtitleFontFamily(string fontFamily)
        {
            mImpl.setSubtitleFontFamily(fontFamily);
        }

        public void SetSubtitleShadowDistance(float distance)
        {
            mImpl.setSubtitleShadowDistance(distance);
        }

        public void SetSubtitleShadowColor(int color)
        {
            mImpl.setSubtitleShadowColor(color);
        }
        public void SetSubtitleOffset(int offset)
        {
            mImpl.setSubtitleOffset(offset);
        }

        public void SetFileCachingMilliSeconds(int milliSeconds)
        {
            mImpl.setFileCachingMilliSeconds(milliSeconds);
        }

        public void SetNetworkCachingMilliSeconds(int milliSeconds)
        {
            mImpl.setNetworkCachingMilliSeconds(milliSeconds);
        }

        /// <summary>
        /// Returns the same native object every setter above wrote into. The three-argument
        /// NESMultiMediaPlayer constructor builds a new Library from it.
        /// </summary>
        internal Options GetNativeOptions()
        {
            return mImpl;
        }
    }

    public class NESSegment
    {
        public const int SEGMENT_TYPE_UNKNOWN = 0;
        public const int SEGMENT_TYPE_VIDEO = 1;
        public const int SEGMENT_TYPE_AUDIO = 2;

        SegmentInfo mImpl;
        internal NESSegment(SegmentInfo segment)
        {
            mImpl = segment;
        }

        public Uri Url {
            get {
                // Builds a new Uri on every read. The Uri(string) constructor throws
                // UriFormatException when the native string is empty or not an absolute URI, so
                // reading Url can fail instead of returning null.
                return new Uri(mImpl.getUrl());
            }
        }
        public long TimeStamp { 
            get {
                return mImpl.getTimeStamp();
            }
        }
        public int SegmentType { 
            get {
                // Casts the native segment-type enum to its underlying int value.
                return (int)mImpl.getSegmentType();
            }
        }

        internal SegmentInfo GetNativeSegment()
        {
            return mImpl;
        }
    }

    public class NESSpatializer
    {
        Spatializer mImpl;

        public NESSpatializer()
        {
            mImpl = new Spatializer();
        }

        public bool Enabled {
            get {
                return mImpl.isEnabled();
            }
            set {
                mImpl.setEnabled(value);
            }
        }

        public float RoomSize {
            get {
                return mImpl.getRoomSize();
            }
            set {
                mImpl.setRoomSize(value);
            }
        }

        public float Width {
            get {
                return mImpl.getWidth();
            }
            set {
                mImpl.setWidth(value);
            }
        }

        public float Wet {
            get {
                return mImpl.getWet();
            }
            set {
                mImpl.setWet(value);
            }
        }

        public float Dry {
            get {
                return mImpl.getDry();
            }
            set {
                mImpl.setDry(value);
            }
        }

        public float Damp {
            get {
                return mImpl.getDamp();
            }
            set {
                mImpl.setDamp(value);
            }
        }

        internal Spatializer GetNativeSpatializer()
        {
            return mImpl;
        }
    }

    public class NESSubtitle
    {
        Subtitle mImpl;
        internal NESSubtitle(Subtitle subtitle)
        {
            mImpl = subtitle;
        }

        public int SubtitleId { 
            get {
                return mImpl.getId();
            }
        }

        public string Name { 
            get {
                return mImpl.getName();
            }
        }
    }

    public class NESVideoAdjust
    {
        const float DEFAULT_CONTRAST_VALUE = 1.0f;
        const float DEFAULT_BRIGHTNESS_VALUE = 1.0f;
        const int DEFAULT_HUE_VALUE = 0;
        const float DEFAULT_SATURATION_VALUE = 1.0f;
        const float DEFAULT_GAMMA_VALUE = 1.0f;

        VideoAdjust mImpl;
        /// <summary>
        /// The native object is set to defaults at once, so a fresh instance reports contrast,
        /// brightness, saturation and gamma of 1.0 and hue 0. Enabled is left at whatever the
        /// native constructor chose.
        /// </summary>
        public NESVideoAdjust()
        {
            mImpl = new VideoAdjust();
            SetDefault();
        }

        public bool Enabled {
            get {
                return mImpl.isEnabled();
            }
            set {
                mImpl.setEnabled(value);
            }
        }

        public float Contrast {
            get {
                return mImpl.getContrast();
            }
            set {
                mImpl.setContrast(value);
            }
        }

        public float Brightness {
            get {
                return mImpl.getBrightness();
            }
            set {
                mImpl.setBrightness(value);
            }
        }

        public int Hue {
            get {
                return mImpl.getHue();
            }
            set {
                mImpl.setHue(value);
            }
        }

        public float Saturation {
            get {
                return mImpl.getSaturation();
            }
            set {
                mImpl.setSaturation(value);
            }
        }

        public float Gamma {
            get {
                return mImpl.getGamma();
            }
            set {
                mImpl.setGamma(value);
            }
        }

        /// <summary>
        /// Restores only the five picture values and not Enabled, so an adjuster that is already
        /// enabled stays enabled.
        /// </summary>
        public void SetDefault()
        {
            mImpl.setBrightness(DEFAULT_BRIGHTNESS_VALUE);
            mImpl.setContrast(DEFAULT_CONTRAST_VALUE);
            mImpl.setHue(DEFAULT_HUE_VALUE);
            mImpl.setSaturation(DEFAULT_SATURATION_VALUE);
            mImpl.setGamma(DEFAULT_GAMMA_VALUE);
        }

        internal VideoAdjust GetNativeVideoAdjust()
        {
            return mImpl;
        }
    }
    
    public class NESServiceItem
    {
        ServiceItem mImpl;

        internal NESServiceItem(ServiceType serviceType, Uri url, string serviceName)
        {
            // The managed ServiceType is converted to the native enum by underlying value, and the
            // URL is stored as its AbsoluteUri string. AbsoluteUri throws
            // InvalidOperationException for a relative Uri.
            mImpl = new ServiceItem((DalsaRel.ServiceType)serviceType, url.AbsoluteUri, serviceName);
        }

        /// <summary>
        /// The setters here are private, so from outside the item is read-only after construction.
        /// </summary>
        public ServiceType ServiceType {
            get { 
                return (ServiceType)mImpl.getServiceType();
            }
            private set {
                mImpl.setServiceType((DalsaRel.ServiceType)value);
            }
        }

        public Uri Url {
            get {
                Uri uri = null;
                // TryCreate leaves uri null when the stored string is not an absolute URI, so this
                // getter returns null instead of throwing, unlike NESSegment.Url.
                Uri.TryCreate(mImpl.getUrl(), UriKind.Absolute, out uri);
                return uri;
            }

            private set {
                mImpl.setUrl(value.AbsoluteUri);
            }
        }

        public string ServiceName {
            get { 
                return mImpl.getServiceName();
            }
            private set {
                mImpl.setServiceName(value);
            }
        }
    }
}
