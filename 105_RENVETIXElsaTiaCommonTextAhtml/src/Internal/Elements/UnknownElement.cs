/*
 * Element with no overrides, so it uses Element's default handling.
 */
namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Internal.Elements
{
	internal sealed class UnknownElement

		: Element
	{
	}
}
