/*
 * Renders an anchor as a hyperlink around its inline content when its href is non-empty: the link
 * opens before the base enter step and closes after the base exit step.
 */
using AngleSharp.Dom;

namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Internal.Elements
{
	internal sealed class Anchor : NormalInlineElement
	{
		protected override void EnterOverride()
		{
			var href = Node.Element.GetAttribute(AttributeNames.Href);
			if (!string.IsNullOrEmpty(href))
			{
				Converter.DocumentBuilder.StartHyperlink(href);
			}

			base.EnterOverride();
		}

		protected override void ExitOverride()
		{
			base.ExitOverride();

			if (!string.IsNullOrEmpty(Node.Element.GetAttribute(AttributeNames.Href)))
			{
				Converter.DocumentBuilder.EndHyperlink();
			}
		}
	}
}
