namespace RENVETIX.ElsaTia.ApplicationModules.Tools.OpenAICoding.Internal
{
	/// <summary>
	/// Defines the navigation operations between the views of the OpenAI coding tool.
	/// </summary>
	public enum NavigationOperation
	{
		/// <summary>
		/// Navigation backward to a displyed view.
		/// </summary>
		Backward,

		/// <summary>
		/// Navigation forward from a displyed view.
		/// </summary>
		Forward,

		/// <summary>
		/// Close the window where the views are displayed in.
		/// </summary>
		Close,

		/// <summary>
		/// Bring the window where the views are displayed in to the front.
		/// </summary>
		BringToFront
	}
}
