/*
 * SPAN element; WriteText uses it to wrap each non-empty line and the trailing space.
 */
using AngleSharp.Dom;



namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Generation
{

	public class Span : NormalContentInlineElement
	{
		internal Span(Element parent) : base(parent)
		{
		}

		public override string Name
		{
			get
			{
				return TagNames.Span;
			}
		}
	}

}
