/*
 * SUB element; like the other NormalContentInlineElement subclasses, it differs from them only in
 * the tag name returned by Name.
 */
using AngleSharp.Dom;
using EditorBrowsableAttribute = System.ComponentModel.EditorBrowsableAttribute;
using EditorBrowsableState = System.ComponentModel.EditorBrowsableState;



namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Generation
{

	public class Subscript : NormalContentInlineElement
	{
		internal Subscript(Element parent) : base(parent)
		{
		}

		public override string Name
		{
			get
			{
				return TagNames.Sub;
			}
		}
	}

}
