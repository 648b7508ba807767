/*
 * Adds marker tracking to MiscElement. The last child id, pending markers and running text length
 * live in private fields, reachable only through the internal interface. The generator reads and
 * updates them as children and text are added.
 */
using System.Collections.Generic;
using AngleSharp.Dom;
using EditorBrowsableAttribute = System.ComponentModel.EditorBrowsableAttribute;
using EditorBrowsableState = System.ComponentModel.EditorBrowsableState;



namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Generation
{

	public abstract class MiscContentElement : MiscElement, IMarkerContainerInternal
	{
		private int LastChildId;
		private List<Marker> Markers;
		private int TextLength;

		internal MiscContentElement(Element parent) : base(parent)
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
