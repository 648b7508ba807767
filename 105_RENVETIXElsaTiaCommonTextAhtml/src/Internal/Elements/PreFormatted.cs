/*
 * Paragraph that uses ParagraphBase's start, bookmark and text output unchanged.
 */
namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Internal.Elements
{
	internal sealed class PreFormatted

		: ParagraphBase
	{
	}
}
