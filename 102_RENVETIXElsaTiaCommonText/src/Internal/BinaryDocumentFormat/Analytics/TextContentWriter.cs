using System;
using System.Collections.Generic;
using System.Linq;
using Document = RENVETIX.ElsaTia.Common.Text.Analytics.Document;
using BookmarkRange = RENVETIX.ElsaTia.Common.Text.Analytics.BookmarkRange;

namespace RENVETIX.ElsaTia.Common.Text.Internal.BinaryDocumentFormat.Analytics
{
    using Collections.Generic;
    using Generation;

    /// <summary>
    /// Takes content from a generation builder and writes it to a bit-oriented storage.
    /// The idea is that at the end of a block being generated, we have complete text and proper
    /// index information which provides efficient lookup from string position to run/node and vice versa.
    /// </summary>
    sealed class TextContentWriter
    {
        public interface IClient
        {
            Range EmitText(string text);
            void Clear();
            int TextLength { get; }
            string GetText();
        }

        readonly IClient Client;

        /// <summary>
        /// Implements mapping from code unit positions to runs.
        /// </summary>
        readonly List<RunToCodeUnitIndexMapping> RunToCodeUnitIndexMappings =
            new List<RunToCodeUnitIndexMapping>();
        /// <summary>
        /// Implements content for complex fragments.
        /// </summary>
        readonly List<CodeUnitIndexContentRunInfo> CodeUnitIndexContentRunInfos =
            new List<CodeUnitIndexContentRunInfo>();
        /// <summary>
        /// Maps ietf codes to language index.
        /// </summary>
        readonly Dictionary<string, int> LanguageMap =
            new Dictionary<string, int>(StringComparer.Ordinal);
        /// <summary>
        /// Maps bookmark ids to code unit ranges.
        /// </summary>
        readonly Dictionary<int, Range> BookmarkRanges = new Dictionary<int, Range>();

        /// <summary>
        /// Initializes an instance of <see cref="TextContentWriter"/>.
        /// </summary>
        public TextContentWriter(IClient client)
        {
            Contract.RequiresNotNull(client, "client");

            Client = client;
        }

        public Document Document { get; private set; }

        void Initialize()
        {
            Client.Clear();
            RunToCodeUnitIndexMappings.Clear();
            CodeUnitIndexContentRunInfos.Clear();
            LanguageMap.Clear();
            BookmarkRanges.Clear();
        }

        /// <summary>
        /// Is called by the generator to tell the client that a new document is starting.
        /// </summary>
        public void StartDocument() { Initialize(); }

        /// <summary>
        /// Builds the <see cref="Document"/> from the collected content and resets the writer.
        /// </summary>
        public void EndDocument()
        {
            var text = Client.GetText();
            // Only clusters longer than one code unit are recorded. Every other index maps
            // one-to-one between code units and natural positions.
            var graphemeClusters = TextUtilities.GetGraphemeClusters(text,
                onlyMultiCodeUnitGraphemeClusters: true, length: out var naturalLength);
            // Sorting by run id has to happen before the array is handed to Document.
            RunToCodeUnitIndexMappings.Sort();

            // Slot 0 is null, which matches GetLanguageId returning 0 for a missing language. Real
            // languages start at index 1.
            var languages = ((string)null).ConcatWith(LanguageMap.OrderBy(pair => pair.Value).Select(
                pair => pair.Key)).ToArray();

            var bookmarkRanges = new BookmarkRange[BookmarkRanges.Count];
            var i = 0;
            // Bookmarks are written out in ascending id order, whatever order they were added in.
            foreach (var id in BookmarkRanges.Keys.OrderBy(id => id))
            {
                var range = BookmarkRanges[id];
                bookmarkRanges[i] = new BookmarkRange(id, range.Start, range.Length);
                i++;
            }

            Document = new Document(text, naturalLength, graphemeClusters,
                CodeUnitIndexContentRunInfos.ToArray(),
                RunToCodeUnitIndexMappings.ToArray(),
                languages, bookmarkRanges);
            // The writer is reset after building, so the next document starts empty even when
            // StartDocument is not called.
            Initialize();
        }

        /// <summary>
        /// Starts new paragraph.
        /// </summary>
        /// <returns>The utf16 code unit range of the appended text.</returns>
        public Range StartParagraph(IParagraph paragraph)
        {
            // A U+2029 paragraph separator takes the paragraph's single code unit in the text.
            var textRange = Client.EmitText("\u2029");
            CodeUnitIndexContentRunInfos.Add(
                CodeUnitIndexContentRunInfo.CreateNewParagraphContent(
                    paragraph.RunId, textRange, paragraph.ParagraphStyle.SemanticIntent));
            RunToCodeUnitIndexMappings.Add(RunToCodeUnitIndexMapping.CreateNonTextRun(
                paragraph.RunId, textRange));
            return textRange;
        }

        /// <summary>
        /// Starts new list paragraph.
        /// </summary>
        /// <returns>The utf16 code unit range of the appended text.</returns>
        public Range StartListParagraph(IListParagraph paragraph)
        {
            // A list paragraph is recorded with the plain new-paragraph content type, followed by
            // its list item text as an ordinary text run.
            var separatorTextRange = Client.EmitText("\u2029");
            CodeUnitIndexContentRunInfos.Add(
                CodeUnitIndexContentRunInfo.CreateNewParagraphContent(
                    paragraph.RunId, separatorTextRange, paragraph.ParagraphStyle.SemanticIntent));
            RunToCodeUnitIndexMappings.Add(RunToCodeUnitIndexMapping.CreateNonTextRun(
                paragraph.RunId, separatorTextRange));

            var listItemTextRange = Client.EmitText(paragraph.ListItemText.Text);
            CodeUnitIndexContentRunInfos.Add(
                CodeUnitIndexContentRunInfo.CreateTextContent(
                    paragraph.ListItemText.RunId, listItemTextRange,
                    GetLanguageId(paragraph.ListItemText.Language), paragraph.ListItemText.IsRightToLeft));
            RunToCodeUnitIndexMappings.Add(RunToCodeUnitIndexMapping.CreateTextRun(
                paragraph.ListItemText.RunId, listItemTextRange));

            // The returned range covers both the separator and the list item text.
            return Range.StartEnd(separatorTextRange.Start, listItemTextRange.End);
        }

        /// <summary>
        /// Appends a text run.
        /// </summary>
        /// <param name="text">The text run to append.</param>
        /// <returns>The utf16 code unit range of the appended text.</returns>
        public Range EmitTextRun(ITextRun text)
        {
            var textRange = Client.EmitText(text.Text);
            CodeUnitIndexContentRunInfos.Add(
                CodeUnitIndexContentRunInfo.CreateTextContent(
                    text.RunId, textRange, GetLanguageId(text.Language), text.IsRightToLeft));
            RunToCodeUnitIndexMappings.Add(RunToCodeUnitIndexMapping.CreateTextRun(
                text.RunId, textRange));
            return textRange;
        }

        /// <summary>
        /// Appends an image run.
        /// </summary>
        /// <param name="image">The image to append</param>
        /// <returns>The utf16 code unit range of the appended text.</returns>
        public Range EmitImage(IImageRun image)
        {
            // U+FFFC, the object replacement character, stands in for the image as one code unit.
            var textRange = Client.EmitText("\uFFFC");

            CodeUnitIndexContentRunInfos.Add(
                CodeUnitIndexContentRunInfo.CreateImageContent(image.RunId, textRange));
            RunToCodeUnitIndexMappings.Add(RunToCodeUnitIndexMapping.CreateNonTextRun(
                image.RunId, textRange));

            return textRange;
        }

        /// <summary>
        /// Starts a bookmark range.
        /// </summary>
        public void StartBookmarkRange(IBookmarkRangeStart bookmarkRange)
        {
            // Note: We store the start and length in range, rather than the actual range, so that we
            // get the correct endings, both when adding a range and ending a bookmark.
            BookmarkRanges.Add(
                bookmarkRange.BookmarkId, Range.StartLength(Client.TextLength, 0));
        }

        /// <summary>
        /// Ends a bookmark range.
        /// </summary>
        public void EndBookmarkRange(IBookmarkRangeEnd bookmarkRange)
        {
            // This throws if the bookmark was never started. The range runs from the start to the
            // current text length.
            var range = BookmarkRanges[bookmarkRange.BookmarkId];
            range = Range.StartLength(range.Start, Client.TextLength - range.Start);
            BookmarkRanges[bookmarkRange.BookmarkId] = range;
        }

        /// <summary>
        /// Appends a collapsed bookmark range.
        /// </summary>
        public void CollapsedBookmarkRange(ICollapsedBookmarkRange bookmarkRange)
        {
            // A collapsed bookmark stays at length 0. A repeated id throws here.
            BookmarkRanges.Add(
                bookmarkRange.BookmarkId, Range.StartLength(Client.TextLength, 0));
        }

        /// <summary>
        /// Gets the textw index for an IETF language code.
        /// </summary>
        int GetLanguageId(string ietfCode) =>
            ietfCode != null ?
            LanguageMap.GetOrAddValue(ietfCode, _ => LanguageMap.Count + 1) : 0;
    }
}
