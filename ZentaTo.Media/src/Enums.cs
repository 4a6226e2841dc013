/*
 * Declares the enums the media player works with: a service type, eight image orientation values
 * and the player's lifecycle states.
 */
using System;
using System.Collections.Generic;

namespace ZentaTo.Media
{
    public enum ServiceType
    {
        SERVICETYPE_UNKNOWN = 0,
        /// <summary>
        /// Gets the value 1 by implicit increment after SERVICETYPE_UNKNOWN = 0.
        /// </summary>
        SERVICETYPE_UPNP,
    };

#region メタデータ定数
    /// <summary>
    /// メディアメタデータ定数
    /// </summary>
    public enum MetaDataOrientation
    {
        /// <summary>
        /// Values follow declaration order from 0, so TOPLEFT is 0 and RIGHTBOTTOM is 7; reordering
        /// members changes every numeric value.
        /// </summary>
        ORIENTATION_TOPLEFT = 0,       /*!< 向きを表すメディアメタデータ：正常 */
        ORIENTATION_TOPRIGHT,          /*!< 向きを表すメディアメタデータ：水平方向に反転 */
        ORIENTATION_BOTTOMLEFT,        /*!< 向きを表すメディアメタデータ：垂直方向に反転 */
        ORIENTATION_BOTTOMRIGHT,       /*!< 向きを表すメディアメタデータ：垂直方向、水平方向に反転 */
        ORIENTATION_LEFTTOP,           /*!< 向きを表すメディアメタデータ：左に90°回転して、左右反転*/
        ORIENTATION_LEFTBOTTOM,        /*!< 向きを表すメディアメタデータ：左に90°回転 */
        ORIENTATION_RIGHTTOP,           /*!< 向きを表すメディアメタデータ：右に90°回転 */
        ORIENTATION_RIGHTBOTTOM,       /*!< 向きを表すメディアメタデータ：右に90°回転して、左右反転 */
    };
#endregion

    /// <summary>
    /// プレイヤーの状態
    /// </summary>
    public enum NESMediaPlayerState
    {
        /// <summary>
        /// States start at 1, so STATE_ERROR is 10 and default(NESMediaPlayerState), which is 0,
        /// matches no named state.
        /// </summary>
        STATE_IDLE = 1,
        STATE_INITIALIZED,
        STATE_PREPARED,
        STATE_STARTED,
        STATE_PAUSED,
        STATE_STOPPED,
        STATE_COMPLETED,
        STATE_PREPARING,
        STATE_END,
        STATE_ERROR
    };
}
