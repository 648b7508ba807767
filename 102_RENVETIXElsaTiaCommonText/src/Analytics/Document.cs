namespace RENVETIX.ElsaTia.Common.Text.Analytics {
	using System;
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.IO;
	using System.Linq;
	using System.Runtime.CompilerServices;
	using System.Threading;

	using JetBrains.Annotations;

	using MathExtensions = System.MathExtensions;

	/// <summary>
	///     Provides methods for converting indexes in various formats to/from indexes in the
	///     underlying text returned by <see cref="Text" />.
	/// </summary>
	public sealed class Document : IContent {
		#region Implementation

		/// <summary>
		/// Sorted by CodeUnitIndex and, in the same order, by NaturalIndex; the nearest-item
		/// searches below depend on both orderings. Never null after construction, since a null
		/// argument becomes an empty array.
		/// </summary>
		internal readonly global::RENVETIX.ElsaTia.Common.Text.Internal.BinaryDocumentFormat.Analytics.GraphemeCluster[] MultiCodeUnitGraphemeClusters;
		internal readonly global::RENVETIX.ElsaTia.Common.Text.Internal.BinaryDocumentFormat.Analytics.RunToCodeUnitIndexMapping[] RunToCodeUnitIndexMappings;
		/// <summary>
		/// Sorted by CodeUnitIndex, and TextPositionForCodeUnitIndex expects the first entry to
		/// start at index 0. Entries with CodeUnitLength 0 are skipped when resolving a position.
		/// </summary>
		internal readonly global::RENVETIX.ElsaTia.Common.Text.Internal.BinaryDocumentFormat.Analytics.CodeUnitIndexContentRunInfo[] CodeUnitIndexContentRunInfos;
		/// <summary>
		/// Sorted by BookmarkId, because every bookmark lookup uses BinarySearchItem on that key.
		/// </summary>
		internal readonly BookmarkRange[] BookmarkRangeToCodeUnitIndexMappings;
		internal readonly string[] LanguageMap;

		#endregion

		/// <summary>
		/// The document itself counts as run 0, so positions relative to the whole document use
		/// this id.
		/// </summary>
		public const int DocumentRunId = 0;

		/// <summary>
		///     Reads a document from the specified stream.
		/// </summary>
		/// <returns>A <see cref="Document" />.</returns>
		public static Document FromStream(Stream stream) {
			Contract.RequiresNotNull(stream, nameof(stream));
			return global::RENVETIX.ElsaTia.Common.Text.Internal.BinaryDocumentFormat.BinaryHelperV1.GetDocument(stream);
		}

		/// <summary>
		/// The arrays are stored as passed, with no copy or validation; callers must supply them
		/// already sorted as the lookups require.
		/// </summary>
		internal Document([NotNull] string text, int naturalLength,
				[CanBeNull] global::RENVETIX.ElsaTia.Common.Text.Internal.BinaryDocumentFormat.Analytics.GraphemeCluster[] multiCodeUnitGraphemeClusters,
				[NotNull] global::RENVETIX.ElsaTia.Common.Text.Internal.BinaryDocumentFormat.Analytics.CodeUnitIndexContentRunInfo[] codeUnitIndexContentRunInfos,
				[NotNull] global::RENVETIX.ElsaTia.Common.Text.Internal.BinaryDocumentFormat.Analytics.RunToCodeUnitIndexMapping[] runToCodeUnitIndexMappings,
				[NotNull] string[] languageMap,
				[NotNull] BookmarkRange[] bookmarkRangeToCodeUnitIndexMappings) {
			Text = text;
			CodeUnitLength = text.Length;
			MultiCodeUnitGraphemeClusters = multiCodeUnitGraphemeClusters ?? Array.Empty<global::RENVETIX.ElsaTia.Common.Text.Internal.BinaryDocumentFormat.Analytics.GraphemeCluster>();
			NaturalLength = naturalLength;
			CodeUnitIndexContentRunInfos = codeUnitIndexContentRunInfos;
			RunToCodeUnitIndexMappings = runToCodeUnitIndexMappings;
			LanguageMap = languageMap;
			BookmarkRangeToCodeUnitIndexMappings = bookmarkRangeToCodeUnitIndexMappings;
		}

		#region Implementation of IContent

		public int RunId => DocumentRunId;
		Document IContent.Document => this;

		/// <summary>
		///     Text of the document, which is a concatenation of the text of all <see cref="Paragraphs" />.
		/// </summary>
		public string Text { get; }

		/// <summary>
		///     Length of the content in code units. Based on <see cref="String.Length" />.
		/// </summary>
		public int CodeUnitLength { get; }

		/// <summary>
		///     Range in the document text that covers all of the content.
		/// </summary>
		public Range CodeUnitRange => Range.StartLength(0, CodeUnitLength);

		/// <summary>
		///     Length of the content in 'natural' characters: all multi-Unicode-code-unit characters count as 1 character.
		/// </summary>
		public int NaturalLength { get; }

		/// <summary>
		///     Range of character indexes that covers all of the content based on <see cref="NaturalLength" />.
		/// </summary>
		public Range NaturalRange => Range.StartLength(0, NaturalLength);

		/// <summary>
		///     Range from start (index 0, <see cref="RelativePosition.AtStart" />) to end (index
		///     <c>CharacterLength - 1</c>, <see cref="RelativePosition.AtEnd" />).
		/// </summary>
		public TextRange TextRange => TextRangeForCodeUnitRange(CodeUnitRange);

		/// <summary>
		///     If inside a paragraph, returns the Content subelement of the paragraph element that the specified index is inside,
		///     else <see langword="null" />.
		/// </summary>
		/// <param name="codeUnitIndex"></param>
		/// <returns></returns>
		[CanBeNull]
		public IParagraphContent ContentAtCodeUnitIndex(int codeUnitIndex) {
			if (!CodeUnitRange.Contains(codeUnitIndex)) return null;

			// The comparer returns 0 for the paragraph that contains the index, so paragraphs must
			// be ordered by start and must not overlap.
			int i = Paragraphs.BinarySearchIndex(item => item.CodeUnitRange.Contains(codeUnitIndex) ? 0 : item.CodeUnitRange.Start.CompareTo(codeUnitIndex));
			if (i == -1) return null;

			return Paragraphs[i].ContentAtCodeUnitIndex(codeUnitIndex);
		}

		#endregion

		[NotNull]
		public IReadOnlyList<BookmarkRange> BookmarkRanges => BookmarkRangeToCodeUnitIndexMappings;

		/// <summary>
		///     The paragraphs that occur in the document.
		/// </summary>
		public IReadOnlyList<IParagraph> Paragraphs {
			get {
				if (_Paragraphs != null) return _Paragraphs;
				// Several threads may build the list at once; CompareExchange keeps only the first
				// result, so every caller sees the same array even if GetParagraphs ran more than
				// once.
				Interlocked.CompareExchange(ref _Paragraphs, GetParagraphs(), null);
				return Volatile.Read(ref _Paragraphs);
			}
		}
		IParagraph[] _Paragraphs;

		/// <summary>
		///     Get the index of a character in the natural character coordinate system, given a Unicode code unit
		///     index in the CLR string coordinate system.
		/// </summary>
		/// <param name="index">The index of a code unit in the CLR string coordinate system.</param>
		/// <returns>The index of a character in the natural character coordinate system.</returns>
		public int NaturalIndexForCodeUnitIndex(int index) {
			if (index < 0) throw new ArgumentOutOfRangeException(nameof(index));
			if (index > CodeUnitLength) throw new ArgumentOutOfRangeException(nameof(index));

			// The end of the text maps to NaturalLength. This also keeps the search from treating
			// one-past-end as a character.
			if (index == CodeUnitLength) return NaturalLength; // Don't do the extra search below.
			var gc = InternalBinarySearchNearestItem(MultiCodeUnitGraphemeClusters, index, item => item.CodeUnitIndex);

			// If there is no preceding multi-UTF16-value character, the index is unchanged.
			if (gc == null) return index;
			// An index inside a cluster maps to the cluster's start. For example, a cluster at
			// code unit 5 with length 2 and natural index 4 maps both 5 and 6 to 4.
			if (MathExtensions.IsExactlyBetween(index, gc.Value.CodeUnitIndex, gc.Value.CodeUnitIndex + gc.Value.CodeUnitLength - 1))
				return gc.Value.NaturalIndex;

			Debug.Assert(index >= gc.Value.CodeUnitIndex + gc.Value.CodeUnitLength);
			// After a cluster, every code unit is one natural character. With the same cluster,
			// index 9 gives 4 + (9 - 5 - 2) + 1 = 7.
			return gc.Value.NaturalIndex + (index - gc.Value.CodeUnitIndex - gc.Value.CodeUnitLength) + 1;
		}

		/// <summary>
		///     Get the character range in the natural character coordinate system, given a code unit
		///     index range in the CLR string coordinate system.
		/// </summary>
		/// <param name="range">A range in the code unit index coordinate systems.</param>
		/// <returns>A range in the natural character coordinate system.</returns>
		public Range NaturalRangeForCodeUnitRange(Range range) {
			// A negative length is treated as an empty range at Start, and the same rule is
			// applied in the other range methods.
			if (range.Length < 0) range = Range.StartLength(range.Start, 0);

			int start = NaturalIndexForCodeUnitIndex(range.Start);
			if (range.Start == range.End) return RangeExtensions.RangeTo(start, start);

			// Start equal to End was handled just above, so this covers empty ranges whose End is
			// Start - 1.
			if (range.Length == 0) return RangeExtensions.RangeWithLength(start, 0);

			// End is inclusive, so mapping it separately means a cluster in the last position is
			// covered by its natural index.
			int end = NaturalIndexForCodeUnitIndex(range.End);
			return RangeExtensions.RangeTo(start, end);
		}

		/// <summary>
		///     Get the CLR string length at the specified valid character index in the natural character coordinate system.
		/// </summary>
		/// <param name="index">A valid character index in the natural character coordinate system.</param>
		/// <returns>The CLR string length of the character at the specified valid character index in the natural character coordinate system.</returns>
		/// <exception cref="ArgumentOutOfRangeException">
		///     <paramref name="index" /> is less than zero or greater than Length.
		/// </exception>
		public int CodeUnitLengthForNaturalIndex(int index) {
			if (index < 0) throw new ArgumentOutOfRangeException(nameof(index));
			if (index > NaturalLength) throw new ArgumentOutOfRangeException(nameof(index));

			if (index == NaturalLength) return 0; // Don't do the extra search below.

			var gc = InternalBinarySearchNearestItem(MultiCodeUnitGraphemeClusters, index, item => item.NaturalIndex);

			// If there is no corresponding multi-UTF16-value character, return 1.
			if (gc == null) return 1;
			// The nearest cluster at or before the index only matters when it starts exactly
			// there; otherwise the character is a single code unit.
			if (gc.Value.NaturalIndex == index) return gc.Value.CodeUnitLength;
			return 1;
		}

		/// <summary>
		///     Get the index of a code unit in the CLR string coordinate system, given a
		///     Unicode character index in the natural character coordinate system.
		/// </summary>
		/// <param name="index">The index of a character in the natural character coordinate system.</param>
		/// <returns>The index of a code unit in the CLR string coordinate system.</returns>
		public int CodeUnitIndexForNaturalIndex(int index) {
			return CodeUnitRangeForNaturalRange(RangeExtensions.RangeWithLength(index, 0)).Start;
		}

		/// <summary>
		///     Index into the text in UTF16 code unit index coordinates (i.e. indexes 42-43 corresponds to 1 character if the
		///     CLR string represents a UTF16 surrogate pair in this range, etc.).
		/// </summary>
		/// <param name="range">A range in the <see cref="NaturalLength" /> index coordinate system.</param>
		/// <returns>The corresponding range in the UTF16 code unit index range coordinate system.</returns>
		/// <exception cref="ArgumentOutOfRangeException"><paramref name="range" /> is invalid.</exception>
		public Range CodeUnitRangeForNaturalRange(Range range) {
			if (range.Length < 0) range = Range.StartLength(range.Start, 0);

			if (range.Start < 0) throw new ArgumentOutOfRangeException(nameof(range));
			if (range.Start > NaturalLength) throw new ArgumentOutOfRangeException(nameof(range));
			if (range.Length != 0) {
				if (range.End < 0) throw new ArgumentOutOfRangeException(nameof(range));
				if (range.End > NaturalLength) throw new ArgumentOutOfRangeException(nameof(range));
			}

			// Returns an empty range at CodeUnitLength for the end position and skips the search.
			if (range.Start == NaturalLength) return RangeExtensions.RangeWithLength(CodeUnitLength, 0); // Don't do the extra search below.

			var gc = InternalBinarySearchNearestItem(MultiCodeUnitGraphemeClusters, range.Start, item => item.NaturalIndex);

			int start;
			if (gc == null) start = range.Start;
			else if (gc.Value.NaturalIndex == range.Start) start = gc.Value.CodeUnitIndex;
			else start = gc.Value.CodeUnitIndex + gc.Value.CodeUnitLength + (range.Start - gc.Value.NaturalIndex) - 1;

			if (range.Length == 0) return RangeExtensions.RangeWithLength(start, 0);

			// When End equals Start, the cluster found for Start is reused and a second search is
			// avoided.
			var gc2 = range.Start == range.End ? gc : InternalBinarySearchNearestItem(MultiCodeUnitGraphemeClusters, range.End, item => item.NaturalIndex);

			int end;
			if (gc2 == null) end = range.End;
			else if (gc2.Value.NaturalIndex == range.End) end = gc2.Value.CodeUnitIndex + gc2.Value.CodeUnitLength - 1;
			else end = gc2.Value.CodeUnitIndex + gc2.Value.CodeUnitLength + (range.End - gc2.Value.NaturalIndex) - 1;

			return RangeExtensions.RangeTo(start, end);
		}

		/// <summary>
		///     Create a new CLR string representing the characters starting at an index in the natural character coordinate system.
		/// </summary>
		/// <param name="index">The index of a character in the natural character coordinate system.</param>
		/// <param name="length">The length.</param>
		/// <returns>A new CLR string representing the character(s) at the specified character index.</returns>
		/// <exception cref="ArgumentOutOfRangeException">
		///     <paramref name="index" /> is less than zero, or
		///     <paramref name="index" /> is greater than Length.
		///     <br />-or-<br />
		///     <paramref name="index" /> and <paramref name="length" /> do not specify a valid range of characters.
		/// </exception>
		public string SubstringForNaturalIndex(int index, int length) {
			return SubstringForNaturalRange(RangeExtensions.RangeWithLength(index, length));
		}

		/// <summary>
		///     Create a new CLR string representing a character range in the natural character coordinate system.
		/// </summary>
		/// <param name="range">A range in the natural character coordinate system.</param>
		/// <returns>A new CLR string representing the specified range of characters.</returns>
		/// <exception cref="ArgumentOutOfRangeException">
		///     <paramref name="range" /> does not specify a valid range of characters.
		/// </exception>
		public string SubstringForNaturalRange(Range range) {
			var range16 = CodeUnitRangeForNaturalRange(range);
			return SubstringForCodeUnitRange(range16);
		}

		/// <summary>
		///     Create a new CLR string representing an index range.
		/// </summary>
		/// <param name="index">An index in the text.</param>
		/// <param name="length">The length in code units.</param>
		/// <returns>A new CLR string representing the specified range of characters.</returns>
		public string SubstringForCodeUnitIndex(int index, int length) {
			return Text.Substring(index, length);
		}

		/// <summary>
		///     Create a new CLR string representing an index range.
		/// </summary>
		/// <param name="range">A range in the text.</param>
		/// <returns>A new CLR string representing the specified range of characters.</returns>
		public string SubstringForCodeUnitRange(Range range) {
			if (range.Length < 0) range = Range.StartLength(range.Start, 0);
			return Text.Substring(range.Start, range.Length);
		}

		/// <summary>
		///     Gets the index in the text string of a <see cref="TextPosition" />.
		/// </summary>
		/// <param name="position">A <see cref="TextPosition" />.</param>
		/// <returns>The corresponding index in the text.</returns>
		public int CodeUnitIndexForTextPosition(TextPosition position) {
			// An empty document has no run mappings to consult, so every position maps to index 0.
			if (CodeUnitLength == 0) return 0;

			var runInfo = RunToCodeUnitIndexMappingForTextPosition(position);
			int start = runInfo.CodeUnitIndexForPosition(position);

			return start;
		}

		/// <summary>
		///     Gets the index range in the text string of a <see cref="TextRange" />.
		/// </summary>
		/// <param name="range">A <see cref="TextRange" />.</param>
		/// <returns>The corresponding index range in the text.</returns>
		public Range CodeUnitRangeForTextRange(TextRange range) {
			// An invalid range is reported as Range{-1, 0} rather than by throwing;
			// NaturalRangeForTextRange passes this value through unchanged.
			if (!range.IsValid) return Range.StartLength(-1, 0);
			if (CodeUnitLength == 0) return Range.StartLength(0, 0);

			var startRunInfo = RunToCodeUnitIndexMappingForTextPosition(range.Start);
			int start = startRunInfo.CodeUnitIndexForPosition(range.Start);

			if (range.Start == range.End) return RangeExtensions.RangeWithLength(start, 0);

			var endRunInfo = range.Start.RunId == range.End.RunId ? startRunInfo : RunToCodeUnitIndexMappingForTextPosition(range.End);
			int end = endRunInfo.CodeUnitIndexForPosition(range.End);

			// The end position names the boundary after the last character, so one is subtracted
			// to get the inclusive end of the Range.
			return RangeExtensions.RangeTo(start, end - 1);
		}

		/// <summary>
		///     Retrieves the TextPosition before or after the character at the specified code unit index.
		/// </summary>
		/// <param name="location">
		///     Determines whether the returned position is before or after the character at <paramref name="codeUnitIndex" />.
		/// </param>
		/// <param name="codeUnitIndex">Index of the character that the return value denotes.</param>
		/// <returns>The TextPosition that represents the character.</returns>
		public TextPosition TextPositionForCodeUnitIndex(Located location, int codeUnitIndex) {
			if (codeUnitIndex < 0) throw new ArgumentOutOfRangeException(nameof(codeUnitIndex));
			// In an empty document even index 0 is rejected, although index CodeUnitLength is
			// allowed otherwise.
			if (codeUnitIndex > CodeUnitLength || codeUnitIndex == 0 && CodeUnitLength == 0) throw new ArgumentOutOfRangeException(nameof(codeUnitIndex));

			if (CodeUnitLength == 0) return new TextPosition(0, RelativePosition.AtStart);

			int i = InternalBinarySearchNearestIndex(CodeUnitIndexContentRunInfos, codeUnitIndex, r => r.CodeUnitIndex);
			Debug.Assert(i != -1, StringExtensions.NlsNeutral("Should always have am item, since the first item has CodeUnitIndex == 0."));

			var info = CodeUnitIndexContentRunInfos[i];
			// Zero-length runs at the same index are skipped forward to the run that holds the
			// character. If the array ends, the last zero-length entry is used.
			while (info.CodeUnitLength == 0) {
				++i;
				if (i >= CodeUnitIndexContentRunInfos.Length) break;
				info = CodeUnitIndexContentRunInfos[i];
			}

			return info.GetTextPosition(codeUnitIndex, location);
		}

		/// <summary>
		///     Retrieves the TextPosition before or after the character at the specified natural index.
		/// </summary>
		/// <param name="location">
		///     Determines whether the returned position is before or after the character at <paramref name="naturalIndex" />.
		/// </param>
		/// <param name="naturalIndex">Index of the character that the return value denotes.</param>
		/// <returns>The TextPosition that represents the character.</returns>
		/// <exception cref="ArgumentOutOfRangeException"><paramref name="naturalIndex" /> is invalid.</exception>
		public TextPosition TextPositionForNaturalIndex(Located location, int naturalIndex) {
			var range = TextRangeForNaturalIndex(naturalIndex);
			if (location == Located.Before) return range.Start;
			return range.End;
		}

		/// <summary>
		///     Returns a TextRange whose Start and End embrace the single character at the specified code unit index.
		/// </summary>
		/// <param name="index">Index of the character that the return value denotes.</param>
		/// <returns>
		///     The canonical text range for the character at the given code unit index.
		/// </returns>
		public TextRange TextRangeForCodeUnitIndex(int index) {
			return TextRangeForCodeUnitRange(RangeExtensions.RangeTo(index, index));
		}

		/// <summary>
		///     Returns a TextRange whose Start and End embrace a range of containing the characters scoped by a range.
		/// </summary>
		/// <param name="range">
		///     The first element, A, exposes the first character in a range scoped by range; and the second
		///     element, B, exposes the last character, in which case, [A.Location, B.LocationPlus) gives the set of characters in
		///     range.
		/// </param>
		/// <returns>
		///     The canonical text range for the given Unicode code unit index range in the text, which is fully comparable to, and
		///     consumable as, a TextRange.
		/// </returns>
		public TextRange TextRangeForCodeUnitRange(Range range) {
			if (range.Length < 0) range = Range.StartLength(range.Start, 0);

			if (range.Start < 0) throw new ArgumentOutOfRangeException(nameof(range));
			if (range.Start > CodeUnitLength) throw new ArgumentOutOfRangeException(nameof(range));
			if (range.Length != 0) {
				if (range.End < 0) throw new ArgumentOutOfRangeException(nameof(range));
				// A non-empty range must end on an existing character, so End equal to
				// CodeUnitLength is rejected here while Start may equal it.
				if (range.End >= CodeUnitLength) throw new ArgumentOutOfRangeException(nameof(range));
			}

			// An empty document spans from the start to the end of run 0.
			if (CodeUnitLength == 0) return new TextRange(new TextPosition(0, RelativePosition.AtStart), new TextPosition(0, RelativePosition.AtEnd));

			if (range.Length == 0 && range.Start == CodeUnitLength) {
				// A collapsed range at the very end is anchored after the last character, because
				// no character exists at CodeUnitLength.
				var start = TextPositionForCodeUnitIndex(Located.After, range.Start - 1);
				return new TextRange(start, start);
			}

			TextPosition start2;

			// A collapsed range inside the text is anchored after the preceding character, so the
			// position is the same one that ends the preceding range.
			if (range.Length == 0 && range.Start > 0) start2 = TextPositionForCodeUnitIndex(Located.After, range.Start - 1);
			else start2 = TextPositionForCodeUnitIndex(Located.Before, range.Start);

			if (range.Length == 0) return new TextRange(start2, start2);

			var end = TextPositionForCodeUnitIndex(Located.After, range.End);

			return new TextRange(start2, end);
		}

		/// <summary>
		///     Returns a TextRange whose Start and End embrace the single character at the specified natural index.
		/// </summary>
		/// <param name="index">Index of the character that the return value denotes.</param>
		/// <returns>
		///     The canonical text range for the character at the given natural index.
		/// </returns>
		/// <exception cref="ArgumentOutOfRangeException"><paramref name="index" /> is invalid.</exception>
		public TextRange TextRangeForNaturalIndex(int index) {
			return TextRangeForNaturalRange(RangeExtensions.RangeTo(index, index));
		}

		/// <summary>
		///     Returns a TextRange whose Start and End embrace a range of containing the characters scoped by a range.
		/// </summary>
		/// <param name="range">
		///     The first element, A, exposes the first character in a range scoped by range; and the second
		///     element, B, exposes the last character, in which case, [A.Location, B.LocationPlus) gives the set of characters in
		///     range.
		/// </param>
		/// <returns>
		///     The canonical text range for the given natural character range in the text, which is fully comparable to, and
		///     consumable as, a TextRange.
		/// </returns>
		public TextRange TextRangeForNaturalRange(Range range) {
			Range range16 = CodeUnitRangeForNaturalRange(range);
			return TextRangeForCodeUnitRange(range16);
		}

		/// <summary>
		///     Retrieves the natural character index that corresponds to the specified TextPosition.
		/// </summary>
		/// <param name="position">The TextPosition.</param>
		/// <returns>The corresponding index.</returns>
		public int NaturalIndexForTextPosition(TextPosition position) {
			int index16 = CodeUnitIndexForTextPosition(position);
			return NaturalIndexForCodeUnitIndex(index16);
		}

		/// <summary>
		///     Given a text range in the document, returns the corresponding natural character range.
		/// </summary>
		/// <param name="range">The text range in the document.</param>
		/// <returns>
		///     Returns Range{-1, 0} if the range is invalid.
		/// </returns>
		public Range NaturalRangeForTextRange(TextRange range) {
			Range result = CodeUnitRangeForTextRange(range);
			if (!global::RENVETIX.ElsaTia.Common.Text.Internal.BinaryDocumentFormat.Analytics.Extensions.IsValid(result)) return result;
			return NaturalRangeForCodeUnitRange(result);
		}

		/// <summary>
		///     Accepts a TextRange and returns a TextRange whose Start and End indexes embrace a range of containing the
		///     characters scoped by a range.
		/// </summary>
		/// <param name="range">The text range.</param>
		/// <returns>The canonical text range for the given position range.</returns>
		public TextRange GetCanonicalTextRange(TextRange range) {
			if (!range.IsValid) return range;

			Range documentRange = CodeUnitRangeForTextRange(range);
			return TextRangeForCodeUnitRange(documentRange);
		}

		/// <summary>
		///     Given a bookmark id retrieves the corresponding bookmark range.
		/// </summary>
		/// <param name="bookmarkId">The bookmark id.</param>
		/// <returns>The bookmark range for the given bookmark id.</returns>
		public BookmarkRange? GetBookmarkRange(int bookmarkId) {
			return BookmarkRangeToCodeUnitIndexMappings.BinarySearchItem(bookmarkId, mapping => mapping.BookmarkId);
		}

		/// <summary>
		///     Given a bookmark id and an offset, retrieve the code unit index of the offset's position in the UTF-16 coordinate
		///     system.
		/// </summary>
		/// <param name="bookmarkId">The bookmark id.</param>
		/// <param name="offset">The offset.</param>
		/// <returns>The code unit index.</returns>
		public int? CodeUnitIndexForBookmarkPosition(int bookmarkId, int offset) {
			return CodeUnitIndexForBookmarkPosition(bookmarkId, bookmark => bookmark.CodeUnitIndexForLocation(offset, false));
		}

		/// <summary>
		///     Given a bookmark id and a relative position, retrieve the code unit index of the position in the UTF-16 coordinate
		///     system.
		/// </summary>
		/// <param name="bookmarkId">The bookmark id.</param>
		/// <param name="relativePosition">The relative position.</param>
		/// <returns>The code unit index.</returns>
		public int? CodeUnitIndexForBookmarkPosition(int bookmarkId, RelativePosition relativePosition) {
			return CodeUnitIndexForBookmarkPosition(bookmarkId, bookmark => bookmark.CodeUnitIndexForLocation(relativePosition));
		}

		int? CodeUnitIndexForBookmarkPosition(int bookmarkId, [NotNull] Func<BookmarkRange, int> getCodeUnitIndex) {
			var bookmarkRange = BookmarkRangeToCodeUnitIndexMappings.BinarySearchItem(bookmarkId, mapping => mapping.BookmarkId);

			if (bookmarkRange == null) return null;

			// An empty document reports index 0 for any bookmark that exists, without asking the
			// bookmark.
			if (CodeUnitLength == 0) return 0;

			int codeUnitIndex = getCodeUnitIndex(bookmarkRange.Value);
			return codeUnitIndex;
		}

		/// <summary>
		///     Given the ids and offsets of the start and end bookmark, retrieve the range in the
		///     UTF-16 coordinate system.
		/// </summary>
		/// <param name="startBookmarkId">The start bookmark id.</param>
		/// <param name="startOffset">The start offset.</param>
		/// <param name="endBookmarkId">The end bookmark id.</param>
		/// <param name="endOffset">The end offset.</param>
		/// <returns>The range, or <see langword="null" /> if either position cannot be determined.</returns>
		public Range? CodeUnitRangeForBookmarkRange(int startBookmarkId, int startOffset, int endBookmarkId, int endOffset) {
			return CodeUnitRangeForBookmarkRange(startBookmarkId, startOffset, false, endBookmarkId, endOffset, false);
		}

		internal Range? CodeUnitRangeForBookmarkRange(int startBookmarkId, int startOffset, bool treatStartAsAtomic, int endBookmarkId, int endOffset, bool treatEndAsAtomic) {
			return CodeUnitRangeForBookmarkRange(startBookmarkId, start => start.CodeUnitIndexForLocation(startOffset, treatStartAsAtomic), endBookmarkId,
				end => end.CodeUnitIndexForLocation(endOffset, treatEndAsAtomic));
		}

		/// <summary>
		///     Given the ids and relative positions of the start and end bookmark, retrieve the range in the
		///     UTF-16 coordinate system.
		/// </summary>
		/// <param name="startBookmarkId">The start bookmark id.</param>
		/// <param name="startRelativePosition">The start relative position.</param>
		/// <param name="endBookmarkId">The end bookmark id.</param>
		/// <param name="endRelativePosition">The end relative position.</param>
		/// <returns>The range, or <see langword="null" /> if either position cannot be determined.</returns>
		public Range? CodeUnitRangeForBookmarkRange(int startBookmarkId, RelativePosition startRelativePosition, int endBookmarkId, RelativePosition endRelativePosition) {
			return CodeUnitRangeForBookmarkRange(startBookmarkId, start => start.CodeUnitIndexForLocation(startRelativePosition), endBookmarkId,
				end => end.CodeUnitIndexForLocation(endRelativePosition));
		}

		/// <summary>
		///     Given the ids and offset / relative position of the start and end bookmark, retrieve the range in the
		///     UTF-16 coordinate system.
		/// </summary>
		/// <param name="startBookmarkId">The start bookmark id.</param>
		/// <param name="startOffset">The start offset.</param>
		/// <param name="endBookmarkId">The end bookmark id.</param>
		/// <param name="endRelativePosition">The end relative position.</param>
		/// <returns>The range, or <see langword="null" /> if either position cannot be determined.</returns>
		public Range? CodeUnitRangeForBookmarkRange(int startBookmarkId, int startOffset, int endBookmarkId, RelativePosition endRelativePosition) {
			return CodeUnitRangeForBookmarkRange(startBookmarkId, startOffset, false, endBookmarkId, endRelativePosition);
		}

		internal Range? CodeUnitRangeForBookmarkRange(int startBookmarkId, int startOffset, bool treatStartAsAtomic, int endBookmarkId, RelativePosition endRelativePosition) {
			return CodeUnitRangeForBookmarkRange(startBookmarkId, start => start.CodeUnitIndexForLocation(startOffset, treatStartAsAtomic), endBookmarkId, end => end.CodeUnitIndexForLocation(endRelativePosition));
		}

		/// <summary>
		///     Given the ids of the start and the end bookmark and offset / relative position for both, retrieve the range in the
		///     UTF-16 coordinate system.
		/// </summary>
		/// <param name="startBookmarkId">The start bookmark id.</param>
		/// <param name="startRelativePosition">The start relative position.</param>
		/// <param name="endBookmarkId">The end bookmark id.</param>
		/// <param name="endOffset">The end offset.</param>
		/// <returns>The range, or <see langword="null" /> if either position cannot be determined.</returns>
		public Range? CodeUnitRangeForBookmarkRange(int startBookmarkId, RelativePosition startRelativePosition, int endBookmarkId, int endOffset) {
			return CodeUnitRangeForBookmarkRange(startBookmarkId, startRelativePosition, endBookmarkId, endOffset, false);
		}

		internal Range? CodeUnitRangeForBookmarkRange(int startBookmarkId, RelativePosition startRelativePosition, int endBookmarkId, int endOffset, bool treatEndAsAtomic) {
			return CodeUnitRangeForBookmarkRange(startBookmarkId, start => start.CodeUnitIndexForLocation(startRelativePosition), endBookmarkId, end => end.CodeUnitIndexForLocation(endOffset, treatEndAsAtomic));
		}

		Range? CodeUnitRangeForBookmarkRange(int startBookmarkId, [NotNull] Func<BookmarkRange, int> getStartCodeUnitIndex,
			int endBookmarkId, [NotNull] Func<BookmarkRange, int> getEndCodeUnitIndex) {
			var startBookmarkInfo = BookmarkRangeToCodeUnitIndexMappings.BinarySearchItem(startBookmarkId, mapping => mapping.BookmarkId);
			if (startBookmarkInfo == null) return null;

			int start16 = getStartCodeUnitIndex(startBookmarkInfo.Value);

			// The lookup is reused when both ids are the same bookmark.
			var endBookmarkInfo = startBookmarkId == endBookmarkId ?
				startBookmarkInfo :
				BookmarkRangeToCodeUnitIndexMappings.BinarySearchItem(endBookmarkId, mapping => mapping.BookmarkId);
			if (endBookmarkInfo == null) return null;

			int end16 = getEndCodeUnitIndex(endBookmarkInfo.Value);
			// The end index is exclusive, so the Range is closed at end16 - 1. It is not clamped
			// or checked against start16.
			return RangeExtensions.RangeTo(start16, end16 - 1);
		}

		/// <summary>
		///     Retrieve the range of the bookmark with the specified id in the UTF-16 coordinate system.
		/// </summary>
		/// <param name="bookmarkId">The bookmark id.</param>
		/// <returns>The range, or <see langword="null" /> if the bookmark cannot be found.</returns>
		public Range? CodeUnitRangeForBookmarkId(int bookmarkId) {
			var info = BookmarkRangeToCodeUnitIndexMappings.BinarySearchItem(bookmarkId, mapping => mapping.BookmarkId);
			if (info == null) return null;
			return Range.StartLength(info.Value.CodeUnitIndex, info.Value.CodeUnitLength);
		}

		/// <summary>
		///     Get the bookmark ranges that intersect a specified code unit index position.
		///     Sorted by length in ascending order. If equal, sorting based on start index.
		/// </summary>
		/// <param name="codeUnitIndex"></param>
		/// <returns></returns>
		[NotNull]
		public BookmarkRange[] BookmarksForCodeUnitIndex(int codeUnitIndex) {
			if (codeUnitIndex < 0) throw new ArgumentOutOfRangeException(nameof(codeUnitIndex));
			if (codeUnitIndex > CodeUnitLength || (codeUnitIndex == 0 && CodeUnitLength == 0)) throw new ArgumentOutOfRangeException(nameof(codeUnitIndex));

			if (CodeUnitLength == 0) return Array.Empty<BookmarkRange>();

			// Contains goes by the bookmark's code unit range, so a zero-length bookmark may never
			// match; the result is sorted from the innermost (shortest) bookmark out.
			var bookmarksForCodeUnitIndex = BookmarkRangeToCodeUnitIndexMappings.Where(mapping => mapping.CodeUnitRange.Contains(codeUnitIndex))
				.ToArray();

			Array.Sort(bookmarksForCodeUnitIndex, (a, b) => {
				int comparison = a.CodeUnitLength.CompareTo(b.CodeUnitLength);
				if (comparison != 0) return comparison;
				return a.CodeUnitIndex.CompareTo(b.CodeUnitIndex);
			});

			return bookmarksForCodeUnitIndex;
		}

		/// <summary>
		///     Range in the form [startParagraphIndex-endParagraphIndex], 1-based. If range.Length > 0, range.End &gt;=
		///     range.Start >=
		///     1. If range.Length == 0, range.End >= range.Start >= 0. If the document is empty (with 0 Paragraphs), the range
		///     [0] is returned.
		/// </summary>
		/// <param name="range"></param>
		public Range ParagraphNumberRangeForCodeUnitRange(Range range) {
			if (range.Length < 0) range = Range.StartLength(range.Start, 0);

			// Both ends go through the clamp in ParagraphNumberForCodeUnitIndex, so out-of-bounds
			// indexes still give a valid paragraph number.
			int startParagraphNumber = ParagraphNumberForCodeUnitIndex(range.Start);
			int endParagraphNumber = ParagraphNumberForCodeUnitIndex(range.End);

			return Range.StartEnd(startParagraphNumber, endParagraphNumber);
		}

		/// <summary>
		///     Range in the form [startParagraphIndex-endParagraphIndex], where startParagraphIndex and endParagraphIndex]
		///     are non-zero indexes. If range.Length > 0, Length of the range should be > 0. For a collapsed range, the range
		///     is [A,A). If the document is empty, the range [0] is returned.
		/// </summary>
		/// <param name="textRange"></param>
		public Range ParagraphNumberRangeForTextRange(TextRange textRange) {
			Range range = CodeUnitRangeForTextRange(textRange);
			return ParagraphNumberRangeForCodeUnitRange(range);
		}

		int ParagraphNumberForCodeUnitIndex(int index) {
			// Ensure that paragraph is within document bounds (in case the index is after the last paragraph).
			index = MathExtensions.Clamp(index, 0, CodeUnitLength);

			// 1. Find the paragraph nearest (from below) to the index.
			int i = InternalBinarySearchNearestIndex(Paragraphs, index, p => p.CodeUnitRange.Start);

			// An index before the first paragraph start, or a document with no paragraphs, counts
			// as paragraph 1.
			if (i == -1) return 1;

			// 2. Search 1 paragraph back if the index is on the paragraph's leading separator.

			var prev = Paragraphs[i];
			// A leading separator that holds the index belongs to the paragraph before it, so the
			// count goes back by one.
			if (prev.Content.Count != 0 && prev.Content[0] is IParagraphSeparator && prev.Content[0].CodeUnitRange.Contains(index)) --i;

			// Converts to a 1-based number and clamps it to at least 1, including for a document
			// with no paragraphs.
			return MathExtensions.Clamp(i + 1, 1, MathExtensions.AtLeast(Paragraphs.Count, 1));
		}

		[CanBeNull]
		static TItem? InternalBinarySearchNearestItem<TItem>([NotNull] IReadOnlyList<TItem> array, int value, [NotNull] Func<TItem, int> accessor) where TItem : struct {
			int index = InternalBinarySearchNearestIndex(array, value, accessor);
			if (index == -1) return null;

			return array[index];
		}

		/// <summary>
		/// Returns the index of an exact match, or else the last item whose key is below the value,
		/// or -1 if none is. The keys must be in ascending order. For keys {0, 5, 9} and value 7
		/// the result is 1.
		/// </summary>
		static int InternalBinarySearchNearestIndex<TItem>([NotNull] IReadOnlyList<TItem> array, int value, [NotNull] Func<TItem, int> accessor) {
			int index = 0;
			int lowIndex = 0;
			int highIndex = array.Count - 1;
			int comparison = 0;

			while (lowIndex <= highIndex) {
				index = lowIndex + ((highIndex - lowIndex) >> 1);
				var currentItem = array[index];

				comparison = accessor(currentItem).CompareTo(value);
				if (comparison == 0) return index;
				if (comparison < 0) lowIndex = index + 1;
				else highIndex = index - 1;
			}

			// When the search ends, the last item probed lies right next to the insertion point:
			// below the value means it is the answer, and above the value means the answer is the
			// item before it.
			if (comparison < 0) return index;
			if (index > 0) return index - 1;
			return -1;
		}

		[NotNull]
		global::RENVETIX.ElsaTia.Common.Text.Internal.BinaryDocumentFormat.Analytics.RunToCodeUnitIndexMapping RunToCodeUnitIndexMappingForTextPosition(TextPosition position) {
			var info = RunToCodeUnitIndexMappings.BinarySearchItem(position.RunId, mapping => mapping.RunId);
			// A position whose run id is missing from the mappings is treated as an out-of-range
			// argument.
			if (info == null) throw new ArgumentOutOfRangeException(string.Format(StringExtensions.NlsNeutral("Cannot find information about content run with id #{0}."), position.RunId));

			return info.Value;
		}

		[NotNull]
		IParagraph[] GetParagraphs() {
			return global::RENVETIX.ElsaTia.Common.Text.Internal.BinaryDocumentFormat.Analytics.CodeUnitIndexContentRunInfo.GetParagraphs(this, CodeUnitIndexContentRunInfos, LanguageMap);
		}
	}
}
