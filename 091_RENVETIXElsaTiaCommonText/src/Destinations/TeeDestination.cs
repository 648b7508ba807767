/*
 * Broadcasts every document-generation event it receives to each destination in a fixed list, so
 * one generation pass can produce several outputs at once. Each interface method loops over the
 * list in order and passes its arguments on unchanged. Each destination therefore sees the whole
 * sequence of calls (context, document start, style registration, paragraphs, tables, runs,
 * hyperlinks, bookmarks, document end) in the order the caller makes them. The class keeps no
 * state of its own beyond the list.
 */
namespace RENVETIX.ElsaTia.Common.Text.Destinations
{
	using System.Collections.Generic;
	using DocumentModel;
	using Generation;

	/// <summary>
	///   A <see cref="IDestination"/> that sends data to more than one underlying <see cref="IDestination"/>. (Tee fittings
	///   are pipe connectors with three openings, often used to split or combine water lines.)
	/// </summary>
	public sealed class TeeDestination : IDestination
	{
		// Specified in constructor.

		/// <summary>
		///   Gets the destinations that receive data from the <see cref="TeeDestination"/>.
		/// </summary>
		public IReadOnlyList<IDestination> Destinations { get; }

		/// <summary>
		///   Initializes a new instance of the <see cref="TeeDestination"/> class.
		/// </summary>
		/// <param name="destinations">The destinations that will receive data from the <see cref="TeeDestination"/>.</param>
		public TeeDestination(IReadOnlyList<IDestination> destinations)
		{
			// This check and the next run before anything is stored, so the foreach loops below
			// can call members on each entry without their own null tests.
			Contract.RequiresNotNull(destinations, nameof(destinations));
			Contract.CollectionMayNotContainNulls(destinations, nameof(destinations));

			// The caller's list object is kept as given, not copied, so every event enumerates
			// whatever it holds at that moment. An empty list makes every method do nothing.
			Destinations = destinations;
		}

		#region Methods for IDestination.

		/// <inheritdoc />
		void IDestination.SetUpstreamContext(IUpstreamContext upstreamContext)
		{
			// The same context object is handed to every destination, in list order, so all of
			// them share one upstream context.
			foreach(var destination in Destinations)
				destination.SetUpstreamContext(upstreamContext);
		}

		/// <inheritdoc />
		void IDestination.StartDocument(IDocument document)
		{
			// Calls are made one destination at a time: with destinations A and B, A gets
			// StartDocument before B does. If one throws, the exception leaves the loop and later
			// destinations miss this call.
			foreach(var destination in Destinations)
				destination.StartDocument(document);
		}

		/// <inheritdoc />
		void IDestination.EndDocument(IDocument document)
		{
			foreach(var destination in Destinations)
				destination.EndDocument(document);
		}

		/// <inheritdoc />
		void IDestination.RegisterParagraphStyle(ParagraphStyle paragraphStyle, int paragraphStyleId)
		{
			// Every destination receives the same style object and the same id, so ids given by
			// the caller mean the same style in each output.
			foreach(var destination in Destinations)
				destination.RegisterParagraphStyle(paragraphStyle, paragraphStyleId);
		}

		/// <inheritdoc />
		void IDestination.RegisterCharacterStyle(CharacterStyle characterStyle, int characterStyleId)
		{
			foreach(var destination in Destinations)
				destination.RegisterCharacterStyle(characterStyle, characterStyleId);
		}

		/// <inheritdoc />
		void IDestination.RegisterTableStyle(TableStyle tableStyle, int tableStyleId)
		{
			foreach(var destination in Destinations)
				destination.RegisterTableStyle(tableStyle, tableStyleId);
		}

		/// <inheritdoc />
		void IDestination.RegisterTableCellStyle(TableCellStyle tableCellStyle, int tableCellStyleId)
		{
			foreach(var destination in Destinations)
				destination.RegisterTableCellStyle(tableCellStyle, tableCellStyleId);
		}

		/// <inheritdoc />
		void IDestination.StartParagraph(IParagraph paragraph)
		{
			// Because start and end events go to the same list in the same order, each destination
			// sees properly paired calls for nested paragraphs and other structures.
			foreach(var destination in Destinations)
				destination.StartParagraph(paragraph);
		}

		/// <inheritdoc />
		void IDestination.EndParagraph(IParagraph paragraph)
		{
			foreach(var destination in Destinations)
				destination.EndParagraph(paragraph);
		}

		/// <inheritdoc />
		void IDestination.StartListParagraph(IListParagraph paragraph)
		{
			foreach(var destination in Destinations)
				destination.StartListParagraph(paragraph);
		}

		/// <inheritdoc />
		void IDestination.EndListParagraph(IListParagraph paragraph)
		{
			foreach(var destination in Destinations)
				destination.EndListParagraph(paragraph);
		}

		/// <inheritdoc />
		void IDestination.EmitNextParagraphRun(IParagraph paragraph, ITextRun nextParagraphRun)
		{
			// Both arguments go through unchanged, so every destination receives the same
			// paragraph and run instances.
			foreach(var destination in Destinations)
				destination.EmitNextParagraphRun(paragraph, nextParagraphRun);
		}

		/// <inheritdoc />
		void IDestination.StartTable(ITable table)
		{
			foreach(var destination in Destinations)
				destination.StartTable(table);
		}

		/// <inheritdoc />
		void IDestination.EndTable(ITable table)
		{
			foreach(var destination in Destinations)
				destination.EndTable(table);
		}

		/// <inheritdoc />
		void IDestination.StartTableRow(ITableRow row)
		{
			foreach(var destination in Destinations)
				destination.StartTableRow(row);
		}

		/// <inheritdoc />
		void IDestination.EndTableRow(ITableRow row)
		{
			foreach(var destination in Destinations)
				destination.EndTableRow(row);
		}

		/// <inheritdoc />
		void IDestination.StartTableCell(ITableCell cell)
		{
			foreach(var destination in Destinations)
				destination.StartTableCell(cell);
		}

		/// <inheritdoc />
		void IDestination.EndTableCell(ITableCell cell)
		{
			foreach(var destination in Destinations)
				destination.EndTableCell(cell);
		}

		/// <inheritdoc />
		void IDestination.MergedTableCell(IMergedTableCell cell)
		{
			// Merged and skipped cells are forwarded like any other cell event, leaving each
			// destination to handle them in its own way.
			foreach(var destination in Destinations)
				destination.MergedTableCell(cell);
		}

		/// <inheritdoc />
		void IDestination.SkippedTableCell(ISkippedTableCell cell)
		{
			foreach(var destination in Destinations)
				destination.SkippedTableCell(cell);
		}

		/// <inheritdoc />
		void IDestination.EmitTextRun(ITextRun text)
		{
			// Text runs are forwarded without buffering, so each destination gets the run as soon
			// as the caller emits it.
			foreach(var destination in Destinations)
				destination.EmitTextRun(text);
		}

		/// <inheritdoc />
		void IDestination.EmitImage(IImageRun image)
		{
			foreach(var destination in Destinations)
				destination.EmitImage(image);
		}

		/// <inheritdoc />
		void IDestination.StartHyperlink(IHyperlinkStart hyperlink)
		{
			foreach(var destination in Destinations)
				destination.StartHyperlink(hyperlink);
		}

		/// <inheritdoc />
		void IDestination.EndHyperlink(IHyperlinkEnd hyperlink)
		{
			foreach(var destination in Destinations)
				destination.EndHyperlink(hyperlink);
		}

		/// <inheritdoc />
		void IDestination.StartBookmarkRange(IBookmarkRangeStart bookmarkRange)
		{
			foreach(var destination in Destinations)
				destination.StartBookmarkRange(bookmarkRange);
		}

		/// <inheritdoc />
		void IDestination.EndBookmarkRange(IBookmarkRangeEnd bookmarkRange)
		{
			foreach(var destination in Destinations)
				destination.EndBookmarkRange(bookmarkRange);
		}

		/// <inheritdoc />
		void IDestination.CollapsedBookmarkRange(ICollapsedBookmarkRange bookmarkRange)
		{
			// This is the last forwarded event; like the others, it reaches destinations strictly
			// in list order.
			foreach(var destination in Destinations)
				destination.CollapsedBookmarkRange(bookmarkRange);
		}

		#endregion
	}
}
