/*
 * IMG element; as an InlineElement it gets an id and accepts style and class.
 */
using AngleSharp.Dom;



namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Generation
{

	public class Image : InlineElement
	{
		internal Image(Element parent) : base(parent)
		{
		}

		public override string Name
		{
			get
			{
				return TagNames.Img;
			}
		}
	}

}
