/*
 * Base for inline elements that emit their node's text between a bookmark start and end.
 */
namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Internal.Elements
{
	internal abstract class NormalInlineElement

		: InlineElement
	{
		protected override void EnterOverride()
		{
			base.EnterOverride();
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
