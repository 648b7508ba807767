namespace RENVETIX.ElsaTia.UI {
	/// <summary>
	/// Button sets for message boxes; each maps to results in MessageResult.
	/// </summary>
	public enum MessageButtons {
		OK,
		OKCancel,
		YesNo,
		YesNoCancel,
		Ok = OK,
		OkAndCancel = OKCancel,
		YesAndNo = YesNo,
		YesNoAndCancel = YesNoCancel,
		OkCancel = OKCancel,
		/// <summary>
		/// No buttons: the box is closed by its content.
		/// </summary>
		Empty
	}
}
