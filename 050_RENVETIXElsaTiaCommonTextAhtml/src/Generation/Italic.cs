using AngleSharp.Dom;



namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Generation
{

	/// <summary>
	/// Emits an i tag with inline content.
	/// </summary>
	public class Italic : NormalContentInlineElement
	{
		internal Italic(Element parent) : base(parent)
		{
		}

		public override string Name
		{
			get
			{
				return TagNames.I;
			}
		}
	}

}
