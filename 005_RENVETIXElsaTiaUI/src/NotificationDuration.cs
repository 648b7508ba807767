namespace RENVETIX.ElsaTia.UI {
	/// <summary>
	/// How long a notification stays visible; Infinite keeps it until it is dismissed.
	/// </summary>
	public enum NotificationDuration {
		Short,
		Medium,
		Long,
		VeryLong,
		Infinite,
		/// <summary>
		/// The usual duration of a notice.
		/// </summary>
		Standard = Medium,
		/// <summary>
		/// A notice that matters more stays longer.
		/// </summary>
		Important = Long,
		/// <summary>
		/// A brief notice, shorter than Short.
		/// </summary>
		Quick = 5
	}
}
