/*
 * Follows an IDestination document walk and places every text run, list label, image and
 * next-paragraph run on a running code-unit index, without producing any output text. Each
 * emitting callback advances LastCodeUnitIndex by the run's length. It records the run's span in
 * RunIdsToCodeUnitRanges and writes text positions at both edges of that span into
 * CodeUnitIndexesToTextRangeBoundaries through the two Map helpers. Paragraph starts and list
 * labels with dropped characters are collected along the way. EndDocument trims the trailing
 * next-paragraph unit unless a table cell closed last, then bundles all maps and CodeUnitCount
 * into CodeUnitAndTextRanges, which stays unset until that call.
 */
using System.Collections;
using System.Diagnostics.CodeAnalysis;
using NLog;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;
using RENVETIX.ElsaTia.Common.Text.Generation;
using RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model;
using RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Sources.Internal;
using Range=RENVETIX.ElsaTia.Common.Range;
using System.Collections.Generic;
using ParagraphStyle = RENVETIX.ElsaTia.Common.Text.DocumentModel.ParagraphStyle;
using TextPosition = RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextPosition;

namespace RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Destinations;

/// <summary>
/// No member clears the collected state, so one instance serves a single document walk.
/// </summary>
public sealed class CodeUnitRangeMappingDestination:
    IDestination
{
    private static readonly Logger Log = LogManager.GetCurrentClassLogger();

    /// <summary>
    /// This switch is static and mutable. The per-run trace lines are written only when it is true
    /// and NLog's trace level is on, while the blank lines at document start and end depend on the
    /// log level alone.
    /// </summary>
    private static bool IsDetailedTraceEnabled = false;

    /// <summary>
    /// Maps a run id to the run's code-unit span, built from the cursor before and after the run
    /// advanced it. A later mapping for the same id replaces the earlier one.
    /// </summary>
    public readonly IDictionary<int,Range> RunIdsToCodeUnitRanges =
               new Dictionary<int,Range>();

    /// <summary>
    /// Maps a code-unit index to the positions on either side of it: Preceding is the end of the
    /// run that stops here and Subsequent is the start of the run that begins here. Image and
    /// next-paragraph runs use offsets -1 and -2 for their start and end.
    /// </summary>
    public readonly IDictionary<int,TextRangeBoundary> CodeUnitIndexesToTextRangeBoundaries =
               new Dictionary<int,TextRangeBoundary>();

    public CodeUnitAndTextRanges CodeUnitAndTextRanges { get; private set; }

    public readonly IList<SkippedTextPosition> SkippedTextPositions =
                      new List<SkippedTextPosition>();

    /// <summary>
    /// Holds the cursor value at which each paragraph or list paragraph starts, in call order, so
    /// entry n belongs to paragraph n counting from zero.
    /// </summary>
    public readonly IList<int> CodeUnitIndexesForParagraphNumbers =
                      new List<int>();

    /// <summary>
    /// Set to the cursor at the end of each paragraph, and set again, one lower, when EndDocument
    /// trims the final next-paragraph unit.
    /// </summary>
    public int CodeUnitCount;

    /// <summary>
    /// The number of code units each image occupies; it defaults to 1.
    /// </summary>
    private int LengthOfImagePlaceholder { get; }

    /// <summary>
    /// The running cursor: the index where the next run starts, which also equals the number of
    /// code units emitted so far.
    /// </summary>
    private int LastCodeUnitIndex;

    /// <summary>
    /// Read by EndDocument; it stays 0 if EmitNextParagraphRun was never called.
    /// </summary>
    private int LastNextParagraphRunId;

    /// <summary>
    /// True when EndTableCell came after the last paragraph end; EndDocument then leaves the
    /// trailing unit in place.
    /// </summary>
    private bool DidEndTableCellAfterLastParagraph;

    public CodeUnitRangeMappingDestination(int lengthOfImagePlaceholder = 1)
    {
        LengthOfImagePlaceholder = lengthOfImagePlaceholder;
        LastCodeUnitIndex = 0;
    }

    private void MapTextRunIdToCodeUnitRange(int runId, int codeUnitRangeStart, int codeUnitRangeEnd,
                                             string note)
    {
        Range codeUnitRange = Range.StartEnd(codeUnitRangeStart, codeUnitRangeEnd);
        RunIdsToCodeUnitRanges[runId] = codeUnitRange;

        if(Log.IsTraceEnabled && IsDetailedTraceEnabled)
        {
            Log.Trace("Run {RunId}: {CodeUnitRange} ({Note})",
                      runId, codeUnitRange, note);
        }
    }

    /// <summary>
    /// Fills one side of the boundary at codeUnitIndex. The first call of the walk creates a
    /// Subsequent-only entry. After that, the first call to reach an index creates a Preceding-only
    /// entry, and a second call sets its Subsequent. Example: runs 7 'abc' then 8 'de' from index 0
    /// give 0 = {Subsequent (7,0)}, 3 = {Preceding (7,3), Subsequent (8,0)} and 5 = {Preceding
    /// (8,2)}.
    /// </summary>
    private void MapCodeUnitIndexToTextPosition(int codeUnitIndex, int runId, int offsetValue,
                                                string note)
    {
        var textPosition = new TextPosition { RunId = runId, OffsetValue = offsetValue };
        if(CodeUnitIndexesToTextRangeBoundaries.Count == 0)
        {
            var textRangeBoundary = new TextRangeBoundary { Subsequent = textPosition };
            CodeUnitIndexesToTextRangeBoundaries[codeUnitIndex] = textRangeBoundary;

            if(Log.IsTraceEnabled && IsDetailedTraceEnabled)
            {
                Log.Trace("CU {CodeUnitIndex}: {TextPosition} ({Note}, Subsequent)",
                          codeUnitIndex, textPosition, note);
            }
            return;
        }

        if(!CodeUnitIndexesToTextRangeBoundaries.ContainsKey(codeUnitIndex))
        {
            var textRangeBoundary = new TextRangeBoundary { Preceding = textPosition };
            CodeUnitIndexesToTextRangeBoundaries[codeUnitIndex] = textRangeBoundary;

            if(Log.IsTraceEnabled && IsDetailedTraceEnabled)
            {
                Log.Trace("CU {CodeUnitIndex}: {TextPosition}, ({Note}, Preceding)",
                          codeUnitIndex, textPosition, note);
            }
            return;
        }

        CodeUnitIndexesToTextRangeBoundaries[codeUnitIndex].Subsequent = textPosition;

        if(Log.IsTraceEnabled && IsDetailedTraceEnabled)
        {
            Log.Trace("CU {CodeUnitIndex}: {TextPosition} ({Note}, Subsequent)",
                      codeUnitIndex, textPosition, note);
        }
    }

    /// <summary>
    /// Follows the same three cases as MapCodeUnitIndexToTextPosition. In the empty-map case and
    /// when the index already has an entry, it also writes an entry at codeUnitIndex + 1 whose
    /// Preceding and Subsequent are both this position, replacing any entry there. When the index
    /// is new, only the Preceding entry is created.
    /// </summary>
    private void MapInsertedCodeUnitIndexToTextPosition(int codeUnitIndex, int runId, int offsetValue,
                                                        string note)
    {
        var textPosition = new TextPosition { RunId = runId, OffsetValue = offsetValue };
        if(CodeUnitIndexesToTextRangeBoundaries.Count == 0)
        {
            var textRangeBoundary = new TextRangeBoundary { Subsequent = textPosition };
            CodeUnitIndexesToTextRangeBoundaries[codeUnitIndex] = textRangeBoundary;

            if(Log.IsTraceEnabled && IsDetailedTraceEnabled)
            {
                Log.Trace("CU {CodeUnitIndex}: {TextPosition} ({Note}, Subsequent/Inserted)",
                          codeUnitIndex, textPosition, note);
            }

            int nextCodeUnitIndex = codeUnitIndex + 1;
            CodeUnitIndexesToTextRangeBoundaries[nextCodeUnitIndex] =
                          new TextRangeBoundary { Preceding = textPosition, Subsequent = textPosition };

            if(Log.IsTraceEnabled && IsDetailedTraceEnabled)
            {
                Log.Trace("CU {NextCodeUnitIndex}: {TextPosition} ({Note}, Subsequent)",
                          nextCodeUnitIndex, textPosition, note);
            }
            return;
        }

        if(!CodeUnitIndexesToTextRangeBoundaries.ContainsKey(codeUnitIndex))
        {
            var textRangeBoundary = new TextRangeBoundary { Preceding = textPosition };
            CodeUnitIndexesToTextRangeBoundaries[codeUnitIndex] = textRangeBoundary;

            if(Log.IsTraceEnabled && IsDetailedTraceEnabled)
            {
                Log.Trace("CU {CodeUnitIndex}: {TextPosition}, ({Note}, Preceding)",
                          codeUnitIndex, textPosition, note);
            }
            return;
        }

        CodeUnitIndexesToTextRangeBoundaries[codeUnitIndex].Subsequent = textPosition;

        if(Log.IsTraceEnabled && IsDetailedTraceEnabled)
        {
            Log.Trace("CU {CodeUnitIndex}: {TextPosition} ({Note}, Subsequent/Inserted)",
                      codeUnitIndex, textPosition, note);
        }

        var insertionBoundary = new TextRangeBoundary { Preceding = textPosition,
                                                        Subsequent = textPosition };

        int nextCodeUnitIndex2 = codeUnitIndex + 1;
        CodeUnitIndexesToTextRangeBoundaries[nextCodeUnitIndex2] = insertionBoundary;

        if(Log.IsTraceEnabled && IsDetailedTraceEnabled)
        {
            Log.Trace("CU {NextCodeUnitIndex}: {TextPosition} ({Note}, Subsequent)",
                      nextCodeUnitIndex2, textPosition, note);
        }
    }

    #region Destination

    public void SetUpstreamContext(IUpstreamContext upstreamContext)
    {
    }

    void IDestination.StartDocument(IDocument document)
    {
        if(Log.IsTraceEnabled)
        {
            Log.Trace(string.Empty);
        }
    }

    void IDestination.EndDocument(IDocument document)
    {
        if(Log.IsTraceEnabled)
        {
            Log.Trace(string.Empty);
        }

        // The trim is skipped when nothing was mapped or when a table cell closed last. Example:
        // 'ab' followed by a next-paragraph run gives ranges 0..2 and 2..3 with the cursor at 3;
        // after the trim the next-paragraph range is 2..2, entry 3 is gone and CodeUnitCount is 2.
        if(RunIdsToCodeUnitRanges.Count > 0 && !DidEndTableCellAfterLastParagraph)
        {
            // Needs a range for LastNextParagraphRunId, because the dictionary indexer throws
            // KeyNotFoundException for an id that was never mapped.
            Range lastNextParagraphRunCodeUnitRange = RunIdsToCodeUnitRanges[LastNextParagraphRunId];
            Range adjustedLastNextParagraphRunCodeUnitRange =
                          Range.StartEnd(lastNextParagraphRunCodeUnitRange.Start,
                                         lastNextParagraphRunCodeUnitRange.Start);
            RunIdsToCodeUnitRanges[LastNextParagraphRunId] = adjustedLastNextParagraphRunCodeUnitRange;

            if(Log.IsTraceEnabled && IsDetailedTraceEnabled)
            {
                Log.Trace("adjustedLastNextParagraphRunCodeUnitRange {LastNextParagraphId}: {LastNextParagraphRunCodeUnitRange} ==> {AdjustedLastNextParagraphRunCodeUnitRange}",
                          LastNextParagraphRunId,
                          lastNextParagraphRunCodeUnitRange,
                          adjustedLastNextParagraphRunCodeUnitRange);
            }

            if(Log.IsTraceEnabled && IsDetailedTraceEnabled)
            {
                Log.Trace("removing {LastCodeUnitIndex}: {CodeUnitIndexesToTextRangeBoundariesLastCodeUnitIndex}",
                          LastCodeUnitIndex, CodeUnitIndexesToTextRangeBoundaries[LastCodeUnitIndex]);
            }

            CodeUnitIndexesToTextRangeBoundaries.Remove(LastCodeUnitIndex);
            --LastCodeUnitIndex;

            CodeUnitCount = LastCodeUnitIndex;
            if(Log.IsTraceEnabled && IsDetailedTraceEnabled)
            {
                Log.Trace("CodeUnitCount: {CodeUnitCount}",
                          CodeUnitCount);
            }

            // The entry at the new cursor must exist. Its Subsequent, which pointed at the removed
            // unit's start, is cleared so that nothing follows the last content.
            TextRangeBoundary lastContentRunTextRangeBoundary = CodeUnitIndexesToTextRangeBoundaries[LastCodeUnitIndex];
            lastContentRunTextRangeBoundary.Subsequent = null;

            if(Log.IsTraceEnabled && IsDetailedTraceEnabled)
            {
                Log.Trace("removed subsequent position from boundary at {LastCodeUnitIndex}: {LastContentRunTextRangeBoundary}",
                          LastCodeUnitIndex, lastContentRunTextRangeBoundary);
            }
        }

        // Built on every EndDocument call, including when the trim was skipped.
        CodeUnitAndTextRanges = new CodeUnitAndTextRanges(RunIdsToCodeUnitRanges,
                                                          CodeUnitIndexesToTextRangeBoundaries,
                                                          SkippedTextPositions,
                                                          CodeUnitIndexesForParagraphNumbers,
                                                          CodeUnitCount);
    }

    void IDestination.RegisterParagraphStyle(ParagraphStyle paragraphStyle, int paragraphStyleId)
    {
    }

    void IDestination.RegisterCharacterStyle(CharacterStyle characterStyle, int characterStyleId)
    {
    }

    void IDestination.RegisterTableStyle(TableStyle tableStyle, int tableStyleId)
    {
    }

    void IDestination.RegisterTableCellStyle(TableCellStyle tableCellStyle, int tableCellStyleId)
    {
    }

    void IDestination.StartParagraph(IParagraph paragraph)
    {
        CodeUnitIndexesForParagraphNumbers.Add(LastCodeUnitIndex);

        if(Log.IsTraceEnabled && IsDetailedTraceEnabled)
        {
            Log.Trace("Paragraph {CodeUnitIndexesForParagraphNumbersCount} at CU {LastCodeUnitIndex}",
                      CodeUnitIndexesForParagraphNumbers.Count, LastCodeUnitIndex);
        }
    }

    void IDestination.EndParagraph(IParagraph paragraph)
    {
        if(Log.IsTraceEnabled && IsDetailedTraceEnabled)
        {
            Log.Trace(string.Empty);
        }

        // Clearing the flag means a table cell that closed before this paragraph no longer stops
        // EndDocument's trim.
        CodeUnitCount = LastCodeUnitIndex;

        DidEndTableCellAfterLastParagraph = false;
    }

    void IDestination.StartListParagraph(IListParagraph listParagraph)
    {
        CodeUnitIndexesForParagraphNumbers.Add(LastCodeUnitIndex);

        if(Log.IsTraceEnabled && IsDetailedTraceEnabled)
        {
            Log.Trace("Paragraph {CodeUnitIndexesForParagraphNumbersCount} at CU {LastCodeUnitIndex}",
                      CodeUnitIndexesForParagraphNumbers.Count, LastCodeUnitIndex);
        }

        ITextRun textRun = listParagraph.ListItemText;

        // The label's start is mapped as an inserted position: offset 0 at the cursor, repeated on
        // both sides of the next index.
        MapInsertedCodeUnitIndexToTextPosition(LastCodeUnitIndex, textRun.RunId, 0, "StartListText");

        const int textRunOffsetValue = 1;

        // The range begins one code unit past the cursor, while the cursor advances by the full
        // length of listItemText. For example, cursor 10 and a 3-character label give range 11..13
        // and a new cursor of 13.
        int codeUnitRangeStart = LastCodeUnitIndex + textRunOffsetValue;
        string attributedListItemText = textRun.Text;
        (string listItemText, int oldAlphaCharacterCount, int newAlphaCharacterCount) =
               listParagraph.ListItemTextForAttributedString();

        // Only these two ordered styles record dropped characters. Example: an old alpha count of
        // 3 and a new count of 2 give one SkippedTextPosition at offset 1 of the label run with
        // Count 1; a zero or negative difference records nothing.
        if(listParagraph.ListItem is OrderedListItem { Style: OrderedListStyle.DecimalWithLeadingZeroes or
                                                              OrderedListStyle.LowercaseLatin })
        {
            int numberOfDroppedCharacters = oldAlphaCharacterCount - newAlphaCharacterCount;
            if(numberOfDroppedCharacters > 0)
            {
                if(Log.IsTraceEnabled && IsDetailedTraceEnabled)
                {
                    Log.Trace("Run {TextRunId} (alpha character count: {OldAlphaCharacterCount} --> {NewAlphaCharacterCount})",
                              textRun.RunId,
                              oldAlphaCharacterCount, newAlphaCharacterCount);
                }

                var skippedTextPosition = new SkippedTextPosition
                {
                    Position = new TextPosition { RunId = textRun.RunId, OffsetValue = textRunOffsetValue },
                    Count = numberOfDroppedCharacters
                };

                if(Log.IsTraceEnabled && IsDetailedTraceEnabled)
                {
                    Log.Trace("{SkippedTextPositionName}: {SkippedTextPosition}",
                              nameof(skippedTextPosition), skippedTextPosition);
                }

                SkippedTextPositions.Add(skippedTextPosition);
            }
        }

        // The cursor advances by listItemText, but the end boundary uses the length of the run's
        // own Text, so the two lengths can differ.
        LastCodeUnitIndex += listItemText.Length;
        MapTextRunIdToCodeUnitRange(textRun.RunId, codeUnitRangeStart, LastCodeUnitIndex, "ListText");

        MapInsertedCodeUnitIndexToTextPosition(LastCodeUnitIndex, textRun.RunId, attributedListItemText.Length,
                                               "EndListText");
    }

    void IDestination.EndListParagraph(IListParagraph paragraph)
    {
        if(Log.IsTraceEnabled && IsDetailedTraceEnabled)
        {
            Log.Trace(string.Empty);
        }

        CodeUnitCount = LastCodeUnitIndex;

        DidEndTableCellAfterLastParagraph = false;
    }

    /// <summary>
    /// Maps the paragraph break as a single code unit bounded by offsets -1 and -2, and remembers
    /// its id for EndDocument's trim.
    /// </summary>
    public void EmitNextParagraphRun(IParagraph paragraph, ITextRun nextParagraphRun)
    {
        if(Log.IsTraceEnabled && IsDetailedTraceEnabled)
        {
            Log.Trace("Run {NextParagraphRunId}", nextParagraphRun.RunId);
        }

        MapCodeUnitIndexToTextPosition(LastCodeUnitIndex, nextParagraphRun.RunId, -1, "StartNextParagraph");

        int codeUnitRangeStart = LastCodeUnitIndex;

        ++LastCodeUnitIndex;
        MapTextRunIdToCodeUnitRange(nextParagraphRun.RunId, codeUnitRangeStart, LastCodeUnitIndex,
                                    "NextParagraph");

        MapCodeUnitIndexToTextPosition(LastCodeUnitIndex, nextParagraphRun.RunId, -2, "EndNextParagraph");

        LastNextParagraphRunId = nextParagraphRun.RunId;
    }

    void IDestination.StartTable(ITable table)
    {
    }

    void IDestination.EndTable(ITable table)
    {
    }

    void IDestination.StartTableRow(ITableRow row)
    {
    }

    void IDestination.EndTableRow(ITableRow row)
    {
    }

    void IDestination.StartTableCell(ITableCell cell)
    {
    }

    void IDestination.EndTableCell(ITableCell cell)
    {
        // Cleared again by EndParagraph and EndListParagraph, so it is true only when a table cell
        // closed after the last paragraph.
        DidEndTableCellAfterLastParagraph = true;
    }

    void IDestination.MergedTableCell(IMergedTableCell cell)
    {
    }

    void IDestination.SkippedTableCell(ISkippedTableCell cell)
    {
    }

    void IDestination.EmitTextRun(ITextRun textRun)
    {
        string text = textRun.Text;

        if(Log.IsTraceEnabled && IsDetailedTraceEnabled)
        {
            Log.Trace("Run {TextRunId} '{TextRunText}'",
                      textRun.RunId, textRun.Text);
        }

        int length = text.Length;
        // Empty runs return before any mapping, so they get no range and no boundary entries.
        if(length == 0)
        {
            return;
        }

        // The start uses offset 0 and the end uses the run length, so 'abc' at cursor 5 yields
        // range 5..8 with (id,0) at 5 and (id,3) at 8.
        MapCodeUnitIndexToTextPosition(LastCodeUnitIndex, textRun.RunId, 0, "StartText");

        int codeUnitRangeStart = LastCodeUnitIndex;

        LastCodeUnitIndex += length;
        MapTextRunIdToCodeUnitRange(textRun.RunId, codeUnitRangeStart, LastCodeUnitIndex, "Text");

        MapCodeUnitIndexToTextPosition(LastCodeUnitIndex, textRun.RunId, length, "EndText");
    }

    void IDestination.EmitImage(IImageRun imageRun)
    {
        if(Log.IsTraceEnabled && IsDetailedTraceEnabled)
        {
            Log.Trace("Run {ImageRunId} [{ImageRunWidth}×{ImageRunHeight} tw]",
                      imageRun.RunId,
                      imageRun.Width, imageRun.Height);
        }

        // Uses the same -1 and -2 offsets as next-paragraph runs.
        MapCodeUnitIndexToTextPosition(LastCodeUnitIndex, imageRun.RunId, -1, "StartImage");

        int codeUnitRangeStart = LastCodeUnitIndex;

        LastCodeUnitIndex += LengthOfImagePlaceholder;
        MapTextRunIdToCodeUnitRange(imageRun.RunId, codeUnitRangeStart, LastCodeUnitIndex, "Image");

        MapCodeUnitIndexToTextPosition(LastCodeUnitIndex, imageRun.RunId, -2, "EndImage");
    }

    void IDestination.StartHyperlink(IHyperlinkStart hyperlink)
    {
    }

    void IDestination.EndHyperlink(IHyperlinkEnd hyperlink)
    {
    }

    void IDestination.StartBookmarkRange(IBookmarkRangeStart bookmarkRange)
    {
    }

    void IDestination.EndBookmarkRange(IBookmarkRangeEnd bookmarkRange)
    {
    }

    void IDestination.CollapsedBookmarkRange(ICollapsedBookmarkRange bookmarkRange)
    {
    }

    #endregion Destination
}
