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
		Ok = OK
	}
}
