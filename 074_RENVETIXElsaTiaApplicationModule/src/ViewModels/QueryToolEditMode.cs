namespace RENVETIX.ElsaTia.ApplicationModules.QueryEditors.ViewModels
{
	/// <summary>
	/// Which of its two graphs the query tool edits.
	/// </summary>
	public enum QueryToolEditMode
	{
		/// <summary>
		/// The query term.
		/// </summary>
		Query,

		/// <summary>
		/// The scope that limits the query's results.
		/// </summary>
		Scope,
	}
}
