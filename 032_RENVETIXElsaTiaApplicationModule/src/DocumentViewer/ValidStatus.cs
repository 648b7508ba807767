namespace RENVETIX.ElsaTia.ApplicationModules.Developer.DocumentViewer
{
	/// <summary>
	/// Result of the consistency check of a position table inspector item.
	/// </summary>
	public enum ValidStatus
	{
		/// <summary>
		/// The item and all its children are consistent.
		/// </summary>
		Valid,

		/// <summary>
		/// The item itself is inconsistent.
		/// </summary>
		Invalid,

		/// <summary>
		/// The item is consistent, but at least one child is not.
		/// </summary>
		ChildInvalid,
	}
}
