/*
 * Adds a stored RichEdit length to MappingBase, along with the length bookkeeping that lets a
 * mapping follow edits inside its run. GetTextPosition turns an absolute document position into a
 * run offset, range-checks it against this mapping and hands it to GetTextPositionOverride, which
 * returns null unless a subclass supplies a position. Split shortens this mapping at a run offset
 * and asks the subclass for the tail piece, which is added to the new run. JoinWith does the
 * reverse for an adjacent mapping in the same run once the subclass agrees.
 */
using RENVETIX.ElsaTia.Common.Text;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.Mappings.RichEditMappings
{
    using System;
    using RENVETIX.ElsaTia.Common.Text;
    using RENVETIX.ElsaTia.Common.Text.Analytics;

    internal abstract class Mapping : MappingBase
    {
        #region [DECL]   ---------------------------------------------
        private int _RichEditLength;
        #endregion
        #region [PROP]   ---------------------------------------------

        protected abstract Mapping Split(RichEditRun newRun, int richEditRunSplitOffset, int newRichEditLength,
            int remainingRichEditLength);

        protected abstract bool JoinWithOverride(Mapping followingMapping);

        public override int RichEditLength => _RichEditLength;

        #endregion
        #region [CTOR]   ---------------------------------------------

        protected Mapping(RichEditRun run, int richEditRunStartOffset, int richEditLength) : base(run,
            richEditRunStartOffset)
        {
            _RichEditLength = richEditLength;
        }

        #endregion
        #region [IMPL]   ---------------------------------------------

        /// <summary>
        /// Gets the TextPosition which corresponds to the specified location in the RichEdit document
        /// </summary>
        /// <param name="richEditDocumentPosition">The absolute position in the RichEdit document</param>

        public TextPosition? GetTextPosition(Located located, int richEditDocumentPosition)
        {
            var startOffsetInRichEditRun = richEditDocumentPosition - RichEditRun.Start;

            // For Located.After the upper bound is widened by one, so the position just past the
            // mapping's last character is still accepted.
            var afterOffset = located == Located.After ? 1 : 0;
            if (!(startOffsetInRichEditRun).IsBetween(RichEditRunStartOffset, RichEditRunEndOffset + afterOffset))
                return null;

            return GetTextPositionOverride(located, startOffsetInRichEditRun);
        }

        protected virtual TextPosition? GetTextPositionOverride(Located located, int offsetInRichEditRun)
        {
            return null;
        }

        public Mapping Split(RichEditRun newRun, int richEditRunSplitOffset)
        {
            if (richEditRunSplitOffset > RichEditRunEndOffset)
                throw new ArgumentOutOfRangeException(nameof(richEditRunSplitOffset));

            // Splitting exactly at the start would leave nothing for this mapping, so nothing
            // changes and no tail is made.
            if (richEditRunSplitOffset == RichEditRunStartOffset) return null;

            // Example: a mapping covering run offsets 2..7 (length 6) split at 5 keeps 3
            // characters and leaves 3 for the tail; a split before the start gives a negative
            // length and throws below.
            var thisLength = richEditRunSplitOffset - RichEditRunStartOffset;
            var otherLength = RichEditLength - thisLength;

            if ((thisLength < 1) || (otherLength < 1)) 
                throw new InvalidOperationException();

            _RichEditLength = thisLength;

            // With no new run, the call only truncates this mapping.
            if (newRun == null) return null;

            var otherMapping = Split(newRun, richEditRunSplitOffset, thisLength, otherLength);
            newRun.Mappings.Add(otherMapping);
            return otherMapping;
        }

        public override bool JoinWith(MappingBase followingMapping)
        {
            if (followingMapping == null) return false;
            // The following mapping must begin exactly where this one ends; for example, start 2
            // with length 3 requires the next start to be 5.
            if (followingMapping.RichEditRunStartOffset != RichEditRunStartOffset + RichEditLength) return false;
            if (followingMapping.RichEditRun != RichEditRun) return false;
            if (!(followingMapping is Mapping otherMapping)) return false;
            if (!JoinWithOverride(otherMapping)) return false;

            _RichEditLength += followingMapping.RichEditLength;
            return true;
        }

        #endregion
    }
}
