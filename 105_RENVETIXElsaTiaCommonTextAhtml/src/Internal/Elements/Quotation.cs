namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Internal.Elements
{
	internal sealed class Quotation

		: NormalInlineElement
	{
		// Best to use unicode character to be close to HTML rendering, (U+201D / &rdquo;)
		private const string QuotationMarkStart = "\u201D";
		private const string QuotationMarkEnd = "\u201D";

		protected override void EnterOverride()
		{
			// The start mark is emitted before the base call so it precedes the bookmark and the
			// element's text.
			EmitText(QuotationMarkStart);
			base.EnterOverride();
		}

		protected override void ExitOverride()
		{
			base.ExitOverride();
			EmitText(QuotationMarkEnd);
		}
	}
}
