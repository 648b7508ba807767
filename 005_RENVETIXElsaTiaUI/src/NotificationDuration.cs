namespace RENVETIX.ElsaTia.UI {
	/// <summary>
	/// How long a notification stays visible; Infinite keeps it until it is dismissed.
	/// </summary>
	public enum NotificationDuration {
		Short,
		Medium,
		Long,
		VeryLong,
		Infinite
	}
}
