/*
 * Base for Html and Head. Besides the parent-only form, its constructors accept an existing DOM
 * node, with either a parent element or, for the root, the generator itself.
 */
using AngleSharp.Dom;
using EditorBrowsableAttribute = System.ComponentModel.EditorBrowsableAttribute;
using EditorBrowsableState = System.ComponentModel.EditorBrowsableState;



namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Generation
{

	public abstract class StructureElement : Element
	{
		internal StructureElement(Element parent) : base(parent)
		{
		}

		internal StructureElement(Element parent, IElement documentElement) : base(parent, documentElement)
		{
		}

		internal StructureElement(HtmlGenerator generator, IElement documentElement) : base(generator, documentElement)
		{
		}
	}

}
