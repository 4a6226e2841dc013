/*
 * Defines eight orientation codes, TopLeft through RightBottom, numbered zero to seven.
 */
namespace DalsaRel {

public enum MediaMetaDataOrientation {
    TopLeft = 0,
    TopRight = 1,
    BottomLeft = 2,
    BottomRight = 3,
    LeftTop = 4,
    LeftBottom = 5,
    RightTop = 6,
    RightBottom = 7
}

}
