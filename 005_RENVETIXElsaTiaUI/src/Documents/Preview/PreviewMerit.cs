namespace RENVETIX.ElsaTia.UI.Documents.Preview {
	/// <summary>
	/// Values are in ascending order of preference, from Uncapable to Priority.
	/// </summary>
	public enum PreviewMerit {
		Uncapable,
		Fallback,
		Normal,
		Priority,

		/// <summary>
		/// The provider cannot preview the item.
		/// </summary>
		None = Uncapable
	}
}
