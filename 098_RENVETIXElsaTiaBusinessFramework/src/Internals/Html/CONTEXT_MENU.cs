/*
 * Context-menu kinds, numbered one after another from DEFAULT at 0 through ENTITY at 12.
 */
namespace RENVETIX.ElsaTia.BusinessFramework.HtmlControls.Internals.Html
{
	public enum CONTEXT_MENU
	{
		DEFAULT = 0,
		IMAGE,
		CONTROL,
		TABLE,
		TEXTSELECT,
		ANCHOR,
		UNKNOWN,
		IMGDYNSRC,
		DEBUG,
		VSCROLL,
		HSCROLL,
		MEDIA,
		ENTITY,
	}
}
