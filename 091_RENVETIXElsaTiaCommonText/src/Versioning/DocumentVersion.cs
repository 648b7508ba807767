/*
 * Holds one version in a chain of document versions, linked to its previous and next versions,
 * with tables that place each run's content at a code-unit index. One constructor takes these
 * tables ready-made. The other derives them from content mappings that describe how this version's
 * runs become the next version's runs. To map a position forward, FindSearchPositionStartIndex
 * binary-searches the sorted mapping indexes for the position's run, and GetMappedPosition scans
 * forward from there to the mapping that covers the position. NextVersion is linked later through
 * SetNextVersion, and bookmark ranges arrive through SetBookmarkRanges.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using RENVETIX.ElsaTia.Common.Text.Internal;
using RENVETIX.ElsaTia.Common.Text.Analytics;
using RENVETIX.ElsaTia.Common.Text.Internal.BinaryDocumentFormat.Analytics;

namespace RENVETIX.ElsaTia.Common.Text.Versioning;

public sealed class DocumentVersion : IDocumentWithBookmarks, IDocumentWithTextContent, IDiagnosticInformation
{
    #region Fields

    /// <summary>
    /// Content mappings from this version to the next, kept in construction order, which fixes the
    /// code-unit layout; empty when the version is built from precomputed tables.
    /// </summary>
    readonly IReadOnlyList<ContentMapping> Mappings;
    /// <summary>
    /// Indexes into Mappings in the order set by CreateMappingSearchIndexes, so all mappings of one
    /// original run sit next to each other and can be found by binary search on OriginalRunId; only
    /// the mapping-based constructor fills it.
    /// </summary>
    readonly int[] MappingSearchIndexes;

    readonly CodeUnitIndexContentRunInfo[] CodeUnitIndexContentRunInfos;
    readonly RunToCodeUnitIndexMapping[] RunToCodeUnitIndexMappings;
    /// <summary>
    /// Null until SetBookmarkRanges is called; the diagnostic report tolerates that.
    /// </summary>
    BookmarkRange[] BookmarkRanges;
    #endregion

    #region Properties

    public Guid Id { get; }
    public DocumentVersion PreviousVersion { get; }
    /// <summary>
    /// Assigned once through SetNextVersion; while it is null the version counts as current.
    /// </summary>
    public DocumentVersion NextVersion { get; private set; }
    public bool IsInitialVersion => PreviousVersion is null;
    public bool IsCurrentVersion => NextVersion is null;
    public VersionedDocument Document { get; }
    public IReadOnlyList<KeyValuePair<string, string>> MetaInformation { get; }
    public int CodeUnitLength { get; }
    /// <summary>
    /// These explicit interface members hand out the stored arrays themselves, which the extension
    /// helpers read.
    /// </summary>
    CodeUnitIndexContentRunInfo[] IDocumentWithTextContent.CodeUnitIndexContentRunInfos => this.CodeUnitIndexContentRunInfos;
    RunToCodeUnitIndexMapping[] IDocumentWithTextContent.RunToCodeUnitIndexMappings => this.RunToCodeUnitIndexMappings;
    BookmarkRange[] IDocumentWithBookmarks.BookmarkRanges => this.BookmarkRanges;
    #endregion

    #region Lifetime

    private DocumentVersion(VersionedDocument document, Guid id, DocumentVersion previousVersion, IReadOnlyList<KeyValuePair<string, string>> metaInformation)
    {
        Contract.RequiresNotNull(document, nameof(document));
        Contract.RequiresNotNull(metaInformation, nameof(metaInformation));
        this.Document = document;
        this.Id = id;
        this.PreviousVersion = previousVersion;
        this.MetaInformation = metaInformation;
    }

    /// <summary>
    /// Takes the code-unit layout as given and creates no forward mappings; the run mapping array
    /// is sorted in place, so the caller's array is reordered.
    /// </summary>
    internal DocumentVersion(VersionedDocument document, Guid id, DocumentVersion previousVersion, IReadOnlyList<KeyValuePair<string, string>> metaInformation, int codeUnitLength, CodeUnitIndexContentRunInfo[] codeUnitIndexContentRunInfos, RunToCodeUnitIndexMapping[] runToCodeUnitIndexMappings) : this(document, id, previousVersion, metaInformation)
    {
        Contract.RequiresNotNull(codeUnitIndexContentRunInfos, nameof(codeUnitIndexContentRunInfos));
        Contract.RequiresNotNull(runToCodeUnitIndexMappings, nameof(runToCodeUnitIndexMappings));
        Array.Sort(runToCodeUnitIndexMappings, Comparer<RunToCodeUnitIndexMapping>.Default);
        this.Mappings = Array.Empty<ContentMapping>();
        this.CodeUnitLength = codeUnitLength;
        this.CodeUnitIndexContentRunInfos = codeUnitIndexContentRunInfos;
        this.RunToCodeUnitIndexMappings = runToCodeUnitIndexMappings;
    }

    /// <summary>
    /// Derives the layout by placing each non-added mapping directly after the previous one.
    /// Example: text run 5 of length 4, atomic run 6 of length 1, an added mapping, then text run 7
    /// of length 3 give ranges starting at 0, 4 and 5 with lengths 4, 1 and 3, and a CodeUnitLength
    /// of 8.
    /// </summary>
    internal DocumentVersion(VersionedDocument document, Guid id, DocumentVersion previousVersion, IReadOnlyList<KeyValuePair<string, string>> metaInformation, IReadOnlyList<ContentMapping> mappings) : this(document, id, previousVersion, metaInformation)
    {
        Contract.RequiresNotNull(mappings, nameof(mappings));

        this.Mappings = mappings;
        this.MappingSearchIndexes = CreateMappingSearchIndexes(mappings);

        var codeUnitIndexContentRunInfos = new CodeUnitIndexContentRunInfo[mappings.Count];
        var runToCodeUnitIndexMappings = new RunToCodeUnitIndexMapping[mappings.Count];
        int length = 0;
        for (int i = 0; i < mappings.Count; i++)
        {
            ContentMapping mapping = mappings[i];
            // Added content exists only in the next version, so it takes no code units here and
            // its array slots keep their default value.
            if (mapping.IsAdded) continue;
            // Text counts its text length and an atomic run its run length; the text infos always
            // get language index 0 and left-to-right.
            int runLength = mapping.IsOriginalTextContent ? mapping.TextLength : mapping.AtomicRunLength;
            int runId = mapping.OriginalRunId;
            bool isText = mapping.IsOriginalTextContent;
            Range range = Range.StartLength(length, runLength);
            if (isText)
            {
                codeUnitIndexContentRunInfos[i] = CodeUnitIndexContentRunInfo.CreateTextContent(runId, range, languageIndex: 0, isRtl: false);
            }
            else
            {
                codeUnitIndexContentRunInfos[i] = CodeUnitIndexContentRunInfo.CreateImageContent(runId, range);
            }
            if (isText)
            {
                runToCodeUnitIndexMappings[i] = RunToCodeUnitIndexMapping.CreateTextRun(runId, range);
            }
            else
            {
                runToCodeUnitIndexMappings[i] = RunToCodeUnitIndexMapping.CreateNonTextRun(runId, range);
            }
            length += runLength;
        }
        // Sorted like the array in the precomputed constructor, while the content infos stay in
        // mapping order.
        Array.Sort(runToCodeUnitIndexMappings, Comparer<RunToCodeUnitIndexMapping>.Default);
        this.CodeUnitLength = length;
        this.CodeUnitIndexContentRunInfos = codeUnitIndexContentRunInfos;
        this.RunToCodeUnitIndexMappings = runToCodeUnitIndexMappings;
    }

    #endregion

    #region Methods

    /// <summary>
    /// Links the chain once; a second call throws InvalidOperationException, so a version cannot be
    /// relinked.
    /// </summary>
    internal void SetNextVersion(DocumentVersion next)
    {
        if (this.NextVersion is not null) throw new InvalidOperationException();
        this.NextVersion = next;
    }

    /// <summary>
    /// Replaces any earlier bookmark ranges; null is rejected.
    /// </summary>
    internal void SetBookmarkRanges(BookmarkRange[] bookmarkRanges)
    {
        Contract.RequiresNotNull(bookmarkRanges, nameof(bookmarkRanges));
        this.BookmarkRanges = bookmarkRanges;
    }

    public override string ToString() => $"{nameof(DocumentVersion)} = {this.Id}";

    /// <summary>
    /// Maps start and end independently, each with its own run lookup, and rewraps a failure with a
    /// message naming the range while keeping the original exception as inner.
    /// </summary>
    internal TextRange FromThisVersionToNextVersion(TextRange range)
    {
        try
        {
            var start = this.FromThisVersionToNextVersion(range.Start, out var _);
            var end = this.FromThisVersionToNextVersion(range.End, out var _);
            return new TextRange(start, end);
        }
        catch (UnmappableTextRangeException exception)
        {
            throw new UnmappableTextRangeException($"Failed to map the specified {nameof(TextRange)} between versions.", exception);
        }
    }
    /// <summary>
    /// Maps a range and ORs into textHasChanged whether any added or deleted mapping was passed, so
    /// a caller can build up the flag over several ranges; nothing here resets it to false.
    /// </summary>
    internal TextRange FromThisVersionToNextVersion(TextRange range, ref bool textHasChanged)
    {
        bool localTextHasChanged = false;
        int lastStartRangeMappingIndex = this.FindSearchPositionStartIndex(range.Start);
        var start = this.GetMappedPosition(ref lastStartRangeMappingIndex, range.Start);
        // When both ends lie in the same run, the end search reuses the start's index; otherwise
        // the end's own first index marks where its run begins.
        int lastEndRangeMappingIndex = (range.Start.RunId == range.End.RunId) ? lastStartRangeMappingIndex : this.FindSearchPositionStartIndex(range.End);
        // The end scan resumes from where the start was found, so every mapping between the two
        // search positions, in search-index order, goes to the callback and can set the changed
        // flag.
        var end = this.GetMappedPosition(ref lastStartRangeMappingIndex, lastEndRangeMappingIndex, range.End, (mapping) =>
        {
            localTextHasChanged = localTextHasChanged || mapping.IsAdded || mapping.IsDeleted;
        }, out var _);
        textHasChanged |= localTextHasChanged;
        return new TextRange(start, end);
    }

    /// <summary>
    /// Returns the position in MappingSearchIndexes of the first mapping for the position's run.
    /// </summary>
    int FindSearchPositionStartIndex(TextPosition position)
    {
        // The search may land on any of several mappings that share the run id, so the loop below
        // steps back to the first of them; otherwise the forward scan would miss earlier spans of
        // that run.
        int index = this.MappingSearchIndexes.BinarySearchIndex(position.RunId, (i) => this.Mappings[i].OriginalRunId);
        while (index > 0 && this.Mappings[this.MappingSearchIndexes[index - 1]].OriginalRunId == position.RunId) index--;
        // A negative index means no mapping has that run id.
        if (index < 0) throw new UnmappableTextRangeException($"RunId '{position.RunId}' could not be found.");
        return index;
    }

    /// <summary>
    /// Scans the search indexes forward from lastMappingMapIndex and leaves it at the last mapping
    /// examined, so a later call can resume there. Mappings before firstIndexOfInterrest are only
    /// reported to passedMappingAction. From there on, the first mapping of another run ends the
    /// scan with UnmappableTextRangeException.
    /// </summary>
    internal TextPosition GetMappedPosition(ref int lastMappingMapIndex, int firstIndexOfInterrest, TextPosition position, Action<ContentMapping> passedMappingAction, out ContentMapping mapping)
    {
        for (int i = lastMappingMapIndex; i < this.MappingSearchIndexes.Length; ++i)
        {
            mapping = this.Mappings[this.MappingSearchIndexes[i]];
            lastMappingMapIndex = i;
            if (lastMappingMapIndex < firstIndexOfInterrest)
            {
                passedMappingAction(mapping);
                continue;
            }
            if (mapping.OriginalRunId != position.RunId) break;
            passedMappingAction(mapping);
            // Added mappings have no original content that could contain the position.
            if (mapping.IsAdded) continue;
            if (position.IsText)
            {
                // Only a text mapping whose original span covers the offset can hold a text
                // position.
                if (!mapping.IsOriginalTextContent || !position.TextOffset.IsBetween(mapping.OriginalTextOffset, mapping.OriginalTextOffset + mapping.TextLength)) continue;
                if (mapping.IsMatchingTextContent)
                {
                    // Shifts the offset by its distance into the span: original offset 10, edited
                    // offset 2 and position offset 13 give edited offset 5.
                    return new TextPosition(mapping.EditedRunId, mapping.EditedTextOffset + position.TextOffset - mapping.OriginalTextOffset);
                }
            }
            else
            {
                if (!mapping.IsOriginalAtomicRun) continue;
                if (mapping.IsMatchingAtomicRun)
                {
                    // An atomic run has no offsets, so the relative position carries over
                    // unchanged.
                    return new TextPosition(mapping.EditedRunId, position.RelativePosition);
                }
            }
            // rest must be deletes
            if (mapping.IsDeleted)
            {
                // Deleted content collapses to the edited anchor stored in the mapping, an offset
                // for text or a relative position for an atomic run.
                if (mapping.IsEditedTextContent) return new TextPosition(mapping.EditedRunId, mapping.EditedTextOffset);
                if (mapping.IsEditedAtomicRun) return new TextPosition(mapping.EditedRunId, mapping.EditedRelativePosition);
            }
            // Reached by a covering mapping that neither matches nor is a deletion with an edited
            // anchor.
            throw new NotImplementedException($"Cannot map {position} to {mapping}.");
        }
        // Reached when the scan runs past the last search index.
        throw new UnmappableTextRangeException($"Position {position} could not be mapped to the next version.");
    }
    /// <summary>
    /// Resumes at the given index with no mappings skipped and no callback.
    /// </summary>
    internal TextPosition GetMappedPosition(ref int lastMappingMapIdx, TextPosition position)
    {
        return GetMappedPosition(ref lastMappingMapIdx, lastMappingMapIdx, position, (_) => { }, out var _);
    }
    /// <summary>
    /// Maps one position and returns, through mapping, the ContentMapping that resolved it.
    /// </summary>
    internal TextPosition FromThisVersionToNextVersion(TextPosition position, out ContentMapping mapping)
    {
        var index = FindSearchPositionStartIndex(position);
        return GetMappedPosition(ref index, index, position, (_) => { }, out mapping);
    }
    #endregion

    /// <summary>
    /// Sorts indexes rather than the mappings, so Mappings keeps its layout order while searches
    /// use run order: by OriginalRunId, then non-added before added, then original atomic runs
    /// first, then by OriginalTextOffset. Example: for run 3 with an added mapping and text at
    /// offsets 8 and 0, the order is offset 0, offset 8, added.
    /// </summary>
    static int[] CreateMappingSearchIndexes(IReadOnlyList<ContentMapping> mappings)
    {
        int[] result = new int[mappings.Count];
        for (int i = 0; i < result.Length; i++)
        {
            result[i] = i;
        }
        Array.Sort(result, (a, b) =>
        {
            var left = mappings[a];
            var right = mappings[b];
            if (left.OriginalRunId != right.OriginalRunId) { return left.OriginalRunId.CompareTo(right.OriginalRunId); }
            if (left.IsAdded || right.IsAdded) return left.IsAdded.CompareTo(right.IsAdded);
            if (left.IsOriginalAtomicRun || right.IsOriginalAtomicRun) return right.IsOriginalAtomicRun.CompareTo(left.IsOriginalAtomicRun);
            return left.OriginalTextOffset.CompareTo(right.OriginalTextOffset);
        });
        return result;
    }

    #region Repeated interface implementation
    #region IDealingWithCodeUnitIndex
    /// <summary>
    /// These members forward to the shared extension helpers, which work from the code-unit and
    /// bookmark tables stored above.
    /// </summary>
    public int CodeUnitIndexForTextPosition(TextPosition position) => TextPositionExtensions.CodeUnitIndexForTextPosition(this, position);
    public Range CodeUnitRangeForTextRange(TextRange range) => TextPositionExtensions.CodeUnitRangeForTextRange(this, range, false);
    public TextPosition TextPositionForCodeUnitIndex(Located location, int codeUnitIndex) => TextPositionExtensions.TextPositionForCodeUnitIndex(this, location, codeUnitIndex);
    public TextRange TextRangeForCodeUnitIndex(int index) => TextPositionExtensions.TextRangeForCodeUnitIndex(this, index);
    public TextRange TextRangeForCodeUnitRange(Range range) => TextPositionExtensions.TextRangeForCodeUnitRange(this, range);
    public TextRange GetCanonicalTextRange(TextRange range) => TextPositionExtensions.GetCanonicalTextRange(this, range);
    #endregion
    #region IDealingWithBookmarks
    public BookmarkRange? GetBookmarkRange(int bookmarkId) => BookmarkExtensions.GetBookmarkRange(this, bookmarkId);
    public int? CodeUnitIndexForBookmarkPosition(int bookmarkId, int offset) => BookmarkExtensions.CodeUnitIndexForBookmarkPosition(this, bookmarkId, offset);
    public int? CodeUnitIndexForBookmarkPosition(int bookmarkId, RelativePosition relativePosition) => BookmarkExtensions.CodeUnitIndexForBookmarkPosition(this, bookmarkId, relativePosition);
    public Range? CodeUnitRangeForBookmarkRange(int startBookmarkId, int startOffset, int endBookmarkId, int endOffset) => BookmarkExtensions.CodeUnitRangeForBookmarkRange(this, startBookmarkId, startOffset, endBookmarkId, endOffset);
    public Range? CodeUnitRangeForBookmarkRange(int startBookmarkId, RelativePosition startRelativePosition, int endBookmarkId, RelativePosition endRelativePosition) => BookmarkExtensions.CodeUnitRangeForBookmarkRange(this, startBookmarkId, startRelativePosition, endBookmarkId, endRelativePosition);
    public Range? CodeUnitRangeForBookmarkRange(int startBookmarkId, int startOffset, int endBookmarkId, RelativePosition endRelativePosition) => BookmarkExtensions.CodeUnitRangeForBookmarkRange(this, startBookmarkId, startOffset, endBookmarkId, endRelativePosition);
    public Range? CodeUnitRangeForBookmarkRange(int startBookmarkId, RelativePosition startRelativePosition, int endBookmarkId, int endOffset) => BookmarkExtensions.CodeUnitRangeForBookmarkRange(this, startBookmarkId, startRelativePosition, endBookmarkId, endOffset);
    public Range? CodeUnitRangeForBookmarkId(int bookmarkId) => BookmarkExtensions.CodeUnitRangeForBookmarkId(this, bookmarkId);
    public BookmarkRange[] BookmarksForCodeUnitIndex(int codeUnitIndex) => BookmarkExtensions.BookmarksForCodeUnitIndex(this, codeUnitIndex);
    #endregion
    #endregion

    #region IDiagnosticInformation
    /// <summary>
    /// Lists every stored table; the null-coalescing lets it run when MappingSearchIndexes or
    /// BookmarkRanges were never set.
    /// </summary>
    string IDiagnosticInformation.GetDiagnosticInformation()
    {
        var sb = new StringBuilder();
        sb.AppendLine($"Document-Version: {Id}, Is-initial: {IsInitialVersion}, Is-Current: {IsCurrentVersion}, Prev-Ver: {PreviousVersion?.Id}, Next-Ver: {NextVersion?.Id}, CodeUnit Length: {this.CodeUnitLength}");
        sb.AppendLine($"Meta Information:");
        foreach (var info in this.MetaInformation) sb.AppendLine($"   - {info.Key} = {info.Value}");
        sb.AppendLine($"Code-Unit-Index to Content/Run Mappings:");
        foreach (var info in this.CodeUnitIndexContentRunInfos ?? Array.Empty<CodeUnitIndexContentRunInfo>()) sb.AppendLine($"   - {info}");
        sb.AppendLine($"Run-Id to Code-Unit-Index Mappings:");
        foreach (var info in this.RunToCodeUnitIndexMappings ?? Array.Empty<RunToCodeUnitIndexMapping>()) sb.AppendLine($"   - {info}");
        sb.AppendLine($"Mappings (from this version to next version):");
        foreach (var mapping in this.Mappings ?? Array.Empty<ContentMapping>()) sb.AppendLine($"   - {mapping}");
        sb.AppendLine($"Binary-Search sorted Mapping-Indexes:");
        foreach (var index in MappingSearchIndexes ?? Array.Empty<int>()) sb.AppendLine($"   - {index}");
        sb.AppendLine($"Bookmark Ranges to Code-Unit-Index Mappings:");
        foreach (var bookmarRange in this.BookmarkRanges ?? Array.Empty<BookmarkRange>()) sb.AppendLine($"   - {bookmarRange}");
        return sb.ToString();
    }

    #endregion
}
