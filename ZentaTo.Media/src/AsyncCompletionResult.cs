namespace ZentaTo.Media
{
	/// <summary>
	/// Represents the result of an asynchronous operation is done.
	/// </summary>
	///
	/// <seealso cref="NESMultiMediaPlayer.TakeSnapshotAsync">
	/// </seealso>
	/// <seealso cref="NESMultiMediaPlayer.TakeSnapshotCompletedEvent">
	/// </seealso>
	/// <seealso cref="NESMultiMediaPlayer.AMRecordCompletedEvent">
	/// </seealso>
	public struct AsyncCompletionResult
	{
		/// <summary>
		/// Set to false by both factory helpers below; errorCode then tells BUSY apart from
		/// INVALID_STATE.
		/// </summary>
		public bool result;
		public NESErrorCode errorCode;

		internal AsyncCompletionResult(bool result, NESErrorCode errorCode)
		{
			this.result = result;
			this.errorCode = errorCode;
		}

		/// <summary>
		/// Failure result for a request made while another of the same kind is still running.
		/// </summary>
		internal static AsyncCompletionResult CreateBusy()
		{
			return new AsyncCompletionResult(false, NESErrorCode.BUSY);
		}

		internal static AsyncCompletionResult CreateInvalidState()
		{
			return new AsyncCompletionResult(false, NESErrorCode.INVALID_STATE);
		}
	}
}
