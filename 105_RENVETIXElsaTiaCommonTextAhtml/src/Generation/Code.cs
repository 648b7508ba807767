using AngleSharp.Dom;


namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Generation
{
	/// <summary>
	///   Represents a section of text that should be displayed using a code style.
	/// </summary>
	public class Code

		: NormalContentInlineElement
	{
		internal Code(Element parent)

			: base(parent)
		{ }

		/// <inheritdoc />
		public override string Name => TagNames.Code;
	}
}
