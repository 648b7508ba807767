/*
 * Abstract base for inline elements; it adds only a protected constructor.
 */
namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Internal.Elements
{
	internal abstract class InlineElement

		: Element
	{
		protected InlineElement()
		{ }
	}
}
