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
		None = Uncapable,

		/// <summary>
		/// Names providers give: NotApplicable and RequestPreempted leave the item to other
		/// providers; Compatible is a general preview; the others rank a provider made for the
		/// item's kind above the general ones, the most specialized highest.
		/// </summary>
		NotApplicable = Uncapable,
		RequestPreempted = Uncapable,
		Compatible = Normal,
		Specific = Priority,
		Preferred = Priority,
		VerySpecific = Priority + 1,
		ExtraSpecialized = Priority + 2
	}
}
