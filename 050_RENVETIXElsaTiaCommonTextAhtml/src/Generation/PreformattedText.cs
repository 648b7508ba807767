/*
 * PRE element; it is not an IInlineElementContainer, so multi-line text is written as plain text
 * nodes between LineBreak elements.
 */
using AngleSharp.Dom;



namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Generation
{

	public class PreformattedText : ContentBlockElement, ITextContainer
	{
		internal PreformattedText(Element parent) : base(parent)
		{
		}

		public override string Name
		{
			get
			{
				return TagNames.Pre;
			}
		}

		public void TODO()
		{
		}
	}

}
