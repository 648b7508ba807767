/*
 * Collects text quotations from tags and tag groups, and text-bearing documents from document
 * groups, then splits their text into word locations. Words come either from plain word
 * segmentation or, when UseLemma is set or SelectedPartsOfSpeech is non-null, from the registered
 * lexemisation service. Each word's range is shifted by the start of its quotation location or
 * paragraph, so offsets point into the whole source. The longer runs report progress to an
 * IWorkClient and stop with an empty result once it is canceled. GetTextSegments adds its result
 * count to TotalNumberOfResults.
 */
using RENVETIX.ElsaTia.BusinessFramework.Text.Surveys;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Async;
using RENVETIX.ElsaTia.Common.MachineLearning;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Common.TextAnalysis;
using RENVETIX.ElsaTia.Common.TextAnalysis.LingualServices;
using LingualServices = RENVETIX.ElsaTia.Common.TextAnalysis.LingualServices;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.BusinessModel.Surveys;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.Services.Documents;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.WordCount;

public class WordCountHelper
{
    #region Public Properties

    /// <summary>
    /// Reset to false by GetQuotations over a tag sequence; nothing in this class sets it to true.
    /// </summary>
    public bool Canceled { get; private set; }
    public bool UseLemma { get; set; }
    /// <summary>
    /// Any non-null list, even an empty one, sends word extraction down the lexemisation path
    /// instead of plain segmentation.
    /// </summary>
    public List<PartOfSpeech> SelectedPartsOfSpeech { get; set; }

    #endregion Public Properties

    #region Public Constructors

    /// <summary>
    /// Without lemma or part-of-speech settings, words are found by plain segmentation.
    /// </summary>
    public WordCountHelper()
    {
        UseLemma = false;
    }

    public WordCountHelper(bool useLemma)
    {
        UseLemma = useLemma;
    }

    public int NumberOfEntitys { get; set; }

    /// <summary>
    /// GetTextSegments only adds to this total; nothing here resets it, so it sums every call made
    /// on this instance.
    /// </summary>
    public int TotalNumberOfResults { get; set; }

    public WordCountHelper(bool useLemma, List<PartOfSpeech> selectedPartsOfSpeech)
    {
        UseLemma = useLemma;
        SelectedPartsOfSpeech = selectedPartsOfSpeech;
    }

    #endregion Public Constructors

    #region Public Methods

    /// <summary>
    /// Results go into a set, so a quotation reached through several tags appears once, as judged
    /// by Quotation's equality.
    /// </summary>
    public List<Quotation> GetQuotations(IEnumerable<Tag> tags, List<Source> filteredSources, bool includesPDF = true)
    {
        Canceled = false;
        HashSet<Quotation> result = new();

        foreach (Tag tag in tags)
        {
            result.AddRange(GetQuotations(tag, filteredSources, includesPDF));
        }

        return result.ToList();
    }

    /// <summary>
    /// PDF quotations are always included here, and no source filter is applied.
    /// </summary>
    public List<Quotation> GetQuotations(Tag tag)
    {
        List<Quotation> result = new();

        var quotations = tag.AllQueryElements;
        if (quotations is null)
        {
            return result;
        }

        return quotations
            .Where(q => IsTextQuotation(q, true))
            .ToList();
    }

    /// <summary>
    /// A null or empty filteredSources means no source filter; otherwise only quotations whose
    /// source is in the list are kept.
    /// </summary>
    public List<Quotation> GetQuotations(Tag tag, List<Source> filteredSources, bool includesPDF = true)
    {
        List<Quotation> result = new();

        var quotations = tag.AllQueryElements;
        if (quotations is null)
        {
            return result;
        }

        IEnumerable<Quotation> filtered = quotations.Where(q => IsTextQuotation(q, includesPDF));

        if (filteredSources is not null && filteredSources.Any())
        {
            filtered = filtered
                .Where(q => q.Source is not null && filteredSources.Contains(q.Source));
        }

        return filtered.ToList();
    }

    /// <summary>
    /// Searches every source, with no source filter, and succeeds only if a quotation has a plain
    /// text or PDF text location.
    /// </summary>
    public bool ContainsCodesWithTextQuotations(IEnumerable<Tag> tags, bool includesPDF = true)
    {
        return GetQuotations(tags, null, includesPDF)
            .Any(q => q.Location != null && (q.Location is TextLocation || q.Location is PDFTextLocation));
    }

    public List<Quotation> GetQuotations(IEnumerable<TagGroup> groups)
    {
        return GetQuotations(groups, new());
    }

    /// <summary>
    /// filteredSources must not be null because Any() is called on it. Both branches include PDF
    /// quotations, since the filtered overload keeps its default includesPDF of true.
    /// </summary>
    public List<Quotation> GetQuotations(IEnumerable<TagGroup> groups, List<Source> filteredSources)
    {
        HashSet<Quotation> result = new();

        foreach (TagGroup group in groups)
        {
            foreach (Tag tag in group.AllQueryElements)
            {
                List<Quotation> tagQuotations = new();
                if (filteredSources.Any())
                {
                    tagQuotations = GetQuotations(tag, filteredSources);
                }
                else
                {
                    tagQuotations = GetQuotations(tag);
                }
                result.AddRange(tagQuotations);
            }
        }

        return result.ToList();
    }

    /// <summary>
    /// Uses an empty source filter, so all text, memo and PDF quotations of the groups' tags count.
    /// </summary>
    public bool ContainsCodesWithTextQuotations(IEnumerable<TagGroup> groups)
    {
        return GetQuotations(groups).Count > 0;
    }

    /// <summary>
    /// The quotation is grouped by source and overlap first, so words are read per overlap location
    /// rather than from the quotation as a whole.
    /// </summary>
    public List<WordLocation> GetWords(Quotation quotation, ProjectSession session, IWorkClient client)
    {
        var quotations = new List<Quotation>() { quotation };
        List<TagQuotationRangeCollector> tagQuotationRangeCollector = GetRanges(quotations, client);
        List<WordLocation> result = new();
        foreach (TagQuotationRangeCollector collector in tagQuotationRangeCollector)
        {
            result.AddRange(GetWords(collector, session));
        }
        return result;
    }

    /// <summary>
    /// Progress rises by one per quotation. If the client is canceled, partial results are dropped
    /// and an empty dictionary is returned. Quotations that yield no text or no words get no entry.
    /// </summary>
    public Dictionary<Quotation, List<WordLocation>> GetWords(List<Quotation> quotations, ProjectSession session, IWorkClient client)
    {
        Contract.RequiresNotNull(quotations, nameof(quotations));
        Contract.RequiresNotNull(client, nameof(client));
        Contract.RequiresNotNull(session, nameof(session));

        Dictionary<Quotation, List<WordLocation>> result = new();

        foreach (Quotation quotation in quotations)
        {
            if (client != null)
            {
                if (client.IsCanceled)
                {
                    return new Dictionary<Quotation, List<WordLocation>>();
                }
                else
                {
                    client.SetProgress(client.ProgressValue + 1);
                }
            }
            string fulltext = GetText(quotation, session);
            if (!string.IsNullOrEmpty(fulltext))
            {
                List<WordLocation> wordLocations = new();

                // For example, a quotation starting at 120 with a word at relative range 5, length
                // 4 gives the word location 125 to 129.
                int start = GetStart(quotation.Location);

                // Documents are identified by their number and memos by their name; any other
                // source gets an empty identifier.
                string sourceIdentifier = quotation.Source is Document doc ? doc.Number.ToString() : (quotation.Source is Memo memo ? memo.Name : string.Empty);

                if (this.UseLemma || SelectedPartsOfSpeech != null)
                {
                    wordLocations = this.DetermineLexemes(fulltext, sourceIdentifier, start);
                }
                else
                {
                    List<ITextContainer> containers = this.DetermineWords(fulltext, quotation.Source.Id);
                    foreach (ITextContainer container in containers)
                    {
                        var range = container.AbsoluteRange;
                        string word = container.Content;
                        // Empty segments are skipped so that only real words are stored.
                        if (!string.IsNullOrEmpty(word))
                            wordLocations.Add(new WordLocation(word, word, RENVETIX.ElsaTia.Common.MachineLearning.PartOfSpeech.Unknown, sourceIdentifier, start + range.Start, start + range.Start + range.Length));
                    }
                }

                if (wordLocations.Any())
                {
                    result[quotation] = wordLocations;
                }
            }
        }
        return result;
    }

    /// <summary>
    /// current is the progress value reported before the first paragraph, and it rises by one per
    /// paragraph. Each paragraph's absolute start is added to word offsets, so locations point into
    /// the whole source. Cancellation returns an empty list and discards earlier paragraphs.
    /// </summary>
    public IEnumerable<WordLocation> GetTextSegments(Source source, List<ITextContainer> paragraphs, IWorkClient client, int current, ProjectSession session)
    {
        var progress = current;
        List<WordLocation> result = new();

        foreach (ITextContainer container in paragraphs)
        {
            int start = container.AbsoluteRange.Start;

            if (ProgressCanceled(client))
            {
                return new List<WordLocation>();
            }
            else if (client is not null)
            {
                client.SetProgress(progress);
            }

            List<WordLocation> segments = new();
            string sourceIdentifier = source is Document doc ? doc.Number.ToString() : (source is Memo memo ? memo.Name : string.Empty);

            if (this.UseLemma || SelectedPartsOfSpeech != null)
            {
                segments = this.DetermineLexemes(container.Content, sourceIdentifier, start);
            }
            else
            {
                foreach (ITextContainer word in this.DetermineWords(container.Content, source.Id))
                {
                    var range = word.AbsoluteRange;
                    var text = word.Content;
                    if (!string.IsNullOrEmpty(text))
                    {
                        segments.Add(new WordLocation(text, text, PartOfSpeech.Unknown, sourceIdentifier, range.Start + start, range.Start + range.Length + start));
                    }
                }
            }

            progress++;
            result.AddRange(segments);
        }

        this.TotalNumberOfResults += result.Count;
        return result;
    }

    /// <summary>
    /// Sources without textual content still qualify when they are survey documents, whose text
    /// comes from the survey analysis provider in GetText.
    /// </summary>
    public static bool CanProvideText(Source source)
    {
        if (source is null)
        {
            return false;
        }
        else if (!source.HasTextualContent)
        {
            if (source is Document doc && doc.IsSurveyDocument)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        return true;
    }

    public bool ContainsTextDocument(IEnumerable<Document> documents)
    {
        if (documents is null)
        {
            return false;
        }
        else if (!documents.Any())
        {
            return false;
        }

        return documents.Any(d => WordCountHelper.CanProvideText(d));
    }

    /// <summary>
    /// Each qualifying source's full text is split into sentences, and these serve as the
    /// paragraphs for GetTextSegments. Sources with no text are left out of the result.
    /// </summary>
    internal Dictionary<Source, List<ITextContainer>> GetParagraghs(IEnumerable<Source> sources, ProjectSession session)
    {
        Contract.RequiresNotNull(sources, nameof(sources));
        Contract.RequiresNotNull(session, nameof(session));

        Dictionary<Source, List<ITextContainer>> result = new();

        foreach (Source s in sources)
        {
            if (WordCountHelper.CanProvideText(s))
            {
                List<ITextContainer> para = new();
                string fulltext = GetText(s, session);

                if (!string.IsNullOrEmpty(fulltext))
                {
                    // Sentence segmentation always uses the neutral English culture, whatever the
                    // language of the text.
                    var containers = LingualServices.SegmentationService.Execute(new CultureInfo(StringExtensions.NlsNeutral("en")), s.Id, fulltext, ContentExtent.Sentence, 0);

                    foreach (ITextContainer container in containers)
                    {
                        para.Add(container);
                    }
                    result[s] = para;
                }
            }
        }

        return result;
    }

    public bool ContainsTextDocument(IEnumerable<DocumentGroup> groups)
    {
        if (groups is null)
        {
            return false;
        }
        else if (!groups.Any())
        {
            return false;
        }

        foreach (var group in groups)
        {
            foreach (var document in group.AllQueryElements)
            {
                if (CanProvideText(document))
                {
                    return true;
                }
            }
        }

        return false;
    }

    /// <summary>
    /// Keeps each text-capable document once per group and orders it by document number. Groups
    /// left with no such documents are omitted.
    /// </summary>
    public Dictionary<DocumentGroup, List<Document>> GetDocuments(IEnumerable<DocumentGroup> groups)
    {
        Dictionary<DocumentGroup, List<Document>> result = new();
        foreach (var group in groups)
        {
            var groupDocuments = new List<Document>();
            foreach (Document source in group.AllQueryElements)
            {
                if (WordCountHelper.CanProvideText(source) && !groupDocuments.Contains(source))
                {
                    groupDocuments.Add(source);
                }
            }
            if (groupDocuments.Count > 0)
            {
                result[group] = groupDocuments.OrderBy(d => d.Number).ToList();
            }
        }
        return result;
    }

    /// <summary>
    /// Applies the per-source sentence split to each group's ordered document list, so groups
    /// without text documents do not appear.
    /// </summary>
    internal Dictionary<DocumentGroup, Dictionary<Source, List<ITextContainer>>> GetParagraghs(IEnumerable<DocumentGroup> groups, ProjectSession session)
    {
        Dictionary<DocumentGroup, Dictionary<Source, List<ITextContainer>>> result = new();

        var documents = GetDocuments(groups);

        foreach (var group in documents)
        {
            var paragraphs = GetParagraghs(group.Value, session);
            result[group.Key] = paragraphs;
        }

        return result;
    }

    #endregion Public Methods

    #region Private Methods

    /// <summary>
    /// Memos and text documents always count. PDF documents count only when includesPDF is true,
    /// and quotations without a source never count.
    /// </summary>
    private bool IsTextQuotation(Quotation quotation, bool includesPDF = true)
    {
        if (quotation.Source is null)
        {
            return false;
        }

        // && binds tighter than ||, so the document test applies only to the second operand.
        if (quotation.Source is Memo || quotation.Source is Document doc && doc.IsTextDocument)
        {
            return true;
        }

        if (includesPDF)
        {
            if (quotation.Source is Document doc2 && doc2.IsPDFDocument)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Each overlap key is a location shared by one or more quotations. The first quotation
    /// supplies the source and medium, and the text is limited to the overlap location.
    /// </summary>
    private List<WordLocation> GetWords(TagQuotationRangeCollector collector, ProjectSession session)
    {
        List<WordLocation> result = new();
        foreach (KeyValuePair<Location, List<Quotation>> overlap in collector.QuotationOverlayMap)
        {
            Quotation primaryQuotation = overlap.Value.FirstOrDefault();
            if (primaryQuotation != null)
            {
                var full = GetText(overlap.Key, primaryQuotation, session);
                if (!string.IsNullOrEmpty(full))
                {
                    int start = GetStart(overlap.Key);

                    string sourceIdentifier = primaryQuotation.Source is Document doc ? doc.Number.ToString() : (primaryQuotation.Source is Memo memo ? memo.Name : string.Empty);

                    if (UseLemma || SelectedPartsOfSpeech != null)
                    {
                        result = DetermineLexemes(full, sourceIdentifier, start);
                    }
                    else
                    {
                        IEnumerable<ITextContainer> split = DetermineWords(full, primaryQuotation.Source.Id);
                        foreach (ITextContainer container in split)
                        {
                            var range = container.AbsoluteRange;
                            string word = container.Content;
                            if (!string.IsNullOrEmpty(word))
                            {
                                result.Add(new WordLocation(word, word, RENVETIX.ElsaTia.Common.MachineLearning.PartOfSpeech.Unknown, sourceIdentifier, start + range.Start, start + range.Start + range.Length));
                            }
                        }
                    }
                }
            }
        }
        return result;
    }

    /// <summary>
    /// One collector is kept per source, and later quotations from the same source are added to it.
    /// Overlaps are computed only after all quotations are added, so each collector sees every
    /// quotation of its source.
    /// </summary>
    private List<TagQuotationRangeCollector> GetRanges(List<Quotation> quotations, IWorkClient client)
    {
        Dictionary<Source, TagQuotationRangeCollector> collectorMap = new();

        foreach (Quotation quotation in quotations)
        {
            // A new collector is built on every pass but is only stored when the source has none
            // yet.
            TagQuotationRangeCollector qrc = new(quotation.Source);
            if (collectorMap.ContainsKey(quotation.Source))
            {
                qrc = collectorMap[quotation.Source];
            }
            else
            {
                collectorMap[quotation.Source] = qrc;
            }
            qrc.AddQuotation(quotation);

            if (client != null)
            {
                // Progress rises by one per quotation added, on top of any progress GetWords
                // reports later.
                client.SetProgress(client.ProgressValue + 1);
            }
        }

        foreach (TagQuotationRangeCollector qrc in collectorMap.Values)
        {
            qrc.ComuteOverlappings();
        }

        return collectorMap.Values.ToList();
    }

    /// <summary>
    /// Reads the quotation's source medium only within the quotation's own location. The service
    /// result is awaited synchronously through Result. A null iterator yields an empty string.
    /// </summary>
    private string GetText(Quotation quotation, ProjectSession session)
    {
        var parameters = new TextualContentIteratorService.Parameters()
        {
            LimitingLocation = quotation.Location,
            Medium = quotation.Source.Medium
        };

        var contentIterator = TextualContentIteratorService.Execute(session, parameters).Result;

        if (contentIterator == null)
        {
            return string.Empty;
        }

        return contentIterator.UpToEnd();
    }

    /// <summary>
    /// Same as the quotation overload, but the read is limited to the given location, such as an
    /// overlap, not the quotation's own location.
    /// </summary>
    private string GetText(ILocation location, Quotation quotation, ProjectSession session)
    {
        var parameters = new TextualContentIteratorService.Parameters()
        {
            LimitingLocation = location,
            Medium = quotation.Source.Medium
        };

        var contentIterator = TextualContentIteratorService.Execute(session, parameters).Result;

        if (contentIterator == null)
        {
            return string.Empty;
        }

        return contentIterator.UpToEnd();
    }

    /// <summary>
    /// Survey documents get their text from the survey analysis provider, with an empty string if
    /// none is available. Other sources are read over their whole medium because no limiting
    /// location is set.
    /// </summary>
    private string GetText(RENVETIX.ElsaTia.Model.CoreModel.Source source, ProjectSession session)
    {
        if (source is Document document && document.IsSurveyDocument)
        {
            return SurveyAnalysisTextProvider.ForMedium(session, source.Medium, SurveyAnalysisTextOptions.ForAnalysis)?.Text ?? string.Empty;
        }

        var parameters = new TextualContentIteratorService.Parameters()
        {
            Medium = source.Medium
        };

        var contentIterator = TextualContentIteratorService.Execute(session, parameters).Result;

        if (contentIterator == null)
        {
            return string.Empty;
        }

        return contentIterator.UpToEnd();
    }

    /// <summary>
    /// Gives the offset that relative word ranges are shifted by: the natural start for text
    /// locations, the absolute start for PDF text locations, and -1 for any other location.
    /// </summary>
    public int GetStart(ILocation location)
    {
        if (location is ITextLocation textLocation)
        {
            return textLocation.NaturalRange.Start;
        }
        else if (location is IPDFTextLocation pdfLocation)
        {
            return (int)pdfLocation.AbsoluteStart;
        }
        return -1;
    }

    /// <summary>
    /// The language is detected from the content itself; if detection returns null, segmentation
    /// falls back to the neutral English culture.
    /// </summary>
    private List<ITextContainer> DetermineWords(string content, Guid documentId)
    {
        var culture = DetermineLanguage(content);
        if (culture is null)
        {
            culture = new CultureInfo(StringExtensions.NlsNeutral("en"));
        }

        return LingualServices.SegmentationService.Execute(culture, documentId, content, ContentExtent.Word, 0);
    }

    /// <summary>
    /// Each result keeps both the original form and the service's content form, such as a lemma,
    /// plus its part of speech, with ranges shifted by offset. An unregistered lexemisation service
    /// or empty content gives an empty list.
    /// </summary>
    private List<WordLocation> DetermineLexemes(string content, string sourceIdentifier, int offset)
    {
        var culture = DetermineLanguage(content);

        var result = new List<WordLocation>();

        if (string.IsNullOrEmpty(content))
        {
            return result;
        }

        var parameters = new LingualServices.LexemisationService.LexemisationServiceParameters()
        {
            Content = content,
            CultureInfo = culture
        };

        var ls = ServiceRegistry.Global.GetService<LingualServices.LexemisationService, LingualServices.LexemisationService.LexemisationServiceParameters>(parameters);

        if (ls is null)
        {
            return result;
        }

        // Entries with empty content are dropped first. Then entries made only of punctuation,
        // such as "," which becomes empty, are skipped, while "e.g." becomes "eg" and is kept.
        foreach (var word in ls.Execute(parameters).Where(wl => !string.IsNullOrEmpty(wl.Content)).ToList())
        {
            if (!string.IsNullOrEmpty(DropPunctuation(word.Content)))
                result.Add(new WordLocation(word.Original, word.Content, word.PartOfSpeech, sourceIdentifier, word.Range.Start + offset, word.Range.Start + word.Range.Length + offset));
        }

        return result;
    }

    private CultureInfo DetermineLanguage(string content)
    {
        return LingualServices.LanguageDetectionService.Execute(new LingualServices.LanguageDetectionService.Parameters()
        {
            Text = content
        });
    }

    /// <summary>
    /// Trims whitespace and then removes every punctuation character, so " (yes)! " becomes "yes".
    /// </summary>
    private string DropPunctuation(string term)
    {
        return new string(term.Trim().Where(c => !char.IsPunctuation(c)).ToArray());
    }

    /// <summary>
    /// A missing client means work is never treated as canceled.
    /// </summary>
    protected bool ProgressCanceled(IWorkClient client)
    {
        if (client is null)
        {
            return false;
        }
        else
        {
            return client.IsCanceled;
        }
    }

    #endregion Private Methods
}
