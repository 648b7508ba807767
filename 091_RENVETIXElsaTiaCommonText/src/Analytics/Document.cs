using RENVETIX.ElsaTia.Common.Text.Internal;
using RENVETIX.ElsaTia.Common.Text.Internal.BinaryDocumentFormat;
using RENVETIX.ElsaTia.Common.Text.Versioning;
using RENVETIX.ElsaTia.Common.Text.Exceptions;
using RENVETIX.ElsaTia.Common.Text.Destinations;

using RENVETIX.ElsaTia.Common.Text.Sources;
using RENVETIX.ElsaTia.Common.Text.Internal.BinaryDocumentFormat.Analytics;

using System.Text;
using System.Threading;
using System;
using System.Collections.Generic;
using System.IO;

namespace RENVETIX.ElsaTia.Common.Text.Analytics;

/// <summary>
/// Represents a run structured, visually and semantically rich text.
/// </summary>
/// <remarks>
/// This class is immutable.
/// </remarks>
public sealed class Document : IContent, IDocumentWithBookmarks, IDocumentWithTextContent, IDiagnosticInformation
{
    /// <summary>
    /// Holds only clusters longer than one code unit; every other code unit counts as one natural
    /// character, which keeps the conversions below cheap.
    /// </summary>
    internal readonly GraphemeCluster[] MultiCodeUnitGraphemeClusters;
    internal readonly RunToCodeUnitIndexMapping[] RunToCodeUnitIndexMappings;
    internal readonly CodeUnitIndexContentRunInfo[] CodeUnitIndexContentRunInfos;
    internal readonly BookmarkRange[] BookmarkRangeToCodeUnitIndexMappings;
    internal readonly string[] LanguageMap;

    public const int DocumentRunId = 0;

    private IParagraph[]? _Paragraphs;

    /// <summary>
    /// Creates a <see cref="Document"/> instance from a stream of binary <see cref="Document"/> data.
    /// </summary>
    public static Document FromStream(Stream stream)
    {
        Contract.RequiresNotNull(stream);

        return BinaryHelperV1.GetDocument(stream);
    }

    RunToCodeUnitIndexMapping[] IDocumentWithTextContent.RunToCodeUnitIndexMappings => RunToCodeUnitIndexMappings;

    CodeUnitIndexContentRunInfo[] IDocumentWithTextContent.CodeUnitIndexContentRunInfos => CodeUnitIndexContentRunInfos;

    BookmarkRange[] IDocumentWithBookmarks.BookmarkRanges => BookmarkRangeToCodeUnitIndexMappings;

    internal Document(
        string text,
        int naturalLength,
        GraphemeCluster[]? multiCodeUnitGraphemeClusters,
        CodeUnitIndexContentRunInfo[] codeUnitIndexContentRunInfos,
        RunToCodeUnitIndexMapping[] runToCodeUnitIndexMappings,
        string[] languageMap,
        BookmarkRange[] bookmarkRangeToCodeUnitIndexMappings,
        Guid versionId,
        IReadOnlyList<KeyValuePair<string, string>> metaInformation
    )
    {
        Text = text;
        CodeUnitLength = text.Length;
        // A null argument becomes an empty array so lookups never need a null check and every code
        // unit maps one to one.
        MultiCodeUnitGraphemeClusters = multiCodeUnitGraphemeClusters ?? Array.Empty<GraphemeCluster>();
        NaturalLength = naturalLength;
        CodeUnitIndexContentRunInfos = codeUnitIndexContentRunInfos;
        RunToCodeUnitIndexMappings = runToCodeUnitIndexMappings;
        LanguageMap = languageMap;
        BookmarkRangeToCodeUnitIndexMappings = bookmarkRangeToCodeUnitIndexMappings;
        VersionId = versionId;
        MetaInformation = metaInformation;
    }

    Document IContent.Document => this;
    /// <summary>
    /// The text content of this <see cref="Document"/> using JavaScript code unit indexing.
    /// </summary>
    /// <remarks>
    /// JavaScript uses UTF-16 encoding for strings like .NET does. The mapping from JavaScript character indexes to .NET character indexes is identity. That means a <see cref="string"/> indexed with indexes from <c>0</c> to <see cref="CodeUnitLength"/>-1 corresponds to <see cref="Text"/> indexed with JavaScript character indexes.
    /// </remarks>
    public string Text { get; }

    /// <summary>
    /// Gets the length of the <see cref="Text"/> in JavaScript code units. The character range of <see cref="Document"/> is always <c>[0..CodeUnitLength[</c>.
    /// </summary>
    /// <remarks>
    /// C# uses UTF-16 encoding for strings like JavaScript does. The mapping from JavaScript character indexes to .NET character indexes is identity. That means a <see cref="string"/> indexed with indexes from <c>0</c> to <see cref="CodeUnitLength"/>-1 corresponds to <see cref="Text"/> indexed with JavaScript character indexes.
    /// </remarks>
    public int CodeUnitLength { get; }

    /// <summary>
    /// Gets the range in code-unit-indexed character offsets of the document's contents.
    /// </summary>
    public Range CodeUnitRange => Range.StartLength(0, CodeUnitLength);

    /// <summary>
    /// Gets the length of the document in graphemes as perceived by the user in a text editor.
    /// </summary>
    public int NaturalLength { get; }

    /// <summary>
    /// Gets the range in natural character offsets of the document's contents.
    /// </summary>
    public Range NaturalRange => Range.StartLength(0, NaturalLength);

    /// <summary>
    /// Gets the range of the entire document.
    /// </summary>
    public TextRange TextRange => TextRangeForCodeUnitRange(CodeUnitRange);

    /// <summary>
    /// Gets <see cref="IParagraphContent"/> under a given code unit index.
    /// </summary>
    /// <remarks>
    /// Since each <see cref="IRun"/> within each <see cref="IParagraph"/> has a natural length of zero, they can never be returned by this method. Check the <see cref="IParagraph.PrependedRun"/> property instead.
    /// </remarks>
    public IParagraphContent? ContentAtCodeUnitIndex(int codeUnitIndex)
    {
        if (!CodeUnitRange.Contains(codeUnitIndex))
        {
            return null;
        }

        // The comparer reports 0 for the paragraph containing the index and otherwise orders by
        // paragraph start, so it relies on paragraphs being sorted and not overlapping.
        var paragraphIndex = Paragraphs.BinarySearchIndex(item => item.CodeUnitRange.Contains(codeUnitIndex) ? 0 : item.CodeUnitRange.Start.CompareTo(codeUnitIndex));
        return paragraphIndex == -1 ? null : Paragraphs[paragraphIndex].ContentAtCodeUnitIndex(codeUnitIndex);
    }

    public IReadOnlyList<BookmarkRange> BookmarkRanges => BookmarkRangeToCodeUnitIndexMappings;

    /// <summary>
    /// Replaces U+2029 with a single '\n' so the result keeps the same length and code unit indexes
    /// stay valid.
    /// </summary>
    public string GetCodeUnitCompatibleNormalizedText()
    {
        // Replace the paragraph separator:

        return Text?.Replace('\u2029', '\n');
    }

    public Guid VersionId { get; }

    /// <summary>
    /// Gets arbitrary application data associated with this <see cref="Document"/>.
    /// </summary>
    public IReadOnlyList<KeyValuePair<string, string>> MetaInformation { get; }

    /// <summary>
    /// Gets the <see cref="IParagraph"/>s of this <see cref="Document"/>.
    /// </summary>
    public IReadOnlyList<IParagraph> Paragraphs
    {
        get
        {
            if (_Paragraphs != null)
            {
                return _Paragraphs;
            }

            // Concurrent callers may each build the list, but CompareExchange publishes only the
            // first and every caller returns that one.
            var paragraphs = GetParagraphs();
            _ = Interlocked.CompareExchange(ref _Paragraphs, paragraphs, null);
            return Volatile.Read(ref _Paragraphs)!;
        }
    }

    /// <summary>
    /// Converts the index from JavaScript code unit indexed index to Natural indexed index.
    /// </summary>
    public int NaturalIndexForCodeUnitIndex(int index)
    {
        if (index < 0)
        {
            throw new CodeUnitIndexOutOfRangeException(nameof(index), index, "The code unit index is negative.".NlsNeutral());
        }

        if (index > CodeUnitLength)
        {
            throw new CodeUnitIndexOutOfRangeException(nameof(index), index, "The code unit index is larger than the document length.".NlsNeutral());
        }

        // The position just past the end is allowed and maps to NaturalLength, since no cluster
        // entry exists there.
        if (index == CodeUnitLength)
        {
            return NaturalLength;
        }

        // Finds the cluster starting at or nearest before the index; null means no multi-unit
        // cluster precedes it, so both indexes are equal.
        var insideGc = MultiCodeUnitGraphemeClusters.InternalBinarySearchNearestItem(index, gc => gc.CodeUnitIndex);
        if (insideGc == null)
        {
            return index;
        }

        // Check if `index` is *inside* a grapheme cluster and only in that case compute the max. so you cannot go *inside* of a grapheme cluster.

        return index.IsExactlyBetween(insideGc.Value.CodeUnitIndex, insideGc.Value.CodeUnitIndex + insideGc.Value.CodeUnitLength - 1)
            ? insideGc.Value.NaturalIndex
            : insideGc.Value.NaturalIndex + index - insideGc.Value.CodeUnitIndex - insideGc.Value.CodeUnitLength + 1;
    }

    /// <summary>
    /// Creates the same range converted from code-unit-indexed character positions to natural character positions.
    /// </summary>
    public Range NaturalRangeForCodeUnitRange(Range range)
    {
        // Inverted ranges are collapsed to an empty range at their start instead of throwing.
        if (range.Length < 0)
        {
            range = Range.StartLength(range.Start, 0);
        }

        var naturalStart = NaturalIndexForCodeUnitIndex(range.Start);
        if (range.Start == range.End)
        {
            return naturalStart.RangeTo(naturalStart);
        }

        // Unreachable after the Start == End check, since an empty range always has equal ends.
        if (range.Length == 0)
        {
            return naturalStart.RangeWithLength(0);
        }

        var naturalEnd = NaturalIndexForCodeUnitIndex(range.End);
        return naturalStart.RangeTo(naturalEnd);
    }

    /// <summary>
    /// Gets the number of JavaScript code units of a grapheme cluster of this document. This is required because such a conversion is not 1:1.
    /// </summary>
    public int CodeUnitLengthForNaturalIndex(int index)
    {
        if (index < 0)
        {
            throw new NaturalIndexOutOfRangeException(nameof(index), index, "The natural index is negative.".NlsNeutral());
        }

        if (index > NaturalLength)
        {
            throw new NaturalIndexOutOfRangeException(nameof(index), index, "The natural index is larger than the document length.".NlsNeutral());
        }

        // The end position has no character, so its length is 0.
        if (index == NaturalLength)
        {
            return 0;
        }

        var insideGc = MultiCodeUnitGraphemeClusters.InternalBinarySearchNearestItem(index, gc => gc.NaturalIndex);
        if (insideGc == null)
        {
            return 1;
        }

        // Only the natural index where a cluster begins has the cluster's length; any later index
        // is a single code unit.
        return insideGc.Value.NaturalIndex == index
            ? insideGc.Value.CodeUnitLength
            : 1;
    }

    public int CodeUnitIndexForNaturalIndex(int index)
    {
        return CodeUnitRangeForNaturalRange(index.RangeWithLength(0)).Start;
    }

    public Range CodeUnitRangeForNaturalRange(Range range)
    {
        // Inverted ranges are collapsed to empty here as well, so the end checks below are skipped
        // for them.
        if (range.Length < 0)
        {
            range = Range.StartLength(range.Start, 0);
        }

        if (range.Start < 0)
        {
            throw new NaturalIndexOutOfRangeException(nameof(range), range.Start, "The natural range start is negative.".NlsNeutral());
        }

        if (range.Start > NaturalLength)
        {
            throw new NaturalIndexOutOfRangeException(nameof(range), range.Start, "The natural range start is larger than the document length.".NlsNeutral());
        }

        if (range.Length != 0)
        {
            if (range.End < 0)
            {
                throw new NaturalIndexOutOfRangeException(nameof(range), range.End, "The natural range end is negative.".NlsNeutral());
            }

            if (range.End > NaturalLength)
            {
                throw new NaturalIndexOutOfRangeException(nameof(range), range.End, "The natural range end is larger than the document length.".NlsNeutral());
            }
        }

        // The end position maps directly to CodeUnitLength, because no cluster entry can describe
        // it.
        if (range.Start == NaturalLength)
        {
            // Special case: `NaturalLength` is related to `CodeUnitLength`. Sanity check:

            return CodeUnitLength.RangeWithLength(0);
        }

        var insideStart = MultiCodeUnitGraphemeClusters.InternalBinarySearchNearestItem(range.Start, gc => gc.NaturalIndex);
        // Past a cluster the code unit index gains the extra units that cluster used. With a
        // cluster at code unit 4, natural 4, length 3, natural 6 maps to 4 + 3 + 2 - 1 = 8.
        var start = insideStart == null
            ? range.Start
            : insideStart.Value.NaturalIndex == range.Start // Using a non-overflow safe + is OK here because we verified this bounds `NaturalIndex.AtMost(NaturalLength)`; an addition overflow would correctly throw an (internal) exception.
                ? insideStart.Value.CodeUnitIndex
                : insideStart.Value.CodeUnitIndex + insideStart.Value.CodeUnitLength + (range.Start - insideStart.Value.NaturalIndex) - 1;

        if (range.Length == 0)
        {
            return start.RangeWithLength(0);
        }

        // Reuses the start lookup when both ends are equal to avoid a second search.
        var insideEnd = range.Start == range.End
            ? insideStart
            : MultiCodeUnitGraphemeClusters.InternalBinarySearchNearestItem(range.End, gc => gc.NaturalIndex);

        // An end falling on a cluster start maps to that cluster's last code unit, so the whole
        // cluster lies inside the range.
        var end = insideEnd == null
            ? range.End
            : insideEnd.Value.NaturalIndex == range.End
                ? insideEnd.Value.CodeUnitIndex + insideEnd.Value.CodeUnitLength - 1 // End of grapheme cluster.
                : insideEnd.Value.CodeUnitIndex + insideEnd.Value.CodeUnitLength + (range.End - insideEnd.Value.NaturalIndex) - 1;

        return start.RangeTo(end);
    }

    public string SubstringForNaturalIndex(int index, int length)
    {
        return SubstringForNaturalRange(index.RangeWithLength(length));
    }

    public string SubstringForNaturalRange(Range range)
    {
        var codeUnitRange = CodeUnitRangeForNaturalRange(range);
        return SubstringForCodeUnitRange(codeUnitRange);
    }

    public string SubstringForCodeUnitIndex(int index, int length)
    {
        return Text.SafeSubstring(index, length);
    }

    public string SubstringForCodeUnitRange(Range range)
    {
        if (range.Length < 0)
        {
            range = Range.StartLength(range.Start, 0);
        }

        // Inverted ranges are made empty first, so an empty string comes back rather than an
        // error.
        return Text.SafeSubstring(range.Start, range.Length);
    }

    public int CodeUnitIndexForTextPosition(TextPosition position) => TextPositionExtensions.CodeUnitIndexForTextPosition(this, position);

    public Range CodeUnitRangeForTextRange(TextRange range) => TextPositionExtensions.CodeUnitRangeForTextRange(this, range, false);

    public TextPosition TextPositionForCodeUnitIndex(Located location, int codeUnitIndex)
    {
        return TextPositionExtensions.TextPositionForCodeUnitIndex(this, location, codeUnitIndex);
    }

    public TextPosition TextPositionForNaturalIndex(Located location, int naturalIndex)
    {
        var textRange = TextRangeForNaturalIndex(naturalIndex);
        return location == Located.Start
            ? textRange.Start
            : textRange.End;
    }

    public TextRange TextRangeForCodeUnitIndex(int index) => TextPositionExtensions.TextRangeForCodeUnitIndex(this, index);

    public TextRange TextRangeForCodeUnitRange(Range range) => TextPositionExtensions.TextRangeForCodeUnitRange(this, range);

    public TextRange TextRangeForNaturalIndex(int index)
    {
        return TextRangeForNaturalRange(index.RangeTo(index));
    }

    public TextRange TextRangeForNaturalRange(Range range)
    {
        var codeUnitRange = CodeUnitRangeForNaturalRange(range);
        return TextRangeForCodeUnitRange(codeUnitRange);
    }

    public int NaturalIndexForTextPosition(TextPosition position)
    {
        var codeUnitIndex = CodeUnitIndexForTextPosition(position);
        return NaturalIndexForCodeUnitIndex(codeUnitIndex);
    }

    public Range NaturalRangeForTextRange(TextRange range)
    {
        var codeUnitRange = CodeUnitRangeForTextRange(range);
        // An invalid range comes back unchanged so callers can detect it, instead of failing in
        // the natural conversion.
        if (!codeUnitRange.IsValid())
        {
            return codeUnitRange;
        }

        return NaturalRangeForCodeUnitRange(codeUnitRange);
    }

    public string SubstringForTextRange(TextRange textRange)
    {
        var codeUnitRange = this.CodeUnitRangeForTextRange(textRange);
        return SubstringForCodeUnitRange(codeUnitRange);
    }

    public TextRange GetCanonicalTextRange(TextRange range)
    {
        return TextPositionExtensions.GetCanonicalTextRange(this, range);
    }

    /// <summary>
    /// Gets the <see cref="BookmarkRange"/> for the requested <see cref="Bookmark"/> id.
    /// </summary>
    public BookmarkRange? GetBookmarkRange(int bookmarkId) => BookmarkExtensions.GetBookmarkRange(this, bookmarkId);

    public int? CodeUnitIndexForBookmarkPosition(int bookmarkId, int offset)
    {
        return BookmarkExtensions.CodeUnitIndexForBookmarkPosition(this, bookmarkId, offset);
    }

    public int? CodeUnitIndexForBookmarkPosition(int bookmarkId, RelativePosition relativePosition)
    {
        return BookmarkExtensions.CodeUnitIndexForBookmarkPosition(this, bookmarkId, relativePosition);
    }

    public Range? CodeUnitRangeForBookmarkRange(int startBookmarkId, int startOffset, int endBookmarkId, int endOffset)
    {
        return BookmarkExtensions.CodeUnitRangeForBookmarkRange(this, startBookmarkId, startOffset, endBookmarkId, endOffset);
    }

    public Range? CodeUnitRangeForBookmarkRange(int startBookmarkId, RelativePosition startRelativePosition, int endBookmarkId, RelativePosition endRelativePosition)
    {
        return BookmarkExtensions.CodeUnitRangeForBookmarkRange(this, startBookmarkId, startRelativePosition, endBookmarkId, endRelativePosition);
    }

    public Range? CodeUnitRangeForBookmarkRange(int startBookmarkId, int startOffset, int endBookmarkId, RelativePosition endRelativePosition)
    {
        return BookmarkExtensions.CodeUnitRangeForBookmarkRange(this, startBookmarkId, startOffset, endBookmarkId, endRelativePosition);
    }

    public Range? CodeUnitRangeForBookmarkRange(int startBookmarkId, RelativePosition startRelativePosition, int endBookmarkId, int endOffset)
    {
        return BookmarkExtensions.CodeUnitRangeForBookmarkRange(this, startBookmarkId, startRelativePosition, endBookmarkId, endOffset);
    }

    public Range? CodeUnitRangeForBookmarkId(int bookmarkId) => BookmarkExtensions.CodeUnitRangeForBookmarkId(this, bookmarkId);

    public BookmarkRange[] BookmarksForCodeUnitIndex(int codeUnitIndex) => BookmarkExtensions.BookmarksForCodeUnitIndex(this, codeUnitIndex);

    public Range ParagraphNumberRangeForCodeUnitRange(Range range)
    {
        // Inverted ranges become empty ones starting at their start, so both paragraph numbers
        // refer to that start.
        if (range.Length < 0)
        {
            range = Range.StartLength(range.Start, 0); // Normalize the range.
        }

        var startParagraphNumber = ParagraphNumberForCodeUnitIndex(range.Start);
        var endParagraphNumber = ParagraphNumberForCodeUnitIndex(range.End);

        return Range.StartEnd(startParagraphNumber, endParagraphNumber);
    }

    public Range ParagraphNumberRangeForTextRange(TextRange textRange)
    {
        var codeUnitRange = CodeUnitRangeForTextRange(textRange);
        return ParagraphNumberRangeForCodeUnitRange(codeUnitRange);
    }

    private int ParagraphNumberForCodeUnitIndex(int index)
    {
        // Out-of-range indexes are clamped, so paragraph lookup never throws.
        index = index.Clamp(0, CodeUnitLength);

        // Picks the last paragraph starting at or before the index; -1 means none does, and the
        // result is then paragraph 1.
        var item = Paragraphs.InternalBinarySearchNearestIndex(index, p => p.CodeUnitRange.Start);

        if (item == -1)
        {
            return 1;
        }

        IParagraph match = Paragraphs[item];
        // Paragraph numbers start at 1, so they are the zero-based index plus one, kept within 1
        // and the paragraph count.
        return (item + 1).Clamp(1, Paragraphs.Count.AtLeast(1));
    }

    private IParagraph[] GetParagraphs()
    {
        return CodeUnitIndexContentRunInfo.GetParagraphs(this, CodeUnitIndexContentRunInfos, LanguageMap);
    }

    string IDiagnosticInformation.GetDiagnosticInformation()
    {
        var builder = new StringBuilder();

        _ = builder.AppendLine($"Version: {VersionId}, CodeUnit Length: {CodeUnitLength}, Natural Length: {NaturalLength}");

        _ = builder.AppendLine("Meta Information:");
        foreach (var mi in MetaInformation)
        {
            _ = builder.AppendLine($"   - {mi.Key} = {mi.Value}");
        }

        _ = builder.AppendLine("Language Map:");
        foreach (var language in LanguageMap)
        {
            _ = builder.AppendLine($"   - {language}");
        }

        _ = builder.AppendLine("Code-Unit-Index to Content/Run Mappings:");
        foreach (var mi in CodeUnitIndexContentRunInfos)
        {
            _ = builder.AppendLine($"   - {mi}");
        }

        // Lists only clusters longer than one code unit, the same set the index conversions use.
        _ = builder.AppendLine("Grapheme Clusters (of more than 2 chars):");
        foreach (var mi in MultiCodeUnitGraphemeClusters)
        {
            _ = builder.AppendLine($"   - {mi}");
        }

        _ = builder.AppendLine("Run-Id to Code-Unit-Index Mappings:");
        foreach (var mi in RunToCodeUnitIndexMappings)
        {
            _ = builder.AppendLine($"   - {mi}");
        }

        _ = builder.AppendLine("Bookmark Ranges to Code-Unit-Index Mappings:");
        foreach (var mi in BookmarkRangeToCodeUnitIndexMappings)
        {
            _ = builder.AppendLine($"   - {mi}");
        }

        return builder.ToString();
    }

    /// <summary>
    /// Searches for arfifacts that would be automatically repaired by a call to <see cref="IDocumentBuilder.AddText(int, IParagraphContent?, string?, int, int), IDocumentBuilder.InsertCodeUnitsAt(int, string)"/>.
    /// </summary>
    /// <remarks>
    /// This method runs accurately only if <c><paramref name="stream"/>.Position == 0</c> (of course). It restores the stream position afterwards to its initial value regardless of its value before the call.
    /// </remarks>
    /// <seealso cref="IDocumentBuilder.AddText(int, IParagraphContent?, string?, int, int), IDocumentBuilder.InsertCodeUnitsAt(int, string)"/>
    public static ContentMapping[] ExamineForAutoRepairArtifacts(Stream stream)
    {
        Contract.RequiresNotNull(stream);

        // Both readers below start at this position, and the stream is rewound between them.
        var initialStreamPosition = stream.Position;

        // Deserialize this document from the input stream, and perform auto-repair:

        var normalizedThis = FromStream(stream);
        // A rewind is needed because FromStream has consumed the stream and the second reader must
        // read the same bytes.
        stream.Position = initialStreamPosition;

        // Create another document from `input` and lift thereby all auto-repair artifacts in there; a normalization is done this way:

        var source = BinaryDocumentSource.FromStream(stream, NullImageLoader.NoImages);

        if (source == null)
        {
            return Array.Empty<ContentMapping>(); // This can never be the case; we made sure of this above.
        }

        var destination = new AnalyticsDestination();
        var builder = new DocumentBuilder(destination, "Untitled");

        // Emitting through a builder rebuilds the document, which applies the builder's automatic
        // repairs; comparing it with the document loaded directly reveals what those repairs would
        // change.
        source.Emit(builder);
        var normalizedSourceDocument = destination.Document;

        return CodeUnitIndexContentRunInfo.ExamineForAutoRepairArtifacts(normalizedThis, normalizedSourceDocument);
    }
}
