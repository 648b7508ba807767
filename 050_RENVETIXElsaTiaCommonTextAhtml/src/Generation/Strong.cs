/*
 * STRONG element; apart from its tag name it behaves like every other NormalContentInlineElement,
 * with an id, style, class and marker tracking.
 */
using AngleSharp.Dom;
using EditorBrowsableAttribute = System.ComponentModel.EditorBrowsableAttribute;
using EditorBrowsableState = System.ComponentModel.EditorBrowsableState;



namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Generation
{

	public class Strong : NormalContentInlineElement
	{
		internal Strong(Element parent) : base(parent)
		{
		}

		public override string Name
		{
			get
			{
				return TagNames.Strong;
			}
		}
	}

}
