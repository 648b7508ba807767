/*
 * Bind verbs GET, POST, PUT and CUSTOM, numbered 0 to 3 and backed by uint.
 */
namespace RENVETIX.ElsaTia.BusinessFramework.HtmlControls.Internals.Html
{
	public enum BINDVERB : uint
	{
		BINDVERB_GET = 0,
		BINDVERB_POST = 1,
		BINDVERB_PUT = 2,
		BINDVERB_CUSTOM = 3
	}
}
