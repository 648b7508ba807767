using System;
using System.Collections.Generic;
using System.Linq;

namespace RENVETIX.RtfModel
{
    /// <summary>
    /// A <see cref="RtfTableSegment"/> either is a complete <see cref="RtfTable"/>
    /// or an incomplete subpart of another table.
    /// </summary>
    /// <remarks>
    /// <para>Due to <see cref="RtfParagraph"/>'s recursive structure (which may contain
    /// inner <see cref="RtfParagraph"/>s inside embedded objects...), a table may be
    /// contained in another table, but also a table may be contained in several nested
    /// paragraphs - thus splitting a table like a paragraph is rather complicated.</para>
    /// </remarks>
    public abstract class RtfTableSegment: RtfSegment
    {
        /// <summary>
        /// Child segments in document order. The first one supplies OriginalStartIndex.
        /// </summary>
        protected List<RtfSegment> Segments = new List<RtfSegment>();
        public RtfBorders Borders = null;

        public abstract RtfTable Table { get; set; }

        public override int OriginalStartIndex
        {
            get
            {
                // With no segments, the start comes from the base paragraph instead.
                return (Segments.Any()) ? Segments.First().OriginalStartIndex : BaseParagraph.OriginalStartIndex;
            }
        }

        public void AddSegment(RtfSegment segment)
        {
            Segments.Add(segment);
        }

        public int AmountOfSegments
        {
            get
            {
                return Segments.Count;
            }
        }

        public RtfSegment SegmentAt(int index)
        {
            return Segments[index];
        }

        /// <summary>
        /// Stops at the first segment for which the action returns false. Returns true when there
        /// are no segments.
        /// </summary>
        public bool WithAllSegmentsDoWhile(Func<RtfSegment, bool> action)
        {
            return Segments.All(action);
        }

        public override bool WithAllTextFragmentsDoWhile(Func<RtfTextFragment, bool> action)
        {
            // A false result from any fragment stops the walk over all remaining segments.
            return WithAllSegmentsDoWhile(segment => segment.WithAllTextFragmentsDoWhile(action));
        }

        public override RtfParagraph BaseParagraph
        {
            get
            {
                return this.FirstTextFragment().BaseParagraph;
            }
        }
    }
}
