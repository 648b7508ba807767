using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;
using RENVETIX.ElsaTia.Common.Text.Generation;
using RENVETIX.ElsaTia.Common.Text.Generation.BuilderStates;

namespace RENVETIX.ElsaTia.Common.Text
{
	/// <summary>
	/// Represents an object that converts a sequence of document generation states into a <see cref="Document"/> object.
	/// </summary>
	public sealed class DocumentBuilder : IDisposable, IDocumentBuilderInternal
	{
		private State State;
		private ParagraphStyle _DefaultParagraphStyle;
		private Hyperlink EnqueuedHyperlink;
		private Hyperlink OpenHyperlink;

		private readonly Dictionary<ParagraphStyle, int> ParagraphStyleMap =
			new Dictionary<ParagraphStyle, int>();

		private readonly Dictionary<TableStyle, int> TableStyleMap = new Dictionary<TableStyle, int>();

		private readonly Dictionary<TableCellStyle, int> TableCellStyleMap =
			new Dictionary<TableCellStyle, int>();

		private readonly Dictionary<CharacterStyle, int> CharacterStyleMap =
			new Dictionary<CharacterStyle, int>();

		private readonly HashSet<int> UsedBookmarkRangesIds = new HashSet<int>();
		private readonly Dictionary<int, BookmarkRange> EnqueuedBookmarkRanges = new Dictionary<int, BookmarkRange>();
		private readonly Dictionary<int, BookmarkRange> OpenBookmarkRanges = new Dictionary<int, BookmarkRange>();

		private int LastRunId;
		private int HighestRunId;
		private readonly HashSet<int> UsedRunIds = new HashSet<int>();

		/// <summary>
		/// Creates a new <see cref="DocumentBuilder"/> instance that writes to the specified <see cref="IDestination"/>.
		/// </summary>
		public DocumentBuilder(IDestination destination)
		{
			Contract.RequiresNotNull(destination, nameof(destination));
			Destination = destination;
			DefaultParagraphStyle = ParagraphStyle.Default;
			DefaultLanguage = null;
			State = new Initial(this);
		}

		/// <summary>
		/// Ends the document automatically if it wasn't already ended manually.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
		}

		private void Dispose(bool disposing)
		{
			Contract.ParameterNotUsed(disposing);
			// Disposing ends the document only if the state has not already ended, so calling
			// Dispose after EndDocument, or calling it twice, does nothing.
			if (!(State is Ended)) State = State.EndDocument();
		}

		#region Document
		/// <summary>
		/// Writes the start of a document.
		/// </summary>
		public void StartDocument()
		{
			State = State.StartDocument();
		}

		/// <summary>
		/// Writes the end of a document.
		/// </summary>
		public void EndDocument()
		{
			State = State.EndDocument();
		}
		#endregion Document

		#region Paragraph
		/// <summary>
		/// Specifies the paragraph style to use for paragraphs that do not override it.
		/// </summary>
		public ParagraphStyle DefaultParagraphStyle
		{
			get { return _DefaultParagraphStyle; }
			set
			{
				Contract.RequiresNotNull(value, nameof(value));
				_DefaultParagraphStyle = value;
			}
		}

		/// <summary>
		/// Begins a section of text that will be written using the specified paragraph style.
		/// </summary>
		/// <exception cref="ArgumentNullException">Occurs when <paramref name="style"/> is <b>null</b>.</exception>
		public int StartParagraph(ParagraphStyle style)
		{
			return StartParagraph(style, GetNextRunId());
		}

		public int StartParagraph(ParagraphStyle style, int runId)
		{
			Contract.RequiresNotNull(style, nameof(style));
			RequireValidRunId(runId);
			// The state object returns the next state, and assigning it is what makes the
			// transition take effect. Calls made in an invalid order are left to the state to
			// reject.
			var InParagraph = State.StartParagraph(style, runId);
			State = InParagraph;
			return InParagraph.RunId;
		}

		public int StartListParagraph(ParagraphStyle style, ListItem listItem, CharacterStyle listItemStyle, Direction? listItemDirection = null)
		{
			return StartListParagraph(style, listItem, listItemStyle, DefaultLanguage, listItemDirection);
		}

		public int StartListParagraph(ParagraphStyle style, ListItem listItem, CharacterStyle listItemStyle, string? lang, Direction? listItemDirection = null)
		{
			return StartListParagraph(style, listItem, listItemStyle, lang, out _, listItemDirection);
		}

		public int StartListParagraph(ParagraphStyle style, ListItem listItem, CharacterStyle listItemStyle, out int listItemTextRunId, Direction? listItemDirection = null)
		{
			return StartListParagraph(style, listItem, listItemStyle, DefaultLanguage, out listItemTextRunId, listItemDirection);
		}

		public int StartListParagraph(ParagraphStyle style, ListItem listItem, CharacterStyle listItemStyle, string? lang, out int listItemTextRunId, Direction? listItemDirection = null)
		{
			// The paragraph ID is drawn before the list-item ID, so the list-item text run is
			// always the paragraph ID plus one when both are generated.
			int paragraphRunId = GetNextRunId();
			int listItemRunId = GetNextRunId();
			StartListParagraph(style, paragraphRunId, listItem, listItemStyle, listItemRunId, lang,
				listItemDirection);
			listItemTextRunId = listItemRunId;
			return paragraphRunId;
		}

		public int StartListParagraph(ParagraphStyle style, int runId, ListItem listItem, CharacterStyle listItemStyle, int listItemRunId, string? lang, Direction? listItemDirection = null)
		{
			Contract.RequiresNotNull(style, nameof(style));
			Contract.RequiresNotNull(listItem, nameof(listItem));
			Contract.RequiresNotNull(listItemStyle, nameof(listItemStyle));
			RequireValidRunId(runId);
			RequireValidRunId(listItemRunId);
			string? strippedListItemText = StripIllegalCharacters(listItem.Text);
			// An explicit direction overrides the inherited one. A null direction takes
			// right-to-left from the current state.
			bool rtl = listItemDirection == null ? State.IsRightToLeft : listItemDirection == Direction.RightToLeft;
			var InListParagraph = State.StartListParagraph(style, runId, listItem, listItemStyle,
				GetIetfLanguage(lang), strippedListItemText, rtl, listItemRunId);
			State = InListParagraph;
			return InListParagraph.RunId;
		}

		int IDocumentBuilderInternal.GetParagraphStyleId(ParagraphStyle paragraphStyle)
		{
			return ParagraphStyleMap.GetOrAddValue(paragraphStyle, style =>
			{
				// The ID is computed inside the add callback, before the new entry is stored, so
				// IDs run 1, 2, 3 in order of first use. Each style is registered with the
				// destination exactly once, the first time it is seen.
				int id = ParagraphStyleMap.Count + 1;
				Destination.RegisterParagraphStyle(paragraphStyle, id);
				return id;
			});
		}
		#endregion Paragraph

		#region Table
		/// <summary>
		/// Begins a table that will be written with the specified style and columns.
		/// </summary>
		/// <exception cref="ArgumentNullException">Occurs when <paramref name="tableStyle"/> is <b>null</b>, or
		/// <paramref name="columns"/> is <b>null</b>.</exception>
		/// <exception cref="ArgumentException">Occurs when <paramref name="columns"/> is empty, or the columns
		/// collection contains any <b>null</b> item.</exception>
		public void StartTable(TableStyle tableStyle, IReadOnlyList<TableColumnDefinition> columns)
		{
			Contract.RequiresNotNull(tableStyle, nameof(tableStyle));
			Contract.CollectionMustContainValues(columns, nameof(columns));
			Contract.CollectionMayNotContainNulls(columns, nameof(columns));
			State = State.StartTable(tableStyle, columns);
		}

		/// <summary>
		/// Begins a table that will be written with the specified style and columns.
		/// </summary>
		/// <exception cref="ArgumentNullException">Occurs when <paramref name="tableStyle"/> is <b>null</b>, or
		/// <paramref name="columns"/> is <b>null</b>.</exception>
		/// <exception cref="ArgumentException">Occurs when <paramref name="columns"/> is empty, or the columns
		/// collection contains any <b>null</b> item.</exception>
		public void StartTable(TableStyle tableStyle, params TableColumnDefinition[] columns)
		{
			StartTable(tableStyle, (IReadOnlyList<TableColumnDefinition>)columns);
		}

		/// <summary>
		/// Begins a table row.
		/// </summary>
		public void StartTableRow()
		{
			State = State.StartTableRow();
		}

		/// <summary>
		/// Begins a table cell with the specified style.
		/// </summary>
		/// <exception cref="ArgumentNullException">Occurs when <paramref name="tableCellStyle"/> is <b>null</b>.</exception>
		/// <exception cref="ArgumentOutOfRangeException">Occurs when <paramref name="columnSpan"/> or <paramref name="rowSpan"/> is
		/// less than 1.</exception>
		public void StartTableCell(TableCellStyle tableCellStyle, int columnSpan = 1, int rowSpan = 1)
		{
			Contract.RequiresNotNull(tableCellStyle, nameof(tableCellStyle));
			if (columnSpan <= 0) throw new ArgumentOutOfRangeException(nameof(columnSpan));
			if (rowSpan <= 0) throw new ArgumentOutOfRangeException(nameof(rowSpan));
			State = State.StartTableCell(tableCellStyle, columnSpan, rowSpan);
		}

		/// <summary>
		/// Ends the table immediately.
		/// </summary>
		public void EndTable()
		{
			State = State.EndTable(false);
		}

		int IDocumentBuilderInternal.GetTableStyleId(TableStyle tableStyle)
		{
			return TableStyleMap.GetOrAddValue(tableStyle, style =>
			{
				int id = TableStyleMap.Count + 1;
				Destination.RegisterTableStyle(tableStyle, id);
				return id;
			});
		}

		int IDocumentBuilderInternal.GetTableCellStyleId(TableCellStyle tableCellStyle)
		{
			return TableCellStyleMap.GetOrAddValue(tableCellStyle, style =>
			{
				int id = TableCellStyleMap.Count + 1;
				Destination.RegisterTableCellStyle(tableCellStyle, id);
				return id;
			});
		}
		#endregion Table

		#region Inline
		/// <summary>
		/// Specifies the language to use for text runs that do not override it.
		/// </summary>
		public string? DefaultLanguage { get; set; }

		/// <summary>
		/// Ensures that a paragraph is open, then writes a character span using the specified style.
		/// </summary>
		/// <returns>The run ID of the written text, or -1 if the text was empty and nothing was written.</returns>
		/// <exception cref="ArgumentNullException">Occurs when <paramref name="characterStyle"/> is <b>null</b>.</exception>
		public int EmitTextRun(CharacterStyle characterStyle, string text, Direction? direction = null)
		{
			return EmitTextRun(characterStyle, text, DefaultLanguage, direction);
		}

		/// <inheritdoc cref="EmitTextRun(CharacterStyle, string, Direction?)"/>
		public int EmitTextRun(CharacterStyle characterStyle, int runId, string text, Direction? direction = null)
		{
			return EmitTextRun(characterStyle, runId, text, DefaultLanguage, direction);
		}

		/// <inheritdoc cref="EmitTextRun(CharacterStyle, string, Direction?)"/>
		public int EmitTextRun(CharacterStyle characterStyle, string text, string? lang, Direction? direction = null)
		{
			return EmitTextRun(characterStyle, GetNextRunId(), text, lang, direction);
		}

		/// <inheritdoc cref="EmitTextRun(CharacterStyle, string, Direction?)"/>
		public int EmitTextRun(CharacterStyle characterStyle, int runId, string text, string? lang, Direction? direction = null)
		{
			return UnsafeEmitTextRun(characterStyle, runId, StripIllegalCharacters(text), lang, direction);
		}

		internal int UnsafeEmitTextRun(CharacterStyle characterStyle, int runId, string? text, string? lang,
			Direction? direction = null)
		{
			Contract.RequiresNotNull(characterStyle, nameof(characterStyle));
			// The run ID is validated and consumed before the empty-text check, so an empty run
			// still uses up its ID, but LastRunId keeps the last run that was written.
			int previousLastRunId = LastRunId;
			RequireValidRunId(runId);
			// Empty or null text writes nothing and does not open a paragraph, so enqueued
			// hyperlinks and bookmarks stay queued until real content arrives.
			if (string.IsNullOrEmpty(text))
			{
				LastRunId = previousLastRunId;
				return -1;
			}
			State = State.EnsureParagraphStarted();

			int characterStyleId = GetCharacterStyleId(characterStyle);
			bool rtl = direction == null ? State.IsRightToLeft : direction == Direction.RightToLeft;
			// Queued marks must start before the run is emitted so the destination sees the
			// hyperlink or bookmark start ahead of the run it begins at.
			StartEnqueuedMarks(runId);
			Destination.EmitTextRun(new TextRun(runId, characterStyle, characterStyleId, GetIetfLanguage(lang)!, text!, rtl));
			return runId;
		}

		/// <summary>
		/// Strips all characters that cannot be safely used inside a document, converting line endings and tabs to
		/// characters that can be used instead and dropping all other control characters.
		/// </summary>
		/// <returns>The text without illegal characters.</returns>
		public static string? StripIllegalCharacters(string? text)
		{
			if (text == null) return null;
			for (int i = 0; i < text.Length; i++)
			{
				// Characters below 0x20 are C0 control characters. Text with none of them is
				// returned as the same instance, and a StringBuilder is only created at the first
				// one found.
				char c = text[i];
				if (c < 0x20)
				{
					StringBuilder builder = new StringBuilder();
					// Everything before the first control character is copied unchanged. The inner
					// loop then continues from that index, so the outer loop never resumes and the
					// method returns from inside it.
					if (i > 0) builder.Append(text.Substring(0, i));
					for (; i < text.Length; i++)
					{
						c = text[i];
						// Control characters other than tab, line feed and carriage return fall
						// through here without being appended, which drops them.
						if (c < 0x20)
						{
							if (c == 0x09) // Character.TAB
							{
								builder.Append('\x09');
							}
							else if (c == 0x0A) // Character.LINE_FEED
							{
								builder.Append('\x2028');
							}

							if (c == 0x0D) // Character.CARRIAGE_RETURN
							{
								if (i + 1 < text.Length && text[i + 1] == 0x0A) continue;
								builder.Append('\x2028');
							}
						}
						else
						{
							builder.Append(c);
						}
					}

					return builder.ToString();
				}
			}

			return text;
		}

		private int GetCharacterStyleId(CharacterStyle characterStyle)
		{
			return CharacterStyleMap.GetOrAddValue(characterStyle, style =>
			{
				int id = CharacterStyleMap.Count + 1;
				Destination.RegisterCharacterStyle(characterStyle, id);
				return id;
			});
		}

		int IDocumentBuilderInternal.GetCharacterStyleId(CharacterStyle characterStyle)
		{
			return GetCharacterStyleId(characterStyle);
		}

		private static string? GetIetfLanguage(string? lang)
		{
			// Null and empty input are returned unchanged. This means null or an empty string, not
			// the "und" mapping, decides how the language is passed on.
			if (string.IsNullOrEmpty(lang)) return lang;

			lang = lang!.Trim().ToLower();
			// "und" maps to null and "zxx" maps to an empty string, so the two codes stay
			// distinguishable downstream.
			if (lang == "und") return null;
			if (lang == "zxx") return string.Empty;
			return lang;
		}

		/// <summary>
		/// Ensures that a paragraph is open, then writes an inline image.
		/// </summary>
		/// <exception cref="ArgumentOutOfRangeException">Occurs when <paramref name="width"/> or <paramref name="height"/> is less than 1.</exception>
		public int EmitImage(Twip width, Twip height, ImageType imageType, ImageData imageData)
		{
			Contract.RequiresNotNull(imageData, nameof(imageData));
			return EmitImageWorker(width, height, imageType, imageData, GetNextRunId());
		}

		/// <inheritdoc cref="EmitImage(RENVETIX.ElsaTia.Common.Text.DocumentModel.Twip,RENVETIX.ElsaTia.Common.Text.DocumentModel.Twip,RENVETIX.ElsaTia.Common.Text.DocumentModel.ImageType,RENVETIX.ElsaTia.Common.Text.DocumentModel.ImageData)"/>
		public int EmitImage(Twip width, Twip height, ImageType imageType, ImageData imageData, int runId)
		{
			Contract.RequiresNotNull(imageData, nameof(imageData));
			return EmitImageWorker(width, height, imageType, imageData, runId);
		}

		/// <summary>
		/// Ensures that a paragraph is open, then writes an inline image.
		/// </summary>
		/// <exception cref="ArgumentNullException">Occurs when <paramref name="imageDataFactory"/> is <b>null</b>.</exception>
		/// <exception cref="ArgumentOutOfRangeException">Occurs when <paramref name="width"/> or <paramref name="height"/> is less than 1.</exception>
		public int EmitImage(Twip width, Twip height, ImageType imageType, Func<System.IO.Stream> imageDataFactory)
		{
			Contract.RequiresNotNull(imageDataFactory, nameof(imageDataFactory));
			return EmitImage(width, height, imageType, ImageData.FromStream(imageDataFactory), GetNextRunId());
		}

		/// <inheritdoc cref="EmitImage(Twip,Twip,ImageType,Func&lt;System.IO.Stream&gt;)"/>
		public int EmitImage(Twip width, Twip height, ImageType imageType, Func<System.IO.Stream> imageDataFactory, int runId)
		{
			Contract.RequiresNotNull(imageDataFactory, nameof(imageDataFactory));
			return EmitImage(width, height, imageType, ImageData.FromStream(imageDataFactory), runId);
		}

		/// <summary>
		/// Ensures that a paragraph is open, then writes an inline image.
		/// </summary>
		public int EmitImage(IImageRun image)
		{
			Contract.RequiresNotNull(image, nameof(image));
			return EmitImageWorker(image.Width, image.Height, image.ImageType, image.ImageData, GetNextRunId());
		}

		/// <inheritdoc cref="EmitImage(RENVETIX.ElsaTia.Common.Text.Generation.IImageRun)"/>
		public int EmitImage(IImageRun image, int runId)
		{
			Contract.RequiresNotNull(image, nameof(image));
			return EmitImageWorker(image.Width, image.Height, image.ImageType, image.ImageData, runId);
		}
		private int EmitImageWorker(Twip width, Twip height, ImageType imageType, ImageData imageData, int runId)
		{
			RequireValidRunId(runId);
			// Both dimensions must be at least one twip, and they are checked before any paragraph
			// is opened, so an invalid image leaves the state unchanged.
			if (width.Value < 1) throw new ArgumentOutOfRangeException(nameof(width));
			if (height.Value < 1) throw new ArgumentOutOfRangeException(nameof(height));
			State = State.EnsureParagraphStarted();
			StartEnqueuedMarks(runId);
			Destination.EmitImage(new ImageRun(runId, width, height, imageType, imageData));
			return runId;
		}

		/// <summary>
		/// Starts a hyperlink section that is based on a relative or absolute URL.
		/// </summary>
		/// <param name="href">The URL as it was found in the document or markup. Characters must not be escaped.</param>
		public IDisposable? StartHyperlink(string href)
		{
			Contract.RequiresNotEmptyOrWhiteSpace(href, nameof(href));
			// An unsafe URL returns null instead of throwing. Callers must therefore handle a null
			// disposable, and any open hyperlink is left untouched in this case.
			if (!HyperlinkUrl.IsSafe(href)) return null;
			// Only one hyperlink can exist at a time. A new one ends the open hyperlink and
			// discards any queued one.
			EnsureHyperlinkEnded();
			return EnqueuedHyperlink = new Hyperlink(this, href);
		}

		/// <summary>
		/// Ends a hyperlink section.
		/// </summary>
		/// <returns>True if a hyperlink was closed, false if it was just removed from the queue.</returns>
		public bool EndHyperlink()
		{
			// A hyperlink that never reached a run is dropped silently and the destination is not
			// told. The method returns false in this case, just as when no hyperlink exists.
			if (EnqueuedHyperlink != null)
			{
				EnqueuedHyperlink = null;
				return false;
			}
			if (OpenHyperlink == null) return false;
			// The hyperlink ends at the last validated run ID that was written.
			OpenHyperlink.EndRunId = LastRunId;
			Destination.EndHyperlink(OpenHyperlink);
			OpenHyperlink = null;
			return true;
		}

		private void EnsureHyperlinkEnded()
		{
			EnqueuedHyperlink = null;
			if (OpenHyperlink == null) return;
			EndHyperlink();
		}

		/// <summary>
		/// Starts a bookmark range section.
		/// </summary>
		/// <param name="id">The unique bookmark ID that identifies the bookmark. Must not be used previously in this document.</param>
		/// <exception cref="ArgumentOutOfRangeException"><paramref name="id"/> has already been used in this document.</exception>
		public IDisposable StartBookmarkRange(int id)
		{
			// Comparing the count before and after Add detects a reused ID without a separate
			// lookup, and the ID stays recorded even though the call throws.
			int count = UsedBookmarkRangesIds.Count;
			UsedBookmarkRangesIds.Add(id);
			if (count == UsedBookmarkRangesIds.Count) throw new ArgumentOutOfRangeException(nameof(id));
			// StartRunId is provisional. StartEnqueuedMarks overwrites it with the first emitted
			// run, and otherwise it stays as the run a collapsed bookmark points at.
			BookmarkRange bookmarkRange = new BookmarkRange(this, id) {StartRunId = LastRunId};
			EnqueuedBookmarkRanges.Add(id, bookmarkRange);
			return bookmarkRange;
		}

		/// <summary>
		/// Ends a bookmark range section, or emits a collapsed bookmark if no section was open.
		/// </summary>
		/// <param name="id">The ID of the bookmark whose section to close.</param>
		/// <returns>True for successful closures and emissions, or false of the ID is unknown or its section has already been closed.</returns>
		public bool EndBookmarkRange(int id)
		{
			// A range that is still enqueued had no content emitted inside it, so it is written as
			// a collapsed bookmark at its provisional start run.
			var bookmarkRange = EnqueuedBookmarkRanges.GetValueOrDefault(id);
			if (bookmarkRange != null)
			{
				EnqueuedBookmarkRanges.Remove(id);
				Destination.CollapsedBookmarkRange(bookmarkRange);
				return true;
			}

			bookmarkRange = OpenBookmarkRanges.GetValueOrDefault(id);
			if (bookmarkRange == null) return false;
			OpenBookmarkRanges.Remove(id);
			bookmarkRange.EndRunId = LastRunId;
			Destination.EndBookmarkRange(bookmarkRange);
			return true;
		}
		#endregion Inline

		#region State

		/// <summary>
		/// Provides data about the currently open normal paragraph.
		/// </summary>
		public IParagraph? CurrentNormalParagraph => GetState<InParagraph>();

		/// <summary>
		/// Provides data about the currently open list paragraph.
		/// </summary>
		public IListParagraph? CurrentListParagraph => GetState<InListParagraph>();

		/// <summary>
		/// Provides data about the currently open paragraph, either normal or list paragraph.
		/// </summary>
		public IParagraph? CurrentParagraph => (IParagraph?)CurrentNormalParagraph ?? CurrentListParagraph;

		/// <summary>
		/// Provides data about the currently open table.
		/// </summary>
		public ITable? CurrentTable => GetState<ITable>();

		/// <summary>
		/// Provides data about the currently open table row.
		/// </summary>
		public ITableRowEx? CurrentTableRow => GetState<ITableRowEx>();

		/// <summary>
		/// Provides data about the currently open table cell.
		/// </summary>
		public ITableCell? CurrentTableCell => GetState<ITableCell>();

		/// <summary>
		/// Provides data about the currently open hyperlink section, either before or after the first text run has been emitted.
		/// </summary>
		public IHyperlinkStart? CurrentHyperlink => EnqueuedHyperlink ?? OpenHyperlink;

		/// <summary>
		/// This walks from the innermost state outward through ParentState and returns the nearest
		/// ancestor of the requested type, or null if there is none.
		/// </summary>
		private TState? GetState<TState>() where TState : class
		{
			for (var state = State; state != null; state = state.ParentState)
			{
				if (state is TState tState) return tState;
			}

			return null;
		}
		#endregion State

		#region Private

		/// <summary>
		/// Gets the destination to write the document output to.
		/// </summary>
		public IDestination Destination { get; }

		private int GetNextRunId()
		{
			++HighestRunId;
			return HighestRunId;
		}

		int IDocumentBuilderInternal.GetNextRunId()
		{
			return GetNextRunId();
		}

		/// <summary>
		/// A hyperlink or bookmark range is only enqueued when started. It is promoted to open at
		/// the first emitted run, which becomes its StartRunId, so a mark is never written around
		/// no content.
		/// </summary>
		private void StartEnqueuedMarks(int startRunId)
		{
			if (EnqueuedHyperlink != null)
			{
				OpenHyperlink = EnqueuedHyperlink;
				EnqueuedHyperlink = null;
				OpenHyperlink.StartRunId = startRunId;
				Destination.StartHyperlink(OpenHyperlink);
			}

			foreach (var bookmarkRange in EnqueuedBookmarkRanges.Values)
			{
				OpenBookmarkRanges.Add(bookmarkRange.BookmarkId, bookmarkRange);
				bookmarkRange.StartRunId = startRunId;
				Destination.StartBookmarkRange(bookmarkRange);
			}
			// Clearing after the loop rather than removing during it avoids changing the
			// dictionary while it is enumerated.
			EnqueuedBookmarkRanges.Clear();
		}

		void IDocumentBuilderInternal.StartEnqueuedMarks(int startRunId)
		{
			StartEnqueuedMarks(startRunId);
		}

		void IDocumentBuilderInternal.EnsureMarksEnded()
		{
			EnsureHyperlinkEnded();
			// Queued bookmarks are dropped here without being written, unlike EndBookmarkRange,
			// which would emit them as collapsed bookmarks.
			EnqueuedBookmarkRanges.Clear();
			// The keys are copied to an array first because EndBookmarkRange removes entries from
			// OpenBookmarkRanges during the loop.
			foreach (int pendingBookmarkRange in OpenBookmarkRanges.Keys.ToArray()) EndBookmarkRange(pendingBookmarkRange);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		private void RequireValidRunId(int runId)
		{
			// Run IDs must lie between 1 and Int32.MaxValue - 1. This keeps the ++HighestRunId in
			// GetNextRunId from overflowing after an explicit ID at the upper bound.
			if (runId < 1 || runId > Int32.MaxValue - 1) throw new ArgumentOutOfRangeException(nameof(runId));
			// HashSet.Add returns false for a duplicate, so an ID that has been used once is
			// rejected even if it was passed explicitly.
			if (!UsedRunIds.Add(runId)) throw new ArgumentOutOfRangeException(nameof(runId),
					StringExtensions.NlsNeutral("Run-Id has already been used"));
			// LastRunId is set for every validated ID; an empty text run restores it afterwards.
			// It is the run that later ends hyperlinks and bookmark ranges.
			LastRunId = runId;
			// Raising HighestRunId to an explicit ID keeps generated IDs above it. After an
			// explicit ID of 10, the next generated ID is 11.
			HighestRunId = Math.Max(HighestRunId, runId);
		}
		#endregion Private

		#region Classes
		private class TextRun : ITextRun
		{
			/// <summary>
			/// Gets the unique ID of this run.
			/// </summary>
			public int RunId { get; }
			public CharacterStyle CharacterStyle { get; }
			public int CharacterStyleId { get; }
			public string Language { get; }
			public string Text { get; }
			public bool IsRightToLeft { get; }

			public TextRun(int runId, CharacterStyle characterStyle, int characterStyleId, string lang, string text, bool isRightToLeft)
			{
				RunId = runId;
				CharacterStyle = characterStyle;
				CharacterStyleId = characterStyleId;
				Language = lang;
				Text = text;
				IsRightToLeft = isRightToLeft;
			}
		}

		private class ImageRun : IImageRun
		{
			/// <summary>
			/// Gets the unique ID of this run.
			/// </summary>
			public int RunId { get; }
			public Twip Width { get; }
			public Twip Height { get; }
			public ImageData ImageData { get; }
			public ImageType ImageType { get; }

			public ImageRun(int runId, Twip width, Twip height, ImageType imageType, ImageData imageData)
			{
				RunId = runId;
				Width = width;
				Height = height;
				ImageType = imageType;
				ImageData = imageData;
			}
		}

		private class Hyperlink : IHyperlinkEnd, IHyperlinkStart, IDisposable
		{
			private readonly DocumentBuilder DocumentBuilder;
			public int EndRunId { get; set; }
			public string Href { get; }
			public int StartRunId { get; set; }

			public Hyperlink(DocumentBuilder builder, string href)
			{
				DocumentBuilder = builder;
				Href = href;
			}

			void IDisposable.Dispose()
			{
				// A hyperlink that was replaced or already closed does nothing on dispose, which
				// keeps it from ending a different open hyperlink.
				if (DocumentBuilder.OpenHyperlink == this || DocumentBuilder.EnqueuedHyperlink == this) DocumentBuilder.EndHyperlink();
			}
		}

		private class BookmarkRange : IBookmarkRangeEnd, IBookmarkRangeStart, IBookmarkRange, ICollapsedBookmarkRange, IDisposable
		{
			private readonly DocumentBuilder DocumentBuilder;
			public int EndRunId { get; set; }
			public int BookmarkId { get; }
			public int StartRunId { get; set; }

			public BookmarkRange(DocumentBuilder builder, int bookmarkId)
			{
				DocumentBuilder = builder;
				BookmarkId = bookmarkId;
			}

			void IDisposable.Dispose()
			{
				// Disposing a range that has already ended simply returns false inside
				// EndBookmarkRange.
				DocumentBuilder.EndBookmarkRange(BookmarkId);
			}

			/// <summary>
			/// A collapsed bookmark has no extent, so its single position is its start run.
			/// </summary>
			int ICollapsedBookmarkRange.RunId => StartRunId;
		}
		#endregion Classes
	}
}
