namespace RENVETIX.ElsaTia.UI {
	/// <summary>
	/// None is the first value, so a default MessageResult means no answer.
	/// </summary>
	public enum MessageResult {
		None,
		OK,
		Cancel,
		Yes,
		No,
		/// <summary>
		/// The box was closed without choosing a button.
		/// </summary>
		CloseButton,
		Ok = OK,
		Close = CloseButton,
		Retry,
		/// <summary>
		/// The first and second button of a box whose buttons name no standard answer.
		/// </summary>
		Button1,
		Button2
	}
}
