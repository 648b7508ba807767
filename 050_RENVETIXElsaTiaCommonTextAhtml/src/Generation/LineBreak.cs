/*
 * BR element; WriteText creates and immediately closes one for each line break.
 */
using AngleSharp.Dom;



namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Generation
{

	public class LineBreak : InlineElement
	{
		internal LineBreak(Element parent) : base(parent)
		{
		}

		public override string Name
		{
			get
			{
				return TagNames.Br;
			}
		}
	}

}
