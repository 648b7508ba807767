/*
 * Inline element that uses NormalInlineElement's bookmarked text output unchanged.
 */
namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Internal.Elements
{
	internal sealed class Underline

		: NormalInlineElement
	{
	}
}
