namespace RENVETIX.ElsaTia.ApplicationModules.QueryEditors.ViewModels
{
	/// <summary>
	/// What the query tool is opened for.
	/// </summary>
	internal enum QueryToolOperationMode
	{
		/// <summary>
		/// The query tool itself, on a query of its own.
		/// </summary>
		Tool,

		/// <summary>
		/// The editor of an existing smart code.
		/// </summary>
		Editor,
	}
}
