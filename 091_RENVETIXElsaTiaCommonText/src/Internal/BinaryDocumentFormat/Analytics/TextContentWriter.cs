/*
 * Builds a Document from a sequence of emit calls made between StartDocument and EndDocument. Each
 * emit appends text through the client, which returns the code-unit range of that text. The writer
 * records that range twice: as a content-run info kept in emit order and as a run-to-index mapping
 * that is later sorted by run id. Bookmark calls record ranges from the client's current text
 * length, and language codes receive small integer ids. EndDocument assembles the text, grapheme
 * clusters, language table and bookmarks into the Document, then clears all state so the writer
 * can build another document.
 */
using System.Linq;
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common.Text.Analytics;
using RENVETIX.ElsaTia.Common.Text.Generation;
using IParagraph = RENVETIX.ElsaTia.Common.Text.Generation.IParagraph;
using ITextRun = RENVETIX.ElsaTia.Common.Text.Generation.ITextRun;

namespace RENVETIX.ElsaTia.Common.Text.Internal.BinaryDocumentFormat.Analytics
{
	/// <summary>
	/// Builds a document from individual elements emitted by a document part writer.
	/// </summary>
	internal sealed class TextContentWriter
	{
		public interface IClient
		{
			Range EmitText(string text); // to be called on any item start
			void Clear(); // to be called on content start

			int TextLength { get; }

			string GetText();
		}

		private readonly IClient Client;
		private readonly List<RunToCodeUnitIndexMapping> RunToCodeUnitIndexMappings = new List<RunToCodeUnitIndexMapping>();

		private readonly List<CodeUnitIndexContentRunInfo> CodeUnitIndexContentRunInfos =
			new List<CodeUnitIndexContentRunInfo>();

		/// <summary>
		/// Maps language codes to ids from 1 upward; id 0 is kept for runs with no language.
		/// </summary>
		private readonly Dictionary<string, int> LanguageMap = new Dictionary<string, int>(System.StringComparer.Ordinal);
		private readonly Dictionary<int, Range> BookmarkRanges = new Dictionary<int, Range>();

		public TextContentWriter(IClient client)
		{
			Contract.RequiresNotNull(client, nameof(client));
			this.Client = client;
		}

		public Document Document { get; private set; }

		private void Initialize()
		{
			Client.Clear();
			RunToCodeUnitIndexMappings.Clear();
			CodeUnitIndexContentRunInfos.Clear();
			LanguageMap.Clear();
			BookmarkRanges.Clear();
		}

		public void StartDocument()
		{
			Initialize();
		}

		public void EndDocument(IDocument document)
		{
			var text = Client.GetText();
			int naturalLength;
			var graphemeClusters = TextUtilities.GetGraphemeClusters(text, true, out naturalLength);

			// Sorting uses the mapping type's run-id comparison; the content infos keep emit
			// order.
			RunToCodeUnitIndexMappings.Sort();
			// Index 0 holds null and each code sits at its id, so with en=1 and fr=2 the table is
			// [null, en, fr], matching the language index stored in each text info.
			var languages = CollectionExtensions.ConcatWith((string) null, LanguageMap.OrderBy(pair => pair.Value).Select(pair => pair.Key)).ToArray();
			var bookmarkRanges = new BookmarkRange[BookmarkRanges.Count];
			var i = 0;
			// ReSharper disable once LoopCanBeConvertedToQuery
			foreach (var bookmarkRangeId in BookmarkRanges.Keys.OrderBy(id => id))
			{
				var bookmarkRange = BookmarkRanges[bookmarkRangeId];
				bookmarkRanges[i] = new BookmarkRange(bookmarkRangeId, bookmarkRange.Start, bookmarkRange.Length);
				i++;
			}
			Document = new Document(text, naturalLength, graphemeClusters, CodeUnitIndexContentRunInfos.ToArray(), RunToCodeUnitIndexMappings.ToArray(), languages, bookmarkRanges, document.VersionId, document.MetaInformation);

			// The Document received array copies, so clearing the lists now leaves it unchanged.
			Initialize();
		}

		public Range StartListParagraph(IListParagraph paragraph)
		{
			var range = Client.EmitText(paragraph.ListItemText.Text);
			CodeUnitIndexContentRunInfos.Add(CodeUnitIndexContentRunInfo.CreateTextContent(paragraph.ListItemText.RunId, range,
				GetLanguageId(paragraph.ListItemText.Language), paragraph.ListItemText.IsRightToLeft));
			RunToCodeUnitIndexMappings.Add(RunToCodeUnitIndexMapping.CreateTextRun(paragraph.ListItemText.RunId, range));
			return range;
		}

		public Range EmitNextParagraphRun(IParagraph paragraph, ITextRun nextParagraphRun)
		{
			var range = Client.EmitText(nextParagraphRun.Text);
			CodeUnitIndexContentRunInfos.Add(
				CodeUnitIndexContentRunInfo.CreateNextParagraphContent(nextParagraphRun.RunId, range,
					paragraph.ParagraphStyle.SemanticIntent));
			// CreateNonTextRun throws for a zero-length range, so the separator text must not be
			// empty.
			RunToCodeUnitIndexMappings.Add(RunToCodeUnitIndexMapping.CreateNonTextRun(nextParagraphRun.RunId, range));
			return range;
		}

		public Range EmitTextRun(ITextRun text)
		{
			var range = Client.EmitText(text.Text);
			CodeUnitIndexContentRunInfos.Add(CodeUnitIndexContentRunInfo.CreateTextContent(text.RunId, range,
				GetLanguageId(text.Language), text.IsRightToLeft));
			RunToCodeUnitIndexMappings.Add(RunToCodeUnitIndexMapping.CreateTextRun(text.RunId, range));
			return range;
		}

		/// <summary>
		/// Each image takes the single object replacement character, giving it a one-code-unit
		/// range.
		/// </summary>
		private const string ReplacementCharacter = "\xFFFC";

		public Range EmitImage(IImageRun image)
		{
			var range = Client.EmitText(ReplacementCharacter);
			CodeUnitIndexContentRunInfos.Add(CodeUnitIndexContentRunInfo.CreateImageContent(image.RunId, range));
			RunToCodeUnitIndexMappings.Add(RunToCodeUnitIndexMapping.CreateNonTextRun(image.RunId, range));
			return range;
		}

		public void StartBookmarkRange(IBookmarkRangeStart bookmarkRange)
		{
			// Starts with length 0 at the current end of text; a second start with the same id
			// throws from Dictionary.Add.
			BookmarkRanges.Add(bookmarkRange.BookmarkId, Range.StartLength(Client.TextLength, 0));
		}

		public void EndBookmarkRange(IBookmarkRangeEnd bookmarkRange)
		{
			var range = BookmarkRanges[bookmarkRange.BookmarkId];
			// Length is the text emitted since the start, e.g. start 10 and text length 25 give
			// 15; an id that was never started throws KeyNotFoundException at the lookup above.
			range = Range.StartLength(range.Start, Client.TextLength - range.Start);
			BookmarkRanges[bookmarkRange.BookmarkId] = range;
		}

		public void CollapsedBookmarkRange(ICollapsedBookmarkRange bookmarkRange)
		{
			var start = Client.TextLength;
			BookmarkRanges.Add(bookmarkRange.BookmarkId, Range.StartLength(start, 0));
		}

		private int GetLanguageId(string ietfCode)
		{
			if (ietfCode == null)
				return 0;
			// Ids are handed out as map size plus one when a code is first seen, so the first code
			// gets 1 and the second gets 2; codes compare ordinally, so case variants receive
			// separate ids.
			return LanguageMap.GetOrAddValue(ietfCode, _ => LanguageMap.Count + 1);
		}
	}
}
