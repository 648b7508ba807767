/*
 * Splits a document's text into ranges at a requested extent: words, sentences, lines, paragraphs
 * or chapters. InternalQueryMerit reports Normal merit for exactly those five extents and
 * Uncapable for any other. Execute detects the language first, then hands word and sentence
 * splitting to ICUTextSplitter with that culture and the other three extents to TextSplitter.
 */
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Common.Text;

namespace RENVETIX.ElsaTia.Common.TextAnalysis.LingualServices; 
public class BoundaryService : ServiceBase<BoundaryService.BoundaryServiceParameters, List<Range>> {

    public struct BoundaryServiceParameters {
        public Guid             DocumentGuid;
        public string           DocumentContent;
        public ContentExtent ContentExtent;
    }

    protected override void CheckParameters(BoundaryServiceParameters parameters) {
        Contract.RequiresNotNull(parameters.DocumentGuid, nameof(parameters.DocumentGuid));
        Contract.RequiresNotNull(parameters.DocumentContent, nameof(parameters.DocumentContent));
        Contract.RequiresNotNull(parameters.ContentExtent, nameof(parameters.ContentExtent));
    }

    protected override ServiceMerit InternalQueryMerit(BoundaryServiceParameters parameters) {
        var extent = parameters.ContentExtent;
        // Any other extent yields Uncapable, signalling that this service cannot handle it.
        if(extent is ContentExtent.Sentence or ContentExtent.Word or ContentExtent.Line or ContentExtent.Paragraph or ContentExtent.Chapter)
            return ServiceMerit.Normal;
        return ServiceMerit.Uncapable;
    }

    public static IEnumerable<Range>? Execute(BoundaryServiceParameters parameters) {
        // The culture is detected for every extent, though only the Word and Sentence branch uses
        // it.
        var detectedCultureInfo = LanguageDetectionService.Execute(new LanguageDetectionService.Parameters { Text = parameters.DocumentContent });

        switch(parameters.ContentExtent) {
        // Word and Sentence share one branch, and the extent itself is passed on to choose the
        // kind of break.
        case ContentExtent.Word:
        case ContentExtent.Sentence:
            return ICUTextSplitter.Split(parameters.DocumentContent, detectedCultureInfo, parameters.ContentExtent);
        case ContentExtent.Line:
            return TextSplitter.GetLines(parameters.DocumentContent);
        case ContentExtent.Paragraph:
            return TextSplitter.GetParagraphs(parameters.DocumentContent);
        case ContentExtent.Chapter:
            return TextSplitter.GetChapters(parameters.DocumentContent);
        // Unsupported extents return null, not an empty sequence, in line with the Uncapable merit
        // above.
        default: return null;
        }
    }
}
