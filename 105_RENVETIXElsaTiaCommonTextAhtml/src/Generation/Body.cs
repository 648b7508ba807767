using System.Collections.Generic;
using AngleSharp.Dom;


namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Generation
{
	/// <summary>
	///   Represents the body part of a document.
	/// </summary>
	public class Body

		: StructureElement, IBlockElementContainer, IMarkerContainerInternal, IElementWithIdInternal
	{
		/// <summary>
		/// Marker fields are reached only through the internal marker container interface.
		/// </summary>
		private int Id;
		private int LastChildId;
		private List<Marker> Markers;
		private int TextLength;

		internal Body(Element parent, IElement documentElement)

			: base(parent, documentElement)
		{ }

		int IElementWithId.Id => Id;
		int IElementWithIdInternal.Id { get => Id; set => Id = value; }
		int IMarkerContainerInternal.LastChildId { get => LastChildId; set => LastChildId = value; }
		List<Marker> IMarkerContainerInternal.Markers { get => Markers; set => Markers = value; }
		int IMarkerContainerInternal.TextLength { get => TextLength; set => TextLength = value; }

		/// <inheritdoc />
		public override string Name => TagNames.Body;

		/// <summary>
		///   Applies the given CSS style attributes to the body.
		/// </summary>
		/// <param name="styles">
		///   The styles.
		/// </param>
		public void SetStyle(params CssStyle[] styles)
		{
			InternalSetStyle(styles);
		}

		/// <summary>
		///   Applies the given CSS style attributes to the body.
		/// </summary>
		/// <param name="styles">
		///   The styles.
		/// </param>
		public void SetStyle(System.Collections.Generic.IEnumerable<CssStyle> styles)
		{
			InternalSetStyle(styles);
		}

		/// <summary>
		///   Sets the class name for the element.
		/// </summary>
		/// <param name="cssClass">
		///   The name of the style class.
		/// </param>
		public void SetClass(string cssClass)
		{
			// A null class is ignored and writes no attribute.
			if (cssClass != null)
				Generator.WriteAttributeString(this, AttributeNames.Class, cssClass);
		}
	}
}
