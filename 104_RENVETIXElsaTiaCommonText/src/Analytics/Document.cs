/*
 * Holds a document's text with lookup tables read from a binary stream, and answers position
 * questions over them. It converts between code-unit indices into Text and natural indices, where
 * each grapheme cluster counts as one unit, and it resolves paragraphs, bookmarks and text
 * positions. The conversions binary-search MultiCodeUnitGraphemeClusters and count every code unit
 * outside those clusters as one natural unit. Paragraphs are built from the content-run table on
 * first use and then cached. Most text-position and bookmark queries are handed to
 * TextPositionExtensions and BookmarkExtensions, with this document as the source.
 */
namespace RENVETIX.ElsaTia.Common.Text.Analytics
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Text;
	using System.Linq;
	using System.Threading;
	using Internal;
	using Internal.BinaryDocumentFormat;
	using Internal.BinaryDocumentFormat.Analytics;
	using Exceptions;
	using Versioning;
	using Destinations;
	using Sources;

	public sealed class Document : IContent, IDocumentWithBookmarks, IDocumentWithTextContent, IDiagnosticInformation
	{
		/// <summary>
		/// The conversions below binary-search this array on both NaturalIndex and CodeUnitIndex,
		/// so it must be ordered by both fields.
		/// </summary>
		internal readonly GraphemeCluster[] MultiCodeUnitGraphemeClusters; // always sorted: from little towards big
		internal readonly RunToCodeUnitIndexMapping[] RunToCodeUnitIndexMappings;
		internal readonly CodeUnitIndexContentRunInfo[] CodeUnitIndexContentRunInfos;
		internal readonly BookmarkRange[] BookmarkRangeToCodeUnitIndexMappings;
		internal readonly string[] LanguageMap;
		public const int DocumentRunId = 0;

		private IParagraph[] _Paragraphs;


		/// <summary>
		/// A null stream is rejected by the contract before BinaryHelperV1 reads anything.
		/// </summary>
		public static Document FromStream(Stream stream)
		{
			Contract.RequiresNotNull(stream, "stream");

			return BinaryHelperV1.GetDocument(stream);
		}


		/// <summary>
		/// These interface views return the same array instances that the fields hold, not copies.
		/// </summary>
		RunToCodeUnitIndexMapping[] IDocumentWithTextContent.RunToCodeUnitIndexMappings { get { return this.RunToCodeUnitIndexMappings; } }
		CodeUnitIndexContentRunInfo[] IDocumentWithTextContent.CodeUnitIndexContentRunInfos { get { return this.CodeUnitIndexContentRunInfos; } }
		BookmarkRange[] IDocumentWithBookmarks.BookmarkRanges { get { return this.BookmarkRangeToCodeUnitIndexMappings; } }

		/// <summary>
		/// A null cluster table becomes an empty array, so the searches need no null check.
		/// CodeUnitLength is taken from text.Length, so text must not be null here.
		/// </summary>
		internal Document(string text, int naturalLength, GraphemeCluster[] multiCodeUnitGraphemeClusters, CodeUnitIndexContentRunInfo[] codeUnitIndexContentRunInfos, RunToCodeUnitIndexMapping[] runToCodeUnitIndexMappings, string[] languageMap, BookmarkRange[] bookmarkRangeToCodeUnitIndexMappings, Guid versionId, IReadOnlyList<KeyValuePair<string, string>> metaInformation)
		{
			this.Text = text;
			this.CodeUnitLength = text.Length;
			this.MultiCodeUnitGraphemeClusters = multiCodeUnitGraphemeClusters ?? Array.Empty<GraphemeCluster>();
			this.NaturalLength = naturalLength;
			this.CodeUnitIndexContentRunInfos = codeUnitIndexContentRunInfos;
			this.RunToCodeUnitIndexMappings = runToCodeUnitIndexMappings;
			this.LanguageMap = languageMap;
			this.BookmarkRangeToCodeUnitIndexMappings = bookmarkRangeToCodeUnitIndexMappings;

			this.VersionId = versionId;
			this.MetaInformation = metaInformation;
		}

		Document IContent.Document { get { return this; } }

		public string Text { get; }
		public int CodeUnitLength { get; }
		public Range CodeUnitRange { get { return Range.StartLength(0, this.CodeUnitLength); } }
		public int NaturalLength { get; }
		public Range NaturalRange { get { return Range.StartLength(0, this.NaturalLength); } }
		public TextRange TextRange { get { return this.TextRangeForCodeUnitRange(this.CodeUnitRange); } }

		/// <summary>
		/// Returns null for an index outside the document or when no paragraph contains it. The
		/// search counts a paragraph that contains the index as a match and otherwise compares that
		/// paragraph's start with the index. This needs paragraphs sorted by start and not
		/// overlapping.
		/// </summary>
		public IParagraphContent ContentAtCodeUnitIndex(int codeUnitIndex)
		{
			if (!this.CodeUnitRange.Contains(codeUnitIndex))
				return null;

			var paragraphIndex = CollectionExtensions.BinarySearchIndex(this.Paragraphs, item => item.CodeUnitRange.Contains(codeUnitIndex) ? 0 : item.CodeUnitRange.Start.CompareTo(codeUnitIndex));
			if (paragraphIndex == -1)
				return null;

			return this.Paragraphs[paragraphIndex].ContentAtCodeUnitIndex(codeUnitIndex);
		}


		public IReadOnlyList<BookmarkRange> BookmarkRanges { get { return this.BookmarkRangeToCodeUnitIndexMappings; } }

		/// <summary>
		/// U+2029 paragraph separators become '\n', one code unit for one, so code-unit indices
		/// stay valid on the result. A null Text yields null.
		/// </summary>
		public string GetCodeUnitCompatibleNormalizedText()
		{
			return this.Text?.Replace('\u2029', '\n');
		}

		public Guid VersionId { get; }
		public IReadOnlyList<KeyValuePair<string, string>> MetaInformation { get; }

		/// <summary>
		/// The array is built lazily and cached. CompareExchange keeps only the first array stored,
		/// so threads racing on first access may each build one, but all of them return the same
		/// stored instance.
		/// </summary>
		public IReadOnlyList<IParagraph> Paragraphs
		{
			get
			{
				if (this._Paragraphs != null)
					return this._Paragraphs;

				var paragraphs = this.GetParagraphs();
				Interlocked.CompareExchange(ref this._Paragraphs, paragraphs, null);

				return Volatile.Read(ref this._Paragraphs);
			}
		}


		/// <summary>
		/// An index equal to CodeUnitLength is the end position and maps to NaturalLength. Negative
		/// or larger indices throw.
		/// </summary>
		public int NaturalIndexForCodeUnitIndex(int index)
		{
			if (index < 0)
				throw new CodeUnitIndexOutOfRangeException(nameof(index), index, "The code unit index is negative.".NlsNeutral());

			if (index > this.CodeUnitLength)
				throw new CodeUnitIndexOutOfRangeException(nameof(index), index, "The code unit index is larger than the document length.".NlsNeutral());

			if (index == this.CodeUnitLength)
				return this.NaturalLength;



			// The formula assumes the found cluster starts at or before index. Inside that cluster
			// every code unit maps to the cluster's natural index, and past it each code unit adds
			// one. Example: take a cluster at code unit 3 with length 2 and natural index 3. Index
			// 4 gives 3, and index 7 gives 3 + (7 - 3 - 2) + 1 = 6. When no cluster is found, the
			// index is returned unchanged.
			var nearestGraphemeClusterOrDefault = this.MultiCodeUnitGraphemeClusters.InternalBinarySearchNearestItem(index, gc => gc.CodeUnitIndex);
			if (nearestGraphemeClusterOrDefault == null)
				return index;

			var gc2 = nearestGraphemeClusterOrDefault.Value;

			if (index.IsExactlyBetween(gc2.CodeUnitIndex, gc2.CodeUnitIndex + (gc2.CodeUnitLength - 1)))
				return gc2.NaturalIndex;

			return gc2.NaturalIndex + (index - gc2.CodeUnitIndex - gc2.CodeUnitLength) + 1;
		}

		/// <summary>
		/// A negative length is collapsed to an empty range at Start. The end is converted the same
		/// way as the start, so an end inside a cluster maps to that cluster's natural index.
		/// </summary>
		public Range NaturalRangeForCodeUnitRange(Range range)
		{
			if (range.Length < 0)
				range = Range.StartLength(range.Start, 0);

			var startIndex = this.NaturalIndexForCodeUnitIndex(range.Start);
			if (range.Start == range.End)
				return startIndex.RangeTo(startIndex);

			if (range.Length == 0)
				return startIndex.RangeWithLength(0);

			var endIndex = this.NaturalIndexForCodeUnitIndex(range.End);
			return startIndex.RangeTo(endIndex);
		}

		/// <summary>
		/// Gives how many code units the natural unit at index spans: the cluster's length when a
		/// cluster starts exactly there, otherwise 1, and 0 at the end position.
		/// </summary>
		public int CodeUnitLengthForNaturalIndex(int index)
		{
			if (index < 0)
				throw new NaturalIndexOutOfRangeException(nameof(index), index, "The natural index is negative.".NlsNeutral());

			if (index > this.NaturalLength)
				throw new NaturalIndexOutOfRangeException(nameof(index), index, "The natural index is larger than the document length.".NlsNeutral());

			if (index == this.NaturalLength)
				return 0;


			var nearestGraphemeClusterOrDefault = this.MultiCodeUnitGraphemeClusters.InternalBinarySearchNearestItem(index, gc => gc.NaturalIndex);
			if (nearestGraphemeClusterOrDefault == null)
				return 1;

			var gc = nearestGraphemeClusterOrDefault.Value;
			return gc.NaturalIndex == index ? gc.CodeUnitLength : 1;
		}

		/// <summary>
		/// Converts through a zero-length range, so only the start mapping runs, and the same range
		/// checks throw.
		/// </summary>
		public int CodeUnitIndexForNaturalIndex(int index)
		{
			return this.CodeUnitRangeForNaturalRange(index.RangeWithLength(0)).Start;
		}

		/// <summary>
		/// Start is always validated, End only for a non-empty range, and then each bound is mapped
		/// on its own. A start equal to NaturalLength gives an empty range at CodeUnitLength.
		/// </summary>
		public Range CodeUnitRangeForNaturalRange(Range range)
		{
			if (range.Length < 0)
				range = Range.StartLength(range.Start, 0);
			
			if (range.Start < 0)
				throw new NaturalIndexOutOfRangeException(nameof(range), range.Start, "The natural range start is negative.".NlsNeutral());
			if (range.Start > this.NaturalLength)
				throw new NaturalIndexOutOfRangeException(nameof(range), range.Start, "The natural range start is larger than the document length.".NlsNeutral());
			
			if (range.Length != 0)
			{
				if (range.End < 0)
					throw new NaturalIndexOutOfRangeException(nameof(range), range.End, "The natural range end is negative.".NlsNeutral());
				if (range.End > this.NaturalLength)
					throw new NaturalIndexOutOfRangeException(nameof(range), range.End, "The natural range end is larger than the document length.".NlsNeutral());
			}


			if (range.Start == this.NaturalLength)
				return this.CodeUnitLength.RangeWithLength(0);

			// A start that lands on a cluster maps to the cluster's first code unit. Otherwise the
			// distance past the found cluster is added after the cluster's last code unit.
			// Example: with a cluster at natural 3, code unit 3, length 2, natural 5 gives 3 + 2 +
			// (5 - 3) - 1 = 6. With no cluster found, the index is unchanged.
			var greatestGraphemeClusterSmallerThanNaturalRangeStart = this.MultiCodeUnitGraphemeClusters.InternalBinarySearchNearestItem(range.Start, gc => gc.NaturalIndex);
			int codeUnitIndexStart;
			if (greatestGraphemeClusterSmallerThanNaturalRangeStart == null)
			{
				codeUnitIndexStart = range.Start;
			}
			else
			{
				var gc = greatestGraphemeClusterSmallerThanNaturalRangeStart.Value;
				if (gc.NaturalIndex == range.Start)
					codeUnitIndexStart = gc.CodeUnitIndex;
				else
					codeUnitIndexStart = gc.CodeUnitIndex + gc.CodeUnitLength + (range.Start - gc.NaturalIndex) - 1;
			}

			if (range.Length == 0)
				return codeUnitIndexStart.RangeWithLength(0);

			// When Start equals End, the start's search result is reused. An end that lands on a
			// cluster maps to the cluster's last code unit, which is 4 in the example above, not
			// its first.
			var greatestGraphemeClusterSmallerThanNaturalRangeEnd = range.Start == range.End ? greatestGraphemeClusterSmallerThanNaturalRangeStart : this.MultiCodeUnitGraphemeClusters.InternalBinarySearchNearestItem(range.End, gc => gc.NaturalIndex);
			int codeUnitIndexEnd;
			if (greatestGraphemeClusterSmallerThanNaturalRangeEnd == null)
			{
				codeUnitIndexEnd = range.End;
			}
			else
			{
				var gc = greatestGraphemeClusterSmallerThanNaturalRangeEnd.Value;
				if (gc.NaturalIndex == range.End)
					codeUnitIndexEnd = gc.CodeUnitIndex + gc.CodeUnitLength - 1;
				else
					codeUnitIndexEnd = gc.CodeUnitIndex + gc.CodeUnitLength + (range.End - gc.NaturalIndex) - 1;
			}

			return codeUnitIndexStart.RangeTo(codeUnitIndexEnd);
		}


		public string SubstringForNaturalIndex(int index, int length)
		{
			return this.SubstringForNaturalRange(index.RangeWithLength(length));
		}

		public string SubstringForNaturalRange(Range range)
		{
			var stringRange = this.CodeUnitRangeForNaturalRange(range);
			return this.SubstringForCodeUnitRange(stringRange);
		}

		public string SubstringForCodeUnitIndex(int index, int length)
		{
			return this.Text.SafeSubstring(index, length);
		}

		/// <summary>
		/// A negative length is collapsed to an empty range at Start before SafeSubstring is
		/// called.
		/// </summary>
		public string SubstringForCodeUnitRange(Range range)
		{
			if (range.Length < 0)
				range = Range.StartLength(range.Start, 0);

			return this.Text.SafeSubstring(range.Start, range.Length);
		}

		public int CodeUnitIndexForTextPosition(TextPosition position)
		{
			return TextPositionExtensions.CodeUnitIndexForTextPosition(this, position);
		}

		public Range CodeUnitRangeForTextRange(TextRange range)
		{
			return TextPositionExtensions.CodeUnitRangeForTextRange(this, range, false);
		}

		public TextPosition TextPositionForCodeUnitIndex(Located location, int codeUnitIndex)
		{
			return TextPositionExtensions.TextPositionForCodeUnitIndex(this, location, codeUnitIndex);
		}

		/// <summary>
		/// Converts an empty natural range at naturalIndex and picks its start or its end,
		/// depending on location.
		/// </summary>
		public TextPosition TextPositionForNaturalIndex(Located location, int naturalIndex)
		{
			var naturalRange = this.TextRangeForNaturalIndex(naturalIndex);
			return location == Located.Start ? naturalRange.Start : naturalRange.End;
		}

		public TextRange TextRangeForCodeUnitIndex(int index)
		{
			return TextPositionExtensions.TextRangeForCodeUnitIndex(this, index);
		}

		public TextRange TextRangeForCodeUnitRange(Range range)
		{
			return TextPositionExtensions.TextRangeForCodeUnitRange(this, range);
		}

		public TextRange TextRangeForNaturalIndex(int index)
		{
			return this.TextRangeForNaturalRange(index.RangeTo(index));
		}

		public TextRange TextRangeForNaturalRange(Range range)
		{
			var stringRange = this.CodeUnitRangeForNaturalRange(range);
			return this.TextRangeForCodeUnitRange(stringRange);
		}

		public int NaturalIndexForTextPosition(TextPosition position)
		{
			var stringIndex = this.CodeUnitIndexForTextPosition(position);
			return this.NaturalIndexForCodeUnitIndex(stringIndex);
		}

		/// <summary>
		/// A code-unit range that fails IsValid is returned unconverted, so callers receive it as
		/// the result.
		/// </summary>
		public Range NaturalRangeForTextRange(TextRange range)
		{
			var stringRange = this.CodeUnitRangeForTextRange(range);
			if (!stringRange.IsValid())
				return stringRange;

			return this.NaturalRangeForCodeUnitRange(stringRange);
		}

		public string SubstringForTextRange(TextRange textRange)
		{
			var stringRange = this.CodeUnitRangeForTextRange(textRange);
			return this.SubstringForCodeUnitRange(stringRange);
		}


		public TextRange GetCanonicalTextRange(TextRange range)
		{
			return TextPositionExtensions.GetCanonicalTextRange(this, range);
		}

		public BookmarkRange? GetBookmarkRange(int bookmarkId)
		{
			return BookmarkExtensions.GetBookmarkRange(this, bookmarkId);
		}

		public int? CodeUnitIndexForBookmarkPosition(int bookmarkId, int offset)
		{
			return BookmarkExtensions.CodeUnitIndexForBookmarkPosition((IDocumentWithBookmarks)this, bookmarkId, offset);
		}

		public int? CodeUnitIndexForBookmarkPosition(int bookmarkId, RelativePosition relativePosition)
		{
			return BookmarkExtensions.CodeUnitIndexForBookmarkPosition((IDocumentWithBookmarks)this, bookmarkId, relativePosition);
		}

		public Range? CodeUnitRangeForBookmarkRange(int startBookmarkId, int startOffset, int endBookmarkId, int endOffset)
		{
			return BookmarkExtensions.CodeUnitRangeForBookmarkRange((IDocumentWithBookmarks)this, startBookmarkId, startOffset, endBookmarkId, endOffset);
		}

		public Range? CodeUnitRangeForBookmarkRange(int startBookmarkId, RelativePosition startRelativePosition, int endBookmarkId, RelativePosition endRelativePosition)
		{
			return BookmarkExtensions.CodeUnitRangeForBookmarkRange((IDocumentWithBookmarks)this, startBookmarkId, startRelativePosition, endBookmarkId, endRelativePosition);
		}

		public Range? CodeUnitRangeForBookmarkRange(int startBookmarkId, int startOffset, int endBookmarkId, RelativePosition endRelativePosition)
		{
			return BookmarkExtensions.CodeUnitRangeForBookmarkRange((IDocumentWithBookmarks)this, startBookmarkId, startOffset, endBookmarkId, endRelativePosition);
		}

		public Range? CodeUnitRangeForBookmarkRange(int startBookmarkId, RelativePosition startRelativePosition, int endBookmarkId, int endOffset)
		{
			return BookmarkExtensions.CodeUnitRangeForBookmarkRange((IDocumentWithBookmarks)this, startBookmarkId, startRelativePosition, endBookmarkId, endOffset);
		}

		public Range? CodeUnitRangeForBookmarkId(int bookmarkId)
		{
			return BookmarkExtensions.CodeUnitRangeForBookmarkId(this, bookmarkId);
		}

		public BookmarkRange[] BookmarksForCodeUnitIndex(int codeUnitIndex)
		{
			return BookmarkExtensions.BookmarksForCodeUnitIndex(this, codeUnitIndex);
		}


		/// <summary>
		/// A negative length is collapsed to an empty range at Start, and then both bounds become
		/// 1-based paragraph numbers.
		/// </summary>
		public Range ParagraphNumberRangeForCodeUnitRange(Range range)
		{
			if (range.Length < 0)
				range = Range.StartLength(range.Start, 0);

			var start = this.ParagraphNumberForCodeUnitIndex(range.Start);
			var end = this.ParagraphNumberForCodeUnitIndex(range.End);
			return Range.StartEnd(start, end);
		}

		public Range ParagraphNumberRangeForTextRange(TextRange textRange)
		{
			var stringRange = this.CodeUnitRangeForTextRange(textRange);
			return this.ParagraphNumberRangeForCodeUnitRange(stringRange);
		}


		/// <summary>
		/// The index is clamped into the document first. The search over paragraph start positions
		/// gives a 0-based index, so a result of 2 becomes paragraph number 3. A failed search
		/// gives 1, and any result is clamped to between 1 and the paragraph count, or to 1 when
		/// there are no paragraphs.
		/// </summary>
		private int ParagraphNumberForCodeUnitIndex(int index)
		{
			index = index.Clamp(0, this.CodeUnitLength);

			var paragraphIndex = this.Paragraphs.InternalBinarySearchNearestIndex(index, p => p.CodeUnitRange.Start);
			if (paragraphIndex == -1)
				return 1;

			return (paragraphIndex + 1).Clamp(1, this.Paragraphs.Count.AtLeast(1));
		}


		private IParagraph[] GetParagraphs()
		{
			return CodeUnitIndexContentRunInfo.GetParagraphs(this, this.CodeUnitIndexContentRunInfos, this.LanguageMap);
		}


		/// <summary>
		/// Builds a multi-line text dump of the version, the lengths, the meta information and
		/// every lookup table, with one entry per line.
		/// </summary>
		string IDiagnosticInformation.GetDiagnosticInformation()
		{
			var resultSb = new StringBuilder();

			resultSb.AppendLine(string.Format("Version: {0}, CodeUnit Length: {1}, Natural Length: {2}", this.VersionId, this.CodeUnitLength, this.NaturalLength));
			resultSb.AppendLine("Meta Information:");
			foreach (var kvp in this.MetaInformation)
			{
				resultSb.AppendLine("   - " + kvp.Key + " = " + kvp.Value);
			}
			resultSb.AppendLine("Language Map:");
			foreach (var languageString in this.LanguageMap)
			{
				resultSb.AppendLine("   - " + languageString);
			}
			resultSb.AppendLine("Code-Unit-Index to Content/Run Mappings:");
			foreach (var codeUnitIndexContentRunInfo in this.CodeUnitIndexContentRunInfos)
			{
				resultSb.AppendLine(string.Format("   - {0}", codeUnitIndexContentRunInfo));
			}
			resultSb.AppendLine("Grapheme Clusters (of more than 2 chars):");
			foreach (var multiCodeUnitGraphemeCluster in this.MultiCodeUnitGraphemeClusters)
			{
				resultSb.AppendLine(string.Format("   - {0}", multiCodeUnitGraphemeCluster));
			}
			resultSb.AppendLine("Run-Id to Code-Unit-Index Mappings:");
			foreach (var runToCodeUnitIndexMapping in this.RunToCodeUnitIndexMappings)
			{
				resultSb.AppendLine(string.Format("   - {0}", runToCodeUnitIndexMapping));
			}
			resultSb.AppendLine("Bookmark Ranges to Code-Unit-Index Mappings:");
			foreach (var bookmarkRangeToCodeUnitIndexMapping in this.BookmarkRangeToCodeUnitIndexMappings)
			{
				resultSb.AppendLine(string.Format("   - {0}", bookmarkRangeToCodeUnitIndexMapping));
			}

			return resultSb.ToString();
		}


		/// <summary>
		/// Reads the stream twice from the same starting position. The first read takes the
		/// document as stored; the second goes through BinaryDocumentSource into a DocumentBuilder,
		/// which yields a rebuilt document. The two are then compared to report content mappings.
		/// Setting Position requires a seekable stream.
		/// </summary>
		public static ContentMapping[] ExamineForAutoRepairArtifacts(Stream stream)
		{
			Contract.RequiresNotNull(stream, "stream");

			var streamPosition = stream.Position;
			var faultyDocument = Document.FromStream(stream);
			stream.Position = streamPosition;

			var source = BinaryDocumentSource.FromStream(stream, RENVETIX.ElsaTia.Common.Text.Sources.NullImageLoader.NoImages);
			var analyticsDestination = new AnalyticsDestination();
			var documentBuilder = new DocumentBuilder(analyticsDestination);

			source.Emit(documentBuilder);
			var repairedDocument = analyticsDestination.Document;

			return CodeUnitIndexContentRunInfo.ExamineForAutoRepairArtifacts(faultyDocument, repairedDocument);
		}
	}
}
