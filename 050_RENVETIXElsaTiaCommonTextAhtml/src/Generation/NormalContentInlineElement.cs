/*
 * Base for inline tags that hold text, such as SPAN, STRONG and A. It adds the same
 * marker-tracking state as MiscContentElement on top of InlineElement's id, so markers inside such
 * a tag resolve against its id, text length or last child.
 */
using System.Collections.Generic;
using System.ComponentModel;
using AngleSharp.Dom;
using EditorBrowsableAttribute = System.ComponentModel.EditorBrowsableAttribute;
using EditorBrowsableState = System.ComponentModel.EditorBrowsableState;



namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Generation
{

	public abstract class NormalContentInlineElement : InlineElement, IInlineElementContainer, ITextContainer, IMarkerContainerInternal
	{
		private int LastChildId;
		private List<Marker> Markers;
		private int TextLength;

		internal NormalContentInlineElement(Element parent) : base(parent)
		{
		}

		int IMarkerContainerInternal.LastChildId
		{
			get
			{
				return LastChildId;
			}

			set
			{
				LastChildId = value;
			}
		}

		 List<Marker> IMarkerContainerInternal.Markers
		{
			get
			{
				return Markers;
			}

			set
			{
				Markers = value;
			}
		}

		int IMarkerContainerInternal.TextLength
		{
			get
			{
				return TextLength;
			}

			set
			{
				TextLength = value;
			}
		}
	}

}
