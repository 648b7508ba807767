/*
 * Holds a finished set of text-layout lookups: run id to code-unit range, code-unit index to
 * text-range boundary, skipped text positions, code-unit positions of paragraph numbers, and the
 * total code-unit count. Only the internal constructor fills it, and as a readonly struct its
 * properties cannot be reassigned afterwards.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text
{
    public readonly struct CodeUnitAndTextRanges
    {
        public IReadOnlyDictionary<int, Range> RunIdsToCodeUnitRanges { get; }

        public IReadOnlyDictionary<int, TextRangeBoundary> CodeUnitIndexesToTextRangeBoundaries { get; }

        public IList<SkippedTextPosition> SkippedTextPositions { get; }
        
        public IList<int> CodeUnitIndexesForParagraphNumbers { get; }

        public int CodeUnitCount { get; }
        
        internal CodeUnitAndTextRanges(IDictionary<int, Range> runIdsToCodeUnitRanges,
                                       IDictionary<int, TextRangeBoundary> codeUnitIndexesToTextRangeBoundaries,
                                       IList<SkippedTextPosition> skippedTextPositions,
                                       IList<int> codeUnitIndexesForParagraphNumbers,
                                       int codeUnitCount)
        {
            // ReadOnlyDictionary wraps the dictionaries it is given without copying them, so later
            // changes the caller makes to them still show through here. The two lists, by
            // contrast, are copied at construction and are unaffected by later caller changes, but
            // they are exposed as mutable IList instances.
            RunIdsToCodeUnitRanges = new ReadOnlyDictionary<int, Range>(runIdsToCodeUnitRanges);
            CodeUnitIndexesToTextRangeBoundaries = new ReadOnlyDictionary<int, TextRangeBoundary>(codeUnitIndexesToTextRangeBoundaries);
            SkippedTextPositions = new List<SkippedTextPosition>(skippedTextPositions);
            CodeUnitIndexesForParagraphNumbers = new List<int>(codeUnitIndexesForParagraphNumbers);
            CodeUnitCount = codeUnitCount;
        }
    }
}
