/*
 * Double-click behaviours for a document host: DEFAULT is 0, SHOWPROPERTIES 1 and SHOWCODE 2.
 */
namespace RENVETIX.ElsaTia.BusinessFramework.HtmlControls.Internals.Html
{
	public enum DOCHOSTUIDBLCLICK
	{
		DEFAULT = 0,
		SHOWPROPERTIES = 1,
		SHOWCODE = 2
	}
}
