/*
 * Base for HEAD children; Meta, Style and Title derive from it.
 */
namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Generation
{
	public abstract class HeaderElement : Element
	{
		internal HeaderElement(Element parent) : base(parent)
		{
		}
	}

}
