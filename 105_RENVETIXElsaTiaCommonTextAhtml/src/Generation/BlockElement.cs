using AngleSharp.Dom;


namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Generation
{
	/// <summary>
	///   Represents the generation context for a combined block level element.
	/// </summary>
	public abstract class BlockElement

		: Element, IElementWithIdInternal
	{
		private int Id;

		internal BlockElement(Element parent)

			: base(parent)
		{ }

		int IElementWithId.Id => Id;
		int IElementWithIdInternal.Id { get => Id; set => Id = value; }

		/// <summary>
		///   Applies the given CSS style attributes to the block element.
		/// </summary>
		/// <param name="styles">
		///   The styles.
		/// </param>
		public void SetStyle(params CssStyle[] styles)
		{
			InternalSetStyle(styles);
		}

		/// <summary>
		///   Applies the given CSS style attributes to the block element.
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
