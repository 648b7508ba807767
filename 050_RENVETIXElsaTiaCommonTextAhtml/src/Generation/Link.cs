/*
 * A element, with id and marker tracking inherited from NormalContentInlineElement.
 */
using AngleSharp.Dom;



namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Generation
{

	public class Link : NormalContentInlineElement
	{
		internal Link(Element parent) : base(parent)
		{
		}

		public override string Name
		{
			get
			{
				return TagNames.A;
			}
		}
	}

}
