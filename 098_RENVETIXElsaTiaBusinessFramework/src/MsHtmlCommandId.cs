namespace RENVETIX.ElsaTia.BusinessFramework.HtmlControls
{
	/// <summary>
	/// Commands of the HTML document's command group (CGID_MSHTML), by their numbers in the
	/// Windows SDK.
	/// </summary>
	public enum MsHtmlCommandId
	{
		IDM_COPY = 15,
		IDM_CUT = 16,
		IDM_SETDIRTY = 2342,
		IDM_CARETBROWSINGMODE = 2436
	}

	/// <summary>
	/// Commands of the edit state command group (CGID_EditStateCommands), by their numbers in the
	/// Windows SDK.
	/// </summary>
	public enum EditStateCommandId
	{
		IDM_CONTEXT = 1
	}
}
