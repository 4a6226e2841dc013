/*
 * Segment kinds: unknown at zero, then video and audio.
 */
namespace DalsaRel {

public enum SegmentInfoSegmentType {
    SegmentTypeUnknown = 0,
    SegmentTypeVideo = 1,
    SegmentTypeAudio = 2
}

}
