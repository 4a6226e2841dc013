namespace ZentaTo.Media
{
	/// <summary>
	/// Kind of entry found during media discovery.
	/// </summary>
	public enum FileType {
		FILETYPE_UNKNOWN = 0,
		FILETYPE_FILE = 1,
		FILETYPE_DIRECTORY = 2
	};
    /// <summary>
    /// Raised once for each service the discoverer finds.
    /// </summary>
    public delegate void AddServiceDelegate(NESMediaDiscoverer sender, NESServiceItem serviceItem);
}
