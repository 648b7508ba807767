/*
 * Turns document texts into language-grouped text segments for analysis services. Results are
 * computed lazily and cached on first read, in a chain: GroupedDocumentContents detects each
 * document's language, and DocumentTextSegments cuts those groups into segments of the chosen
 * extent, or into whole documents at Word extent. GroupedDocumentTextSegments regroups the
 * segments by culture, and WordsInDocument splits each document into indexed words. At paragraph
 * extent, segments also pass through duplicate dropping, short-paragraph merging or dropping, and
 * splitting of long paragraphs at sentence or word borders. Caches are never reset, so settable
 * options take effect only if changed before the first read of the property that uses them.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using RENVETIX.ElsaTia.Common.Async;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Common.TextAnalysis.LingualServices;
using System;

namespace RENVETIX.ElsaTia.Common.TextAnalysis
{
    /// <summary>
    /// An abstract base class for text analysis parameters, encapsulating the necessary information
    /// for performing text analysis services.
    /// </summary>
    public abstract class TextAnalysisParameter
    {
        #region Fields

        /// <summary>
        /// Used only by GroupTextSegments to record a failed grouping.
        /// </summary>
        private static readonly NLog.Logger Log = NLog.LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Backing field for <see cref="GroupedDocumentContents"/>.
        /// </summary>
        private IReadOnlyDictionary<CultureInfo, Dictionary<Guid, string>> _GroupedDocumentContents;

        /// <summary>
        /// Backing field for <see cref="DocumentTextSegments"/>.
        /// </summary>
        private IReadOnlyList<ITextContainer> _DocumentTextSegments;

        /// <summary>
        /// Backing field for <see cref="GroupedDocumentTextSegments"/>.
        /// </summary>
        private IReadOnlyDictionary<CultureInfo, List<ITextContainer>> _GroupedDocumentTextSegments;

        /// <summary>
        /// Backing field for <see cref="WordsInDocument"/>.
        /// </summary>
        private Dictionary<Guid, IEnumerable<ITextContainer>> _WordsInDocument;

        #endregion

        #region Properties
        /// <summary>
        /// The work client which will display the progress of the analysis.
        /// </summary>
        public IWorkClientBase WorkClient { get; set; }

        /// <summary>
        /// The unit of text which will be extracted and divided into <see cref="DocumentTextSegments"/>.
        /// </summary>
        public ContentExtent ContentExtent { get; }

        /// <summary>
        /// The minimum paragraph length which must be attained during text extraction or division.
        /// </summary>
        public int MinimumParagraphLength { get; }

        /// <summary>
        /// The maximum paragraph length which before division during processing.
        /// </summary>
        public int MaximumParagraphLength { get; }

        /// <summary>
        /// How short paragraphs shall be processed
        /// </summary>
        public ParagraphProcessingType ParagraphProcessing { get; set; }

        /// <summary>
        /// Whether duplicate paragraphs should be dropped.
        /// </summary>
        public bool DropDuplicateParagraphs { get; set; }

        /// <summary>
        /// How many documents have to share a paragraph to be considered a duplicate.
        /// </summary>
        public int MinDocumentCountForDropDuplicates { get; set; }

        /// <summary>
        /// The document contents which shall be used for text analysis.
        /// </summary>
        public IReadOnlyDictionary<Guid, string> DocumentContents { get; }

        /// <summary>
        /// Whether or not to use all glibal languages for segmentation or only use project language.
        /// </summary>
        public bool UseAllLanguages { get; set; }


        /// <summary>
        /// All document contents , grouped by language.
        /// </summary>
        public IReadOnlyDictionary<CultureInfo, Dictionary<Guid, string>> GroupedDocumentContents
        {
            // Filled on first read and kept afterwards, so changing UseAllLanguages later does not
            // regroup the documents.
            get { return _GroupedDocumentContents ?? (_GroupedDocumentContents = GroupDocumentsByLanguage(DocumentContents, UseAllLanguages)); }
        }

        /// <summary>
        /// Text segments which have been extracted from the <see cref="GroupedDocumentContents"/>.
        /// </summary>
        public IReadOnlyList<ITextContainer> DocumentTextSegments
        {
            // Reading this first triggers GroupedDocumentContents, so language detection always
            // precedes segmentation. The paragraph options are read at that moment and not again.
            get { return _DocumentTextSegments ?? (_DocumentTextSegments = SplitDocumentContent(GroupedDocumentContents, ContentExtent, MinimumParagraphLength, MaximumParagraphLength, ParagraphProcessing, DropDuplicateParagraphs, MinDocumentCountForDropDuplicates)); }
        }

        /// <summary>
        /// Text segments grouped by language.
        /// </summary>
        public IReadOnlyDictionary<CultureInfo, List<ITextContainer>> GroupedDocumentTextSegments
        {
            // Built from DocumentTextSegments, so the first read can also trigger language
            // detection and segmentation.
            get { return _GroupedDocumentTextSegments ?? (_GroupedDocumentTextSegments = GroupTextSegments(DocumentTextSegments, ContentExtent)); }
        }

        /// <summary>
        /// All words which were possibly identified in the document.
        /// </summary>
        public Dictionary<Guid, IEnumerable<ITextContainer>> WordsInDocument
        {
            // Works from the document groups rather than DocumentTextSegments, so it is unaffected
            // by ContentExtent and by paragraph processing.
            get { return _WordsInDocument ?? (_WordsInDocument = DetermineWords(GroupedDocumentContents)); }
        }

        /// <summary>
        /// Gets the maximum number of text pieces for all analyzed documents and languages
        /// Useful for displaying progress
        /// </summary>
        public double MaxProgressValue
        {
            get
            {
                // Sums segment counts over all languages; for example, 3 English and 2 German
                // segments give 5.0. Reading it forces the whole lazy chain to run.
                return GroupedDocumentTextSegments.Values.Aggregate(0.0, (current, textContainers) => current + textContainers.Count);
            }
        }
        #endregion

        #region Constructor

        /// <summary>
        /// Parameters without paragraph processing: no minimum or maximum paragraph length, no
        /// dropping of duplicate paragraphs.
        /// </summary>
        protected TextAnalysisParameter(ContentExtent contentExtent, IDictionary<Guid, string> documentContents)
            : this(contentExtent, documentContents, 0, 0, ParagraphProcessingType.None, false, 0)
        {
        }

        /// <summary>
        /// minDocuments becomes MinDocumentCountForDropDuplicates and is consulted only when
        /// dropDuplicateParagraphs is true.
        /// </summary>
        protected TextAnalysisParameter(ContentExtent contentExtent, IDictionary<Guid, string> documentContents, int minimumParagraphLength, int maximumParagraphLength, ParagraphProcessingType paragraphProcessing, bool dropDuplicateParagraphs, int minDocuments)
        {
            ContentExtent = contentExtent;
            // ReadOnlyDictionary wraps the caller's dictionary rather than copying it. Later
            // changes to that dictionary show through until GroupedDocumentContents is first read
            // and cached.
            DocumentContents = new ReadOnlyDictionary<Guid, string>(documentContents);

            MinimumParagraphLength = minimumParagraphLength;
            MaximumParagraphLength = maximumParagraphLength;

            ParagraphProcessing = paragraphProcessing;

            // With NoProcessing the minimum becomes 0, so segmentation receives 0 and
            // ProcessParagraphs skips the short-paragraph step.
            if (paragraphProcessing == ParagraphProcessingType.NoProcessing)
            {
                MinimumParagraphLength = 0;
            }
            else
            {
                MinimumParagraphLength = minimumParagraphLength;
            }

            DropDuplicateParagraphs = dropDuplicateParagraphs;
            MinDocumentCountForDropDuplicates = minDocuments;
        }
        #endregion


        #region Private Methods
        /// <summary>
        /// Runs language detection once per document and files each document under the detected
        /// culture. Documents detected as the same culture share one inner dictionary keyed by
        /// document Guid.
        /// </summary>
        private static IReadOnlyDictionary<CultureInfo, Dictionary<Guid, string>> GroupDocumentsByLanguage(IReadOnlyDictionary<Guid, string> documentContents, bool useAllLanguages)
        {
            var grouped = new Dictionary<CultureInfo, Dictionary<Guid, string>>();

            foreach (var (docGuid, content) in documentContents)
            {
                var cultureInfo = LanguageDetectionService.Execute(new LanguageDetectionService.Parameters() { Text = content, UseAllLanguages = useAllLanguages });

                if (grouped.TryGetValue(cultureInfo, out Dictionary<Guid, string> existing))
                {
                    existing[docGuid] = content;

                    continue;
                }

                grouped[cultureInfo] = new Dictionary<Guid, string> { { docGuid, content } };
            }

            return grouped;
        }

        /// <summary>
        /// At Word extent each document stays whole as one container; otherwise SegmentationService
        /// cuts it using the minimum paragraph length. Every container is stamped with its group's
        /// culture.
        /// </summary>
        private static IReadOnlyList<ITextContainer> SplitDocumentContent(IReadOnlyDictionary<CultureInfo, Dictionary<Guid, string>> groupedDocumentContents, ContentExtent contentExtent, int minimumParagraphLength, int maximumParagraphLength, ParagraphProcessingType paragraphProcessing, bool dropDuplicateParagraphs, int minDocuments)
        {
            var textContainerList = new List<ITextContainer>();

            foreach (var (culture, docAndContent) in groupedDocumentContents)
            {
                foreach (var (id, content) in docAndContent)
                {
                    if (contentExtent == ContentExtent.Word)
                    {
                        // The culture from the document grouping replaces the one this constructor
                        // detects on its own.
                        var wholeDocumentTextContainer = new TextContainer(id, content) { CultureInfo = culture };
                        textContainerList.Add(wholeDocumentTextContainer);

                        continue;
                    }

                    var textContainers = SegmentationService.Execute(culture, id, content, contentExtent, minimumParagraphLength);
                    foreach (var textContainer in textContainers)
                    {
                        textContainer.CultureInfo = culture;
                        textContainerList.Add(textContainer);
                    }
                }
            }

            // Paragraph post-processing runs once over the combined list, so duplicates are
            // counted across all documents of every language.
            if (contentExtent == ContentExtent.Paragraph)
            {
                textContainerList = ProcessParagraphs(textContainerList, minimumParagraphLength, maximumParagraphLength, paragraphProcessing, dropDuplicateParagraphs, minDocuments);
            }

            return textContainerList;
        }

        /// <summary>
        /// Uses the culture already set on a container and runs detection only when it is null. An
        /// exception stops the loop and is logged as fatal instead of rethrown, and the containers
        /// grouped up to that point are returned.
        /// </summary>
        private static IReadOnlyDictionary<CultureInfo, List<ITextContainer>> GroupTextSegments(IReadOnlyList<ITextContainer> textContainers, ContentExtent contentExtent)
        {
            var groupedTextContainers = new Dictionary<CultureInfo, List<ITextContainer>>();

            try
            {
                foreach (var textContainer in textContainers)
                {
                    var parameters = new LanguageDetectionService.Parameters { Text = textContainer.Content };
                    var cultureInfo = textContainer.CultureInfo ?? LanguageDetectionService.Execute(parameters);

                    if (groupedTextContainers.TryGetValue(cultureInfo, out List<ITextContainer> existing))
                    {
                        existing.Add(textContainer);

                        continue;
                    }

                    groupedTextContainers[cultureInfo] = new List<ITextContainer> { textContainer };
                }
            }
            catch (Exception exception)
            {
                Log.Fatal(exception, "Could not split text container");
            }

            return groupedTextContainers;
        }

        /// <summary>
        /// Splits every document into words with no minimum length and numbers them 0, 1, 2 and so
        /// on per document, so Index is a word's position within its own document. Results are
        /// keyed by document Guid.
        /// </summary>
        private static Dictionary<Guid, IEnumerable<ITextContainer>> DetermineWords(IReadOnlyDictionary<CultureInfo, Dictionary<Guid, string>> groupedDocumentContents)
        {
            Dictionary<Guid, IEnumerable<ITextContainer>> wordsInDocument = new Dictionary<Guid, IEnumerable<ITextContainer>>();

            foreach (var (cultureInfo, documentContent) in groupedDocumentContents)
            {
                foreach (var (guid, content) in documentContent)
                {
                    var words = SegmentationService.Execute(cultureInfo, guid, content, ContentExtent.Word, 0);

                    var index = 0;
                    foreach (var word in words)
                    {
                        word.CultureInfo = cultureInfo;
                        word.Index = index;
                        index += 1;
                    }

                    wordsInDocument[guid] = words;
                }
            }

            return wordsInDocument;
        }

        /// <summary>
        /// The order matters: duplicates are dropped first, then short paragraphs are merged or
        /// dropped, and only then are long ones split, so a merged paragraph can still be split.
        /// Splitting is skipped when the maximum is 0 or not above the minimum, for example with a
        /// minimum of 200 and a maximum of 150.
        /// </summary>
        private static List<ITextContainer> ProcessParagraphs(List<ITextContainer> paragraphs, int minimumParagraphLength, int maximumParagraphLength, ParagraphProcessingType paragraphProcessing, bool dropDuplicateParagraphs, int minDocuments)
        {
            List<ITextContainer> returnList = new List<ITextContainer>();
            if (dropDuplicateParagraphs)
            {
                returnList = DropDuplicates(paragraphs, minDocuments);
            }
            else
            {
                returnList = paragraphs;
            }

            if (paragraphProcessing != ParagraphProcessingType.NoProcessing && minimumParagraphLength > 0)
            {
                returnList = ProcessShortParagraphs(returnList, paragraphProcessing, minimumParagraphLength);
            }

            if (maximumParagraphLength != 0 && maximumParagraphLength > minimumParagraphLength)
            {
                returnList = ProcessLongParagraphs(returnList, maximumParagraphLength);
            }

            return returnList;
        }

        /// <summary>
        /// Indexes paragraphs by exact text and then by document. A text found in at least
        /// minDocuments distinct documents is removed with every occurrence, and repeats inside one
        /// document count as a single document. For example, with minDocuments 2, a footer in
        /// documents A and B disappears from both. Survivors come out grouped by text, not in input
        /// order.
        /// </summary>
        private static List<ITextContainer> DropDuplicates(List<ITextContainer> paragraphs, int minDocuments)
        {
            // sentence /document /number of occurrence
            Dictionary<string, Dictionary<Guid, List<ITextContainer>>> duplicates = new Dictionary<string, Dictionary<Guid, List<ITextContainer>>>();
            foreach (var paragraph in paragraphs)
            {
                Dictionary<Guid, List<ITextContainer>> currentParagraphContainer = new Dictionary<Guid, List<ITextContainer>>();
                if (duplicates.ContainsKey(paragraph.Content))
                {
                    currentParagraphContainer = duplicates[paragraph.Content];
                }
                else
                {
                    duplicates[paragraph.Content] = currentParagraphContainer;
                }

                if (currentParagraphContainer.ContainsKey(paragraph.DocumentGuid))
                {
                    currentParagraphContainer[paragraph.DocumentGuid].Add(paragraph);
                }
                else
                {
                    currentParagraphContainer[paragraph.DocumentGuid] = new List<ITextContainer> { paragraph };
                }
            }

            List<string> removableItems = new List<string>();

            foreach (var duplicate in duplicates)
            {
                if (duplicate.Value.Count >= minDocuments)
                {
                    removableItems.Add(duplicate.Key);
                }
            }

            foreach (var removableItem in removableItems)
            {
                duplicates.Remove(removableItem);
            }

            List<ITextContainer> returnList = new List<ITextContainer>();
            foreach (var sentence in duplicates)
            {
                foreach (var pair in sentence.Value.Values)
                {
                    returnList.AddRange(pair);
                }
            }

            return returnList;
        }

        /// <summary>
        /// Drop keeps only paragraphs at least minimumParagraphLength characters long. Any other
        /// mode merges instead: paragraphs are grouped per document, sorted by absolute start, and
        /// passed to MergeParagraphs.
        /// </summary>
        private static List<ITextContainer> ProcessShortParagraphs(List<ITextContainer> initialParagraphs,ParagraphProcessingType paragraphProcessing, int minimumParagraphLength)
        {
            if (paragraphProcessing == ParagraphProcessingType.Drop)
            {
                return initialParagraphs.Where(p => p.Content.Length >= minimumParagraphLength).ToList();
            }

            Dictionary<Guid, List<ITextContainer>> documentParagraphs = new Dictionary<Guid, List<ITextContainer>>();
            foreach (var paragraph in initialParagraphs)
            {
                if (documentParagraphs.ContainsKey(paragraph.DocumentGuid))
                {
                    documentParagraphs[paragraph.DocumentGuid].Add(paragraph);
                }
                else
                {
                    documentParagraphs[paragraph.DocumentGuid] = new List<ITextContainer> { paragraph };
                }
            }

            List<ITextContainer> returnList = new List<ITextContainer>();
            foreach (var docParagraphListPair in documentParagraphs)
            {
                var orderedParagraphs = docParagraphListPair.Value.OrderBy(p => p.AbsoluteRange.Start).ToList();

                var currentIndex = 0;
                while (currentIndex < orderedParagraphs.Count)
                {
                    var mergedTextContainer = MergeParagraphs(orderedParagraphs, minimumParagraphLength, currentIndex, out var processed);

                    returnList.Add(mergedTextContainer);

                    // MergeParagraphs reports how many paragraphs it consumed, always at least 1,
                    // so the loop skips past them and always advances.
                    currentIndex += processed;
                }
            }

            return returnList;
        }

        /// <summary>
        /// Only paragraphs longer than the maximum are split; the rest pass through unchanged and
        /// in order.
        /// </summary>
        private static List<ITextContainer> ProcessLongParagraphs(List<ITextContainer> initialParagraphs, int maximumParagraphLength)
        {
            var returnList = new List<ITextContainer>();
            foreach (var paragraph in initialParagraphs)
            {
                if (paragraph.RangeInsideContainer.Length > maximumParagraphLength)
                {
                    returnList.AddRange(SplitParagraph(paragraph, maximumParagraphLength));
                }
                else
                {
                    returnList.Add(paragraph);
                }
            }
            return returnList;
        }

        /// <summary>
        /// Returns the paragraph at startIndex alone if it already meets the minimum. Otherwise it
        /// absorbs following paragraphs until the span from the first start to the last end reaches
        /// the minimum or the list ends, and gaps between paragraphs count toward that span. For
        /// example, with minimum 50 and spans 0–20, 22–37 and 40–70, the span grows to 20, then 37,
        /// then 70, so three paragraphs become one and processed is 3.
        /// </summary>
        private static ITextContainer MergeParagraphs(List<ITextContainer> paragraphs, int minimumParagraphLength, int startIndex, out int processed)
        {
            var currentIndex = startIndex;

            var minStart = 0;
            var maxEnd = 0;
            
            // take first paragraph, if its long enough, return it (parser hung up otherwise)
            var paragraph = paragraphs[currentIndex];
            if (paragraph.Content.Length >= minimumParagraphLength)
            {
                processed = 1;
                return paragraph;
            }

            // merge
            var mergedParagraphs = new List<ITextContainer>();
            var firstParagraph = paragraph;
            minStart = firstParagraph.AbsoluteRange.Start;

            mergedParagraphs.Add(firstParagraph);
            var currentLength = firstParagraph.AbsoluteRange.End - firstParagraph.AbsoluteRange.Start;
            currentIndex += 1;
            while (currentIndex < paragraphs.Count && currentLength < minimumParagraphLength)
            {
                paragraph = paragraphs[currentIndex];
                mergedParagraphs.Add(paragraph);

                maxEnd = paragraph.AbsoluteRange.End;
                currentLength = maxEnd - minStart;
                currentIndex += 1;
            }

            // A short paragraph with nothing after it is returned unchanged rather than wrapped in
            // a new container.
            if (mergedParagraphs.Count == 1)
            {
                processed = 1;
                return firstParagraph;
            }

            maxEnd = mergedParagraphs.Last().AbsoluteRange.End;

            var parent = firstParagraph.ParentContainer;

            processed = mergedParagraphs.Count();
            return new TextContainer(parent, Range.StartEnd(minStart, maxEnd));
        }

        /// <summary>
        /// Repeatedly cuts the remaining text while it is at least the maximum long, preferring
        /// sentence ends, then the last space, then a hard cut. The piece lengths are laid end to
        /// end from the paragraph's start inside its parent, so the new containers follow each
        /// other without gaps.
        /// </summary>
        private static List<ITextContainer> SplitParagraph(ITextContainer parapraph, int maximumParagraphLength)
        {
            var returnList = new List<ITextContainer>();

            // split
            var content = parapraph.Content;
            var parent = parapraph.ParentContainer;

            // split
            var truncationParts = new List<string>();
            var sentenceDelimiterCharArray = new[] { '.', '!', '?', '¿', '¡' };
            // A remainder exactly maxLength long also enters the loop; TruncateAtSentence returns
            // it whole with an empty remainder, which ends the loop.
            while (content.Length >= maximumParagraphLength)
            {
                string remaining = string.Empty;
                var truncatedPart = TruncateAtSentence(content, maximumParagraphLength, sentenceDelimiterCharArray, out remaining);
                // An empty piece means no usable sentence end was found, so the cut falls back to
                // a word border.
                if (string.IsNullOrEmpty(truncatedPart))
                {
                    remaining = string.Empty;
                    truncatedPart = TruncateAtWord(content, maximumParagraphLength, out remaining);
                }
                truncationParts.Add(truncatedPart);

                content = remaining;
            }
            // The last remainder, shorter than the maximum, becomes the final piece.
            if (!string.IsNullOrEmpty(content))
            {
                truncationParts.Add(content);
            }

            // create new textContainers
            var startIndex = parapraph.RangeInsideContainer.Start;
            var endIndex = 0;
            foreach (var truncationPart in truncationParts)
            {
                // For example, a paragraph starting at 100 with pieces of 40 and 25 characters
                // gives the start/end pairs 100/139 and 140/164.
                endIndex = startIndex + truncationPart.Length - 1;
                returnList.Add(new TextContainer(parent, Range.StartEnd(startIndex, endIndex)));
                startIndex = endIndex + 1;
            }

            return returnList;
        }

        /// <summary>
        /// Searches backwards from maxLength for a delimiter followed by whitespace or by the end
        /// of the text, and cuts just after it. For example, "Hi there. Bye now." with maxLength 12
        /// finds the period at 8, returns "Hi there." and leaves " Bye now." as remaining. If no
        /// such delimiter exists, it returns an empty string and leaves the whole text as
        /// remaining.
        /// </summary>
        public static string TruncateAtSentence(string content, int maxLength, char[] truncateChars, out string remaining)
        {
            if (content.Length <= maxLength)
            {
                remaining = string.Empty;
                return content;
            }

            // Find the last position of any of the delimiter chars before maxLength
            var index = content.LastIndexOfAny(truncateChars, maxLength);

            if (index == -1)
            {
                remaining = content;
                return string.Empty;
            }

            // A delimiter not followed by whitespace, such as the dot in 3.5, is skipped by
            // searching again in the text before it.
            while (index != -1 && (index > maxLength || !IsNextCharacterWhiteSpace(content, index)))
            {
                index = content.Substring(0, index).LastIndexOfAny(truncateChars);
            }

            if (index == -1)
            {
                remaining = content;
                return string.Empty; // No delimiter found before maxLength
            }

            // A delimiter at position 0 is not used, and the text is cut at maxLength instead.
            if (index > 0 && (index + 1) <= content.Length)
            {
                // Truncate and return the part before delimiter
                remaining = content.Substring(index + 1);
                return content.Substring(0, index + 1);
            }
            else
            {
                remaining = content.Substring(maxLength);
                return content.Substring(0, maxLength);
            }
        }

        /// <summary>
        /// Cuts after the last space at or before maxLength and keeps that space on the returned
        /// piece. For example, "alpha beta gamma" with maxLength 8 cuts after the space at 5,
        /// returning "alpha " and leaving "beta gamma". With no space, or only one at position 0,
        /// it cuts at maxLength, which may split a word.
        /// </summary>
        public static string TruncateAtWord(string content, int maxLength, out string remaining)
        {
            if (content.Length <= maxLength)
            {
                remaining = string.Empty;
                return content;
            }

            char toSplit = ' ';

            // Find the last whitespace before the char limit
            var index = content.LastIndexOf(toSplit, maxLength);

            while (index > maxLength)
            {
                index = content.Substring(0, index).LastIndexOf(toSplit);
            }

            if (index > 0 && (index + 1) <= content.Length)
            {
                // Truncate and return the part before the last whitespace
                remaining = content.Substring(index + 1);
                return content.Substring(0, index + 1);
            }
            else
            {
                remaining = content.Substring(maxLength);
                return content.Substring(0, maxLength);
            }
        }

        /// <summary>
        /// Also true for the last character, so a delimiter that ends the text counts as a sentence
        /// end.
        /// </summary>
        private static bool IsNextCharacterWhiteSpace(string content, int index)
        {
            return ((index >= content.Length - 1) || char.IsWhiteSpace(content[index + 1]));
        }

        #endregion
    }
}
