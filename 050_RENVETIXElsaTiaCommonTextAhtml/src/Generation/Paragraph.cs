/*
 * P element; multi-line text written into it is split into Span and LineBreak children.
 */
using AngleSharp.Dom;



namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Generation
{

	public class Paragraph : NormalContentBlockElement
	{
		internal Paragraph(Element parent) : base(parent)
		{
		}

		public override string Name
		{
			get
			{
				return TagNames.P;
			}
		}
	}

}
