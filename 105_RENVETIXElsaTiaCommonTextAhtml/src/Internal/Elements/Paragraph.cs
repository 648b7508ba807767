/*
 * Plain paragraph whose style from ParagraphBase is given an unknown semantic intent.
 */
using RENVETIX.ElsaTia.Common.Text.DocumentModel;


namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Internal.Elements
{
	internal sealed class Paragraph

		: ParagraphBase
	{
		protected override ParagraphStyle GetParagraphStyle()
		{
			return base.GetParagraphStyle().DeriveWithSemanticIntent(SemanticIntent.Unknown);
		}
	}
}
