/*
 * Q element; inherits id and marker tracking from NormalContentInlineElement.
 */
using AngleSharp.Dom;



namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Generation
{

	public class Quotation : NormalContentInlineElement
	{
		internal Quotation(Element parent) : base(parent)
		{
		}

		public override string Name
		{
			get
			{
				return TagNames.Q;
			}
		}
	}

}
