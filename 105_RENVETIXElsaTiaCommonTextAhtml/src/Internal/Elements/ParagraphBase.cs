/*
 * Base for paragraphs: it starts the paragraph, then the bookmark, then emits the node's text.
 */
namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Internal.Elements
{
	internal abstract class ParagraphBase

		: BlockElement
	{
		protected override void EnterOverride()
		{
			base.EnterOverride();

			StartParagraph();
			StartBookmark();
			EmitText(Node.Text);
		}

		protected override void ExitOverride()
		{
			EndBookmark();
			base.ExitOverride();
		}
	}
}
