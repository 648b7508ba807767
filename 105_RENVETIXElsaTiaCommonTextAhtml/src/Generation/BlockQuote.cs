using AngleSharp.Dom;


namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Generation
{
	/// <summary>
	///   Represents a formatted block of quoted text.
	/// </summary>
	public class BlockQuote

		: ContentBlockElement, IBlockElementContainer
	{
		internal BlockQuote(Element parent)

			: base(parent)
		{ }

		/// <inheritdoc />
		public override string Name => TagNames.BlockQuote;
	}
}
