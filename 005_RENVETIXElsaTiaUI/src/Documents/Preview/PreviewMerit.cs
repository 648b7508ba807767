namespace RENVETIX.ElsaTia.UI.Documents.Preview {
	/// <summary>
	/// Values are in ascending order of preference, from Uncapable to Priority.
	/// </summary>
	public enum PreviewMerit {
		Uncapable,
		Fallback,
		Normal,
		Priority
	}
}
