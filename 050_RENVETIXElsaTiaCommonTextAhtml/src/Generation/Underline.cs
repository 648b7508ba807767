/*
 * U element; inherits id, style, class and marker tracking from NormalContentInlineElement.
 */
using AngleSharp.Dom;



namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Generation
{

	public class Underline : NormalContentInlineElement
	{
		internal Underline(Element parent) : base(parent)
		{
		}

		public override string Name
		{
			get
			{
				return TagNames.U;
			}
		}
	}

}
