using AngleSharp.Dom;


namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Generation
{
	/// <summary>
	///   Represents text that should be displayed as bold type.
	/// </summary>
	public class Bold

		: NormalContentInlineElement
	{
		internal Bold(Element parent)

			: base(parent)
		{ }

		/// <inheritdoc />
		public override string Name => TagNames.B;
	}
}
