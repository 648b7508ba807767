namespace RENVETIX.ElsaTia.BusinessFramework.Text.AsposeHtmlConverter
{
	/// <summary>
	/// Event types used by AsposeHtmlConverter to broadcast messages to event listeners
	/// </summary>
	public enum EventType
	{
		/// <summary>
		/// Exception 
		/// </summary>
		Exception,

		/// <summary>
		/// Max pages
		/// </summary>
		Max,

		/// <summary>
		/// Pages rendered so far
		/// </summary>
		Done,

		/// <summary>
		/// URL
		/// </summary>
		Url,

		/// <summary>
		/// Status
		/// </summary>
		Status,

		/// <summary>
		/// Image
		/// </summary>
		Image,

		/// <summary>
		/// Warning meassage
		/// </summary>
		Warning,

		/// <summary>
		/// Unknown event type
		/// </summary>
		Unknown
	}
}
