/*
 * Base for the table parts, columns and list items defined here. The id is stored privately; it is
 * publicly readable and set only by the generator through the internal interface. SetStyle
 * forwards to the shared style writer, and SetClass writes a class attribute but skips null.
 */
using System.Collections.Generic;
using AngleSharp.Dom;
using EditorBrowsableAttribute = System.ComponentModel.EditorBrowsableAttribute;
using EditorBrowsableState = System.ComponentModel.EditorBrowsableState;



namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Generation
{

	public abstract class MiscElement : Element, IElementWithIdInternal
	{
		private int Id;

		internal MiscElement(Element parent) : base(parent)
		{
		}

		int IElementWithId.Id
		{
			get
			{
				return Id;
			}
		}

		int IElementWithIdInternal.Id
		{
			get
			{
				return Id;
			}

			set
			{
				Id = value;
			}
		}

		public void SetStyle(params CssStyle[] styles)
		{
			InternalSetStyle(styles);
		}

		public void SetStyle(IEnumerable<CssStyle> styles)
		{
			InternalSetStyle(styles);
		}

		public void SetClass(string cssClass)
		{
			if (cssClass != null)
			{
				Generator.WriteAttributeString(this, AttributeNames.Class, cssClass);
			}
		}

	}

}
