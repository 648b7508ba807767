/*
 * Stores the per-block marker state behind the explicit IMarkerContainerInternal implementation,
 * so a content block such as a quotation keeps its own child id counter, marker list and text
 * length, apart from its parent's.
 */
using System.Collections.Generic;
using AngleSharp.Dom;


namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Generation
{
	/// <summary>
	///   Represents a combined block level element that can contain content elements.
	/// </summary>
	public abstract class ContentBlockElement

		: BlockElement, IMarkerContainerInternal
	{
		/// <summary>
		/// Reachable only through the interface properties below, so other code can't reach this
		/// state by accident through the public BlockElement API.
		/// </summary>
		private int LastChildId;
		private List<Marker> Markers;
		private int TextLength;

		internal ContentBlockElement(Element parent)

			: base(parent)
		{ }

		int IMarkerContainerInternal.LastChildId { get => LastChildId; set => LastChildId = value; }
		List<Marker> IMarkerContainerInternal.Markers { get => Markers; set => Markers = value; }
		int IMarkerContainerInternal.TextLength { get => TextLength; set => TextLength = value; }
	}
}
