using System;
using System.Linq;

namespace RENVETIX.ElsaTia.BusinessFramework.Analysis.NotUsed;

#region Using Directives

using System.Diagnostics.CodeAnalysis;
using static RENVETIX.ElsaTia.Common.StringExtensions;
using Ensure = RENVETIX.ElsaTia.Common.Contract;

#endregion

/// <summary>
/// Boundary agreement coefficient: one minus the ratio of observed to chance-expected squared
/// boundary disagreement. Each observer's row of segments must be sorted by End, ascending.
/// </summary>
public class DAlpha
{
    /// <summary>
    /// The number of observers for this data object.
    /// </summary>
    // ReSharper disable once InconsistentNaming
    public readonly int M;

    /// <summary>
    /// Sum of the lengths of all segments in the data object.
    /// </summary>
    // ReSharper disable once InconsistentNaming
    public readonly int L;

    // Disagreement between items
    private readonly double DDo;

    // Disagreement expected by chance
    private readonly double DDe;

    /// <summary>
    /// Calculate disagreement in segmentation between observers.
    /// </summary>
    /// <param name="data"></param>
    // ReSharper disable once InconsistentNaming
    [SuppressMessage("ReSharper", "SuggestVarOrType_Elsewhere")]
    public static DAlpha FromData(ISegmentedSingleValueData data)
    {
        // Both checks run before Observers.Count is read below.
        Ensure.RequiresNotNull(data, nameof(data));
        Ensure.RequiresNotNull(data.Observers, nameof(data.Observers));

        // Agreement needs pairs, so a single observer has no disagreement to measure.
        if (data.Observers.Count < 2)
        {
            throw new ArgumentException(NlsNeutral("Must have at least two observers in the data set"));
        }

        return new(segments: GetSegments(data));
    }

    //// RES: https://www.researchgate.net/publication/200124693_A_coefficient_for_agreement_on_boundary_detection_averaging_over_multiple_observers

    // ReSharper disable once InconsistentNaming
    internal DAlpha(Segment[][] segments)
    {
        M = segments.Length;
        // segs[^1] throws when an observer has no segments, so every row must be non-empty. L is
        // the furthest end across all observers, not a per-observer sum.
        L = segments.Max(segs => segs[^1].End);

        // Sum disagreement between all items and observers
        int observedDisagreements = 0;
        // Each observer contributes one less than its segment count, because the final End closes
        // the material and is not a boundary.
        int maximumObservedDisagreements = 0;
        double maximumExpectedDisagreements = 0;

        for (int j = 0; j < M; j++)
        {
            Segment[] jSegments = segments[j];

            // The maximum possible disagreement occurs when the number of segments per observer is maximized.
            // We don't want to double count the start and end of the codeables, so we subtract one from the end.
            // We must then repeat this process for each item. And we must count for M different observers
            maximumObservedDisagreements += jSegments.Length - 1;

            // calculate observed disagreement
            // this is the disagreement between items and observers
            for (int segIndex = 0; segIndex < jSegments.Length - 1; segIndex++)
            {
                // The last segment is skipped by the loop bound, so only inner boundaries of
                // observer j are compared.
                int gi1 = jSegments[segIndex].End;

                for (var k = 0; k < M; k++)
                {
                    if (k != j) 
                    {
                        Segment[] kSegments = segments[k];

                        // pos carries the previous End of observer k, so each segment of k spans
                        // pos..End with no gaps.
                        int pos = 0;

                        for (var j1 = 0; j1 < kSegments.Length; j1++)
                        {
                            int gj1 = kSegments[j1].End;

                            int delta2 = SegmentDelta2(igEnd: gi1, jhStart: pos, jhEnd: gj1);
                            observedDisagreements += delta2;

                            // Each observer k starts again from position zero.
                            pos = gj1;
                        }
                    }
                }
            }
        }

        // Every inner boundary of j is compared against M - 1 other observers. Example: M = 3 with
        // 4 and 2 segments gives (3 + 1) * 2 = 8.
        maximumObservedDisagreements = (M - 1) * maximumObservedDisagreements;

        // calculate expected disagreement
        // this is the disagreement between items and observers by chance
        for (int j = 0; j < M; j++)
        {
            Segment[] jSegments = segments[j];

            for (int hj = 0; hj < jSegments.Length; hj++)
            {
                int len = jSegments[hj].Length;

                double tmp;
                // This is the closed form of the sum of squared distances to the nearer end over a
                // segment. Example: len 5 gives a = 2, (16 + 12 + 2) / 3 = 10. len 4 gives a = 1,
                // 4 + 2 = 6.
                if (len % 2 == 1)
                {
                    int a = (len - 1) / 2;
                    tmp = ( 2.0 * a * a * a + 3.0 * a * a + a) / 3.0;
                }
                else
                {
                    int a = (len - 2) / 2;
                    tmp = len / 2.0 * (len / 2.0)
                          + (2.0 * a * a * a + 3.0 * a * a + a) / 3.0;
                }

                maximumExpectedDisagreements += tmp;
            }
        }

        // disagreement between items and observers
        DDo = maximumObservedDisagreements == 0 
            ? double.NaN 
            : (double)observedDisagreements / maximumObservedDisagreements;

        // disagreement between items and observers by chance
        DDe = L < 2 
            ? double.NaN 
            : maximumExpectedDisagreements / (M * (L - 1));
    }

    /// <summary>
    /// Squared distance from boundary igEnd to the nearer edge of the segment (jhStart, jhEnd].
    /// Zero when the boundary falls outside that segment or lands exactly on its end.
    /// </summary>
    private static int SegmentDelta2(int igEnd, int jhStart, int jhEnd)
    {
        // Shortcircuit in most cases
        if (igEnd == jhEnd)
        {
            return 0;
        }

        // Only one segment of k can satisfy this test, so each boundary adds at most one nonzero
        // term.
        if (jhStart < igEnd && igEnd <= jhEnd)
        {
            int dPos = igEnd - jhStart;
            int dNeg = jhEnd - igEnd;

            return Math.Min(dPos * dPos, dNeg * dNeg);
        }

        return 0;
    }

    /// <summary>
    /// Calculate the segments for each observer of the data set.
    /// </summary>
    /// <param name="data"></param>
    private static Segment[][] GetSegments(ISegmentedSingleValueData data)
    {
        var ret = new Segment[data.Observers.Count][];

        for (int column = 0; column < data.Observers.Count; column++)
        {
            IObserver observer = data.Observers[column];
            
            // Here is where they convert the data into a segment.
            // From observer data they take the end of the segment,
            // calculated via the enumeration of codeable items.
            Segment[] row = (data.GetSegments(observer) ?? [])
                .Select(d => new Segment(d.End))
                .ToArray();

            ret[column] = row;
            // Empty rows are kept as they are, and the constructor later fails on them through
            // segs[^1].
            if (row.Length == 0)
            {
                continue;
            }

            // This sorts by index order in increasing size.
            Array.Sort(row, comparison: (a, b) => a.End.CompareTo(b.End));
            
            // Here's where they convert observer data back into "length".
            // This means it begins at zero and increases, until the length
            // of the current segment is determined, then it's subtracted from
            // that element of the array, until the next length is determined
            row[0].Length = row[0].End;
            for (int j = 1; j < row.Length; j++)
            {
                row[j].Length = row[j].End - row[j - 1].End;
            }
        }

        return ret;
    }

    /// <summary>
    /// Calculates the &Alpha;<sub>d</sub> measure of agreement
    /// </summary>
    /// <returns>This method may return <see cref="double.NaN"/>.</returns>
    public double CalculateDAlpha()
    {
        // An undefined or zero expected disagreement makes the ratio meaningless, so NaN is
        // returned instead of infinity or NaN arithmetic.
        if (double.IsNaN(DDo) || double.IsNaN(DDe) || DDe == 0)
            return double.NaN;

        return 1.0 - DDo / DDe;
    }

    /// <summary>
    /// Length is mutable and assigned after construction, and Start is derived from it. Equality
    /// and hash include Length, so mutating a Segment changes its identity.
    /// </summary>
    internal struct Segment : IEquatable<Segment>
    {
        private readonly int End_;

        public int Length;

        public readonly int End => End_;

        public readonly int Start => End - Length;

        public Segment(int end)
        {
            End_ = end;
        }

        public readonly override int GetHashCode() => End.GetHashCode() ^ Length.GetHashCode();

        public readonly bool Equals(Segment other) => End == other.End && Length == other.Length;

        public override readonly bool Equals(object obj) => obj is Segment segment && Equals(segment);

        public static bool operator ==(Segment left, Segment right) => left.Equals(right);

        public static bool operator !=(Segment left, Segment right) => !left.Equals(right);

        /// <summary>
        /// The range is printed inclusive, hence End - 1.
        /// </summary>
        public readonly override string ToString() => string.Format(NlsNeutral("{0}..{1} [{2}]"), Start, End - 1, Length);

        public static int OverlapLength(Segment a, Segment b)
        {
            int start = Math.Max(a.Start, b.Start);
            int end = Math.Min(a.End, b.End);

            // Disjoint segments give a negative span, which is clamped to 0.
            return (end - start).AtLeast(0);
        }
    }
}
