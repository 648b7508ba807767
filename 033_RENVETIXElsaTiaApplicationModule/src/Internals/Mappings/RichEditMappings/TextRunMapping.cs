/*
 * Maps a stretch of a RichEdit run one-to-one onto characters of an atext run, starting at
 * ATextRunOffset, so positions convert in both directions by adding or subtracting offsets.
 * Splitting produces a tail mapping whose atext offset is advanced by the head's length. Joining
 * is allowed only with a following text mapping that has the same run id. The deletion and undo
 * records carry the run id, the atext offset and the length.
 */
using RENVETIX.ElsaTia.Common.Text;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.Mappings.RichEditMappings
{
    using Common;
    using RENVETIX.ElsaTia.Common.Text;
    using RENVETIX.ElsaTia.Common.Text.Analytics;
    using RENVETIX.ElsaTia.Common.Text.DocumentModel;

    internal sealed class TextRunMapping : RunMapping, ITextRunMapping
    {
        #region [DECL] ---------------------------------------------

        public int ATextRunOffset { get; }
        public int ATextLength => RichEditLength;

        #endregion
        #region [CTOR] ---------------------------------------------

        public TextRunMapping(RichEditRun run, int richEditRunStartOffset, int richEditLength,
            int runId, int atextLength, int atextOffset)
            : base(run, richEditRunStartOffset, richEditLength, runId, atextLength)
        {
            ATextRunOffset = atextOffset;
        }

        #endregion
        #region [IMPL] ---------------------------------------------

        public override string ToString()
        {
            return base.ToString() + $" = #{RunId} @{ATextRunOffset}";
        }

        protected override TextPosition? GetTextPositionOverride(Located located, int offsetInRichEditRun)
        {
            // offsetInRichEditRun is run-relative, so the mapping's start is subtracted. Example:
            // start 4, ATextRunOffset 10 and run offset 6 give 12 for Before and 13 for After.
            var startOffsetInRichEditRun = offsetInRichEditRun - RichEditRunStartOffset;

            if (located == Located.After)
                startOffsetInRichEditRun++;
            
            return new TextPosition(RunId, ATextRunOffset + startOffsetInRichEditRun);
        }

        public override int? GetRichEditDocumentPosition(TextPosition textPosition, out Direction direction)
        {
            // The direction is set before the early returns, so it holds a value even when no
            // position is returned.
            direction = RichEditRun.Run.RightToLeft ? Direction.Rtl : Direction.Ltr;

            if (!textPosition.IsText) return null;

            int startOffset = textPosition.TextOffset - ATextRunOffset;

            if (startOffset < 0) return null;
            // An offset equal to RichEditLength is accepted and maps to the position just past the
            // last character. Example: run start 100, start offset 4, ATextRunOffset 10, length 5
            // and text offset 15 give 109.
            if (startOffset > RichEditLength) return null;

            return RichEditRun.Start + RichEditRunStartOffset + startOffset;
        }

        protected override Mapping Split(RichEditRun newRun, int richEditRunSplitOffset, int newRichEditLength,
            int remainingRichEditLength)
        {
            // Example: a mapping with ATextRunOffset 10 split after 3 characters gives a tail at
            // offset 0 of the new run with ATextRunOffset 13.
            return new TextRunMapping(newRun, 0, remainingRichEditLength, RunId, ATextLength,
                ATextRunOffset + newRichEditLength);
        }

        protected override bool JoinWithOverride(Mapping followingMapping)
        {
            return followingMapping is TextRunMapping otherMapping 
                   && RunId == otherMapping.RunId;
        }

        public override DeletedRunMapping CreateDeletedRunMapping(RichEditRun insertionPointRun,
            int insertionPointRichEditRunStartOffset, int historyId)
        {
            return new DeletedTextRunMapping(insertionPointRun, insertionPointRichEditRunStartOffset, RunId, historyId,
                ATextRunOffset, RichEditLength);
        }

        public override MappingUndoCommand CreateUndoCommand()
        {
            // ATextLength here resolves to this class's property, so the RichEdit length is what
            // gets passed.
            return new TextRunMappingUndoCommand(RunId, ATextRunOffset, ATextLength, RichEditLength);
        }

        public override void Accept(MappingVisitor visitor)
        {
            RENVETIX.ElsaTia.Common.Contract.RequiresNotNull(visitor, nameof(visitor));
            visitor.Visit(this);
        }

        #endregion
    }
}
