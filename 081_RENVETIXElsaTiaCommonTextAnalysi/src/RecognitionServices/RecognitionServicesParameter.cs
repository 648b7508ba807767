/*
 * Collects settings for recognition services and builds the underlying text analysis parameter
 * lazily. The constructor stores only a factory. The first read of GroupedDocumentTextSegments,
 * ContentExtent, DocumentContents or MostUsedLanguage creates the Container with the paragraph
 * settings current at that moment. Those setters must therefore be called before any such read,
 * because later changes do not reach segments already built.
 */
using System.Globalization;
using NLog;
using RENVETIX.ElsaTia.Common.Text;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RENVETIX.ElsaTia.Common.TextAnalysis.RecognitionServices;

public sealed class RecognitionServicesParameter {

    private static readonly Logger Log = LogManager.GetCurrentClassLogger();

    private readonly Func<Container> TextAnalysisParameterFactory;
    private Container _TextAnalysisParameter;

    public IReadOnlyDictionary<CultureInfo, List<ITextContainer>> GroupedDocumentTextSegments => TextAnalysisParameter.GroupedDocumentTextSegments;
    public Dictionary<Guid, AllowedDocumentType> DocumentGuid2AllowedDocumentType { get; set; } = [];
    public IList<string> ExistingCodes { get; set; } = [];
    public ContentExtent ContentExtent => TextAnalysisParameter.ContentExtent;
    public IReadOnlyDictionary<Guid, string> DocumentContents => TextAnalysisParameter.DocumentContents;
    public int MinimumParagraphLength { get; set; } = 100;
    public int MaximumParagraphLength { get; set; } = 1500;
    public ParagraphProcessingType ParagraphProcessing { get; set; } = ParagraphProcessingType.Merge;
    public bool DropDuplicateParagraphs { get; set; } = true;
    public int MinDocuments { get; set; } = 3;

    // === Members ===
    private Container TextAnalysisParameter => _TextAnalysisParameter ??= TextAnalysisParameterFactory();

    public RecognitionServicesParameter(ContentExtent contentExtent, IDictionary<Guid, string> documentContents) {
        TextAnalysisParameterFactory = () => new Container(contentExtent, documentContents, MinimumParagraphLength,
            MaximumParagraphLength,
            ParagraphProcessing,
            DropDuplicateParagraphs,
            MinDocuments
        );
    }
    private sealed class Container : TextAnalysisParameter {

        public Container(ContentExtent contentExtent, IDictionary<Guid, string> documentContents,
            int minimumParagraphLength,
            int maximumParagraphLength,
            ParagraphProcessingType paragraphProcessing,
            bool dropDuplicateParagraphs,
            int minDocuments
        ) : base(contentExtent, documentContents, minimumParagraphLength, maximumParagraphLength, paragraphProcessing, dropDuplicateParagraphs,
            minDocuments) {
            // The container always sets UseAllLanguages, the one setting callers of this class
            // cannot change.
            UseAllLanguages = true;
        }
    }

    /// <summary>
    /// Sums content length per language, keyed by English name, and returns the largest; e.g.
    /// German with 900 characters and English with 400 gives German. With no groups, MaxBy throws,
    /// because the key-value pairs are value types.
    /// </summary>
    public string MostUsedLanguage => GroupedDocumentTextSegments.ToDictionary(cultureInfoAndTextSegments => cultureInfoAndTextSegments.Key.EnglishName,
            cultureInfoAndTextSegments => cultureInfoAndTextSegments.Value.Sum(textContainer => textContainer.Content.Length))
        .MaxBy(kvp => kvp.Value).Key;
}
