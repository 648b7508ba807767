namespace RENVETIX.ElsaTia.ApplicationModules.Managers.Browsers
{
	/// <summary>
	/// The QuotationBrowserContext defines a hierarchy switiches
	/// </summary>
	public enum QuotationBrowserContext
	{
		/// <summary>
		/// The subordinated context is default.
		/// </summary>
		Project,
		/// <summary>
		/// Term and QueryContext are never produced by GetQueryContext, so such browsers are only
		/// reused for the same context.
		/// </summary>
		Term,
		Tag,
		TagGroup,
		Memo,
		MemoGroup,
		QueryContext
	}
}
