/*
 * Base class for analysis requests. It holds the document texts keyed by Guid and the extent to
 * analyze, and derives views of them on first read, caching each in a backing field. Documents are
 * grouped by detected culture, those groups are split into segments at the requested extent, and
 * the segments are regrouped by culture. Separately, word containers are built per document from
 * the same culture groups. Reading a later view computes the earlier ones it needs, so language
 * detection runs once per document through LanguageDetectionService, and splitting goes through
 * SegmentationService.
 */
using RENVETIX.ElsaTia.Common.Async;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Common.TextAnalysis.LingualServices;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;

namespace RENVETIX.ElsaTia.Common.TextAnalysis
{
    public abstract class TextAnalysisParameter
    {
        #region Constructors

        /// <summary>
        /// The ReadOnlyDictionary wraps documentContents without copying it. Changes the caller
        /// later makes show in DocumentContents, but not in views already cached.
        /// </summary>
        protected TextAnalysisParameter(ContentExtent contentExtent, IDictionary<Guid, string> documentContents)
        {
            ContentExtent = contentExtent;
            DocumentContents = new ReadOnlyDictionary<Guid, string>(documentContents);
        }

        #endregion // Constructors

        #region Properties
        /// <summary>
        /// Caches for the derived views below. Null means not yet computed, and nothing in this
        /// class clears them once set.
        /// </summary>
        private IReadOnlyDictionary<CultureInfo, Dictionary<Guid, string>> _GroupedDocumentContents;
        private IReadOnlyList<ITextContainer> _DocumentTextSegments;
        private IReadOnlyDictionary<CultureInfo, List<ITextContainer>> _GroupedDocumentTextSegments;
        private Dictionary<Guid, IEnumerable<ITextContainer>> _WordsInDocument;

        public IWorkClientBase WorkClient { get; set; }

        /// <summary>
        /// the amount of conent that should be analyzed
        /// e.g. document, paragraph, sentence, collections of linguistic units
        /// </summary>
        public ContentExtent ContentExtent { get; }

        /// <summary>
        /// the document contetents to be analyzed
        /// </summary>
        public IReadOnlyDictionary<Guid, string> DocumentContents { get; }

        /// <summary>
        /// a dictionary where each key is a culture (language and country) which contains a dictionary with guids and original texts
        /// </summary>
        public IReadOnlyDictionary<CultureInfo, Dictionary<Guid, string>> GroupedDocumentContents
        {
            // The first read runs language detection over every document.
            get { return _GroupedDocumentContents ?? (_GroupedDocumentContents = GroupDocumentsByLanguage(DocumentContents)); }
        }

        /// <summary>
        /// a list of text segments
        /// </summary>
        public IReadOnlyList<ITextContainer> DocumentTextSegments
        {
            // Depends on GroupedDocumentContents, so the first read also triggers language
            // detection if it has not run yet.
            get { return _DocumentTextSegments ?? (_DocumentTextSegments = SplitDocumentContent(GroupedDocumentContents, ContentExtent)); }
        }

        public IReadOnlyDictionary<CultureInfo, List<ITextContainer>> GroupedDocumentTextSegments
        {
            // Built from DocumentTextSegments, so the first read can trigger both detection and
            // segmentation.
            get { return _GroupedDocumentTextSegments ?? (_GroupedDocumentTextSegments = GroupTextSegments(DocumentTextSegments, ContentExtent)); }
        }

        /// <summary>
        /// a dictionary which contains all <see cref="ITextContainer"/> instances grouped by their document guids
        /// the culture info is used to determine the language specific tokenizer
        /// </summary>
        public Dictionary<Guid, IEnumerable<ITextContainer>> WordsInDocument
        {
            // Uses the culture groups directly and always segments at Word extent, independent of
            // ContentExtent.
            get { return _WordsInDocument ?? (_WordsInDocument = DetermineWords(GroupedDocumentContents)); }
        }

        public double MaxProgressValue
        {
            get
            {
                // Sums the segment counts of all culture groups. For example, groups of 3 and 5
                // segments give 8.0, and no documents give 0.
                return GroupedDocumentTextSegments.Values.Aggregate((double) 0,
                    (current, textContainers) => current + textContainers.Count);
            }
        }
        #endregion // Properties

        #region Methods

        private static IReadOnlyDictionary<CultureInfo, Dictionary<Guid, string>> GroupDocumentsByLanguage(IReadOnlyDictionary<Guid, string> documentContents)
        {
            var result = new Dictionary<CultureInfo, Dictionary<Guid, string>>();
            foreach (var kv in documentContents)
            {
                // A null detection result sends the document into the InvariantCulture group, so
                // group keys are never null.
                var cultureInfo = LanguageDetectionService.Execute(new LanguageDetectionService.Parameters { Text = kv.Value }) ?? CultureInfo.InvariantCulture;
                // Documents of the same detected culture share one inner dictionary keyed by their
                // Guid.
                if (result.ContainsKey(cultureInfo))
                {
                    result[cultureInfo][kv.Key] = kv.Value;
                }
                else
                {
                    result[cultureInfo] = new Dictionary<Guid, string> { [kv.Key] = kv.Value };
                }
            }

            return result;
        }
        
        private static IReadOnlyList<ITextContainer> SplitDocumentContent(IReadOnlyDictionary<CultureInfo, Dictionary<Guid, string>> groupedDocumentContents,
                ContentExtent contentExtent)
        {
            var segments = new List<ITextContainer>();
            foreach (var groupedDocument in groupedDocumentContents)
            {
                foreach (var document in groupedDocument.Value)
                {
                    // At Document extent each document becomes one root container with its full
                    // text, and no segmentation call is made.
                    if (contentExtent == ContentExtent.Document)
                    {
                        var tc = new TextContainer(document.Key, document.Value) {CultureInfo = groupedDocument.Key};
                        segments.Add(tc);
                    }
                    else
                    {
                        // Other extents are delegated to SegmentationService, and each returned
                        // container is stamped with its group's culture.
                        var splitTextContainers = SegmentationService.Execute(groupedDocument.Key, document.Key, document.Value, contentExtent);
                        foreach (var textContainer in splitTextContainers)
                        {
                            textContainer.CultureInfo = groupedDocument.Key;
                            segments.Add(textContainer);
                        }
                    }
                }
            }

            return segments;
        }

        private static IReadOnlyDictionary<CultureInfo, List<ITextContainer>> GroupTextSegments(IReadOnlyList<ITextContainer> textContainers, ContentExtent contentExtent)
        {
            // Group into languages

            var categories = new Dictionary<CultureInfo, List<ITextContainer>>();
            foreach (var container in textContainers)
            {
                var languageDetectionParameter = new LanguageDetectionService.Parameters { Text = container.Content };
                // Containers from SplitDocumentContent already carry their group culture, so
                // detection here only runs for a container whose culture is null.
                var language = container.CultureInfo ?? LanguageDetectionService.Execute(languageDetectionParameter);
                if (categories.ContainsKey(language))
                    categories[language].Add(container);
                else
                    categories[language] = new List<ITextContainer> { container };
            }

            return categories;
        }

        /// <summary>
        /// Segments at Word extent, then numbers each container from 0 within its document and
        /// stamps it with the group culture.
        /// </summary>
        private static Dictionary<Guid, IEnumerable<ITextContainer>> DetermineWords(IReadOnlyDictionary<CultureInfo, Dictionary<Guid, string>> groupedDocumentContents)
        {
            var wordsPerDocument = new Dictionary<Guid, IEnumerable<ITextContainer>>();
            foreach (var groupedDocument in groupedDocumentContents)
            {
                foreach (var document in groupedDocument.Value)
                {
                    // Every document is segmented into words in its group culture.
                    var textContainers = SegmentationService.Execute(groupedDocument.Key, document.Key, document.Value, ContentExtent.Word);
                    var index = 0;
                    foreach (var tc in textContainers)
                    {
                        tc.CultureInfo = groupedDocument.Key;
                        // Numbering restarts at 0 for each document. For example, three words get
                        // indexes 0, 1 and 2.
                        tc.Index = index;
                        index++;
                    }
                    // Guids are unique keys of the source dictionary, so each document is written
                    // once.
                    wordsPerDocument[document.Key] = textContainers;
                }
            }

            return wordsPerDocument;
        }

        #endregion // Methods
    }
}
