using AngleSharp.Dom;


namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Generation
{
	/// <summary>
	///   Represents a horizontal line that separates content.
	/// </summary>
	public class ContentSeparator

		: BlockElement
	{
		internal ContentSeparator(Element parent)

			: base(parent)
		{ }

		/// <inheritdoc />
		public override string Name => TagNames.Hr;
	}
}
