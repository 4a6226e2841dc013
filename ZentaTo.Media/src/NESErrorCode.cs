namespace ZentaTo.Media
{
    public enum NESErrorCode
    {
        /// <summary>
        /// SUCCESS is the first member, so it is zero and is also the value of
        /// default(NESErrorCode). Inserting a member before it changes every numeric value that
        /// callers may compare or store.
        /// </summary>
        SUCCESS,            /*!< 成功 */
        UNKNOWN_ERROR,      /*!< 原因不明のエラー */
        INVALID_ARGUMENT,   /*!< 不正な引数 */
        MEMORY_ERROR,       /*!< メモリ不足 */
        INVALID_STATE,      /*!< 不正な状態 */
        BUSY,               /*!< プレーヤーがビジー */
    };
}
