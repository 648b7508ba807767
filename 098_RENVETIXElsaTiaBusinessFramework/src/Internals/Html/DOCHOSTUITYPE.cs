/*
 * Document host UI modes, with BROWSE as 0 and AUTHOR as 1.
 */
namespace RENVETIX.ElsaTia.BusinessFramework.HtmlControls.Internals.Html
{
	public enum DOCHOSTUITYPE
	{
		BROWSE = 0,
		AUTHOR = 1
	}
}
