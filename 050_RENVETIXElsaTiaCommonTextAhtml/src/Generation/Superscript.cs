/*
 * SUP element; a NormalContentInlineElement, so it carries an id, accepts style and class, and
 * tracks markers.
 */
using AngleSharp.Dom;
using EditorBrowsableAttribute = System.ComponentModel.EditorBrowsableAttribute;
using EditorBrowsableState = System.ComponentModel.EditorBrowsableState;



namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Generation
{

	public class Superscript : NormalContentInlineElement
	{
		internal Superscript(Element parent) : base(parent)
		{
		}

		public override string Name
		{
			get
			{
				return TagNames.Sup;
			}
		}
	}

}
