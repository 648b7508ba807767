/*
 * Receiver for a walk over a document's structure. Containers such as the document, paragraphs,
 * list paragraphs, tables, rows, cells, hyperlinks and bookmark ranges come as Start/End method
 * pairs, each taking the element it opens or closes. Styles are registered alongside an integer
 * id.
 */
namespace RENVETIX.ElsaTia.Common.Text {
	using Generation;

	using JetBrains.Annotations;

	using DocumentModel;

	public interface IDestination {
		void StartDocument([NotNull] IDocument document);
		void EndDocument([NotNull] IDocument document);

		/// <summary>
		/// Each of the four style kinds has its own register method and its own id.
		/// </summary>
		void RegisterParagraphStyle([NotNull] ParagraphStyle paragraphStyle, int paragraphStyleId);

		void RegisterCharacterStyle([NotNull] CharacterStyle characterStyle, int characterStyleId);

		void RegisterTableStyle([NotNull] TableStyle tableStyle, int tableStyleId);

		void RegisterTableCellStyle([NotNull] TableCellStyle tableCellStyle, int tableCellStyleId);

		void StartParagraph([NotNull] IParagraph paragraph);

		void EndParagraph([NotNull] IParagraph paragraph);

		void StartListParagraph([NotNull] IListParagraph paragraph);

		void EndListParagraph([NotNull] IListParagraph paragraph);

		void StartTable([NotNull] ITable table);

		void EndTable([NotNull] ITable table);

		void StartTableRow([NotNull] ITableRow row);

		void EndTableRow([NotNull] ITableRow row);

		void StartTableCell([NotNull] ITableCell cell);

		void EndTableCell([NotNull] ITableCell cell);

		/// <summary>
		/// Merged and skipped cells get one call each instead of a Start/End pair.
		/// </summary>
		void MergedTableCell([NotNull] IMergedTableCell cell);

		void SkippedTableCell([NotNull] ISkippedTableCell cell);

		/// <summary>
		/// Text runs and images are leaf items, emitted once each rather than bracketed.
		/// </summary>
		void EmitTextRun([NotNull] ITextRun text);

		void EmitImage([NotNull] IImageRun image);

		void StartHyperlink([NotNull] IHyperlinkStart hyperlink);

		void EndHyperlink([NotNull] IHyperlinkEnd hyperlink);

		/// <summary>
		/// A bookmark spanning content is bracketed by start and end calls, while a collapsed one
		/// gets a single call.
		/// </summary>
		void StartBookmarkRange([NotNull] IBookmarkRangeStart bookmarkRange);

		void EndBookmarkRange([NotNull] IBookmarkRangeEnd bookmarkRange);

		/// <summary>
		///     Allows a destination to respond to a <see cref="ICollapsedBookmarkRange" /> as if the domain had a bookmark
		///     at that location.
		/// </summary>
		/// <param name="bookmarkRange"></param>
		void CollapsedBookmarkRange([NotNull] ICollapsedBookmarkRange bookmarkRange);
	}
}
