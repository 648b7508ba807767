using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;

namespace RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text
{
    /// <summary>
    /// Emits a small reference document into the given builder: a heading and paragraphs whose runs
    /// use the plain, bold, italic, bold italic and underlined character styles, so that a
    /// destination's output can be checked against known input.
    /// </summary>
    internal sealed class ReferenceDocumentFactory
    {
        private const double HeadingFontSize = 18.0;

        /// <summary>
        /// Emits the whole document, from StartDocument to EndDocument, into <paramref name="documentBuilder"/>.
        /// </summary>
        public ReferenceDocumentFactory(DocumentBuilder documentBuilder)
        {
            var paragraphStyle = ParagraphStyle.Default;
            var plain = CharacterStyle.Default;

            documentBuilder.StartDocument();

            documentBuilder.StartParagraph(paragraphStyle);
            documentBuilder.EmitTextRun(plain.Derive(FontStyle.Bold).Derive(FontSize.FromPoints(HeadingFontSize)), "Reference document");

            documentBuilder.StartParagraph(paragraphStyle);
            documentBuilder.EmitTextRun(plain, "Plain text, ");
            documentBuilder.EmitTextRun(plain.Derive(FontStyle.Bold), "bold text, ");
            documentBuilder.EmitTextRun(plain.Derive(FontStyle.Italic), "italic text, ");
            documentBuilder.EmitTextRun(plain.Derive(FontStyle.BoldItalic), "bold italic text");
            documentBuilder.EmitTextRun(plain, " and ");
            documentBuilder.EmitTextRun(plain.Derive(Underline.Single), "underlined text");
            documentBuilder.EmitTextRun(plain, ".");

            documentBuilder.StartParagraph(paragraphStyle);
            documentBuilder.EmitTextRun(plain, "A second paragraph with plain text only.");

            documentBuilder.EndDocument();
        }
    }
}
