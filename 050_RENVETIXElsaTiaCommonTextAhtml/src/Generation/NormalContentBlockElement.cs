/*
 * Base for P and H1 to H6; as an IInlineElementContainer, its multi-line text is split into Span
 * elements by WriteText.
 */
using AngleSharp.Dom;



namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Generation
{

	public abstract class NormalContentBlockElement : ContentBlockElement, IInlineElementContainer
	{
		internal NormalContentBlockElement(Element parent) : base(parent)
		{
		}
	}

}
