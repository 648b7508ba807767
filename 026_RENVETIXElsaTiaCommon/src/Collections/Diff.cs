using System;
using System.Collections;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.Common.Collections
{
    /// <summary>
    /// Computes an index-based diff between two lists by splitting at midpoints of shortest edit
    /// scripts, then pairing the unchanged positions.
    /// </summary>
    public static class Diff
    {
        /// <summary>
        ///     Gets a list of differences between two lists of data. Uses indexes rather than actual items so you can store the differences in your database.
        /// </summary>
        /// <typeparam name="TItem">
        ///     The type of object that is being processed
        /// </typeparam>
        /// <param name="dataA">
        ///     List A to compare to List B. B is being compared to A
        /// </param>
        /// <param name="dataB">
        ///     List B to compare to List A. This list is being compared to list A
        /// </param>
        /// <param name="comparer">
        ///     Function to do the comparision
        /// </param>
        /// <returns>
        ///     An enumeration of tuples with index positions where a non-matching element is contained
        /// </returns>
        /// <exception cref="ArgumentNullException">
        ///     Thrown if either argument is `null`
        /// </exception>
        public static IEnumerable<(int, int)> GetDifferences<TItem>(IReadOnlyList<TItem> dataA, IReadOnlyList<TItem> dataB, Func<TItem, TItem, bool> comparer = null)
        {
            // The whole diff runs inside the DiffData constructor, so the returned sequence only
            // walks precomputed bit flags.
            var differences = new DiffData<TItem>(dataA, dataB, comparer);
            return differences.GetDifferences();
        }

        /// <summary>
        ///     Gets a list of differences between two lists of data. Uses indexes rather than actual items so you can store the differences in your database.
        /// </summary>
        /// <typeparam name="TItem">
        ///     The type of object that is being processed
        /// </typeparam>
        /// <param name="dataA">
        ///     List A to compare to List B. B is being compared to A
        /// </param>
        /// <param name="dataB">
        ///     List B to compare to List A. This list is being compared to list A
        /// </param>
        /// <param name="comparer">
        ///     Function to do the comparision
        /// </param>
        /// <returns>
        ///     An enumeration of tuples with index positions where a non-matching element is contained
        /// </returns>
        /// <exception cref="ArgumentNullException">
        ///     Thrown if either argument is `null`
        /// </exception>
        public static IEnumerable<(int, int)> GetDifferences<TItem>(IReadOnlyList<TItem> dataA, IReadOnlyList<TItem> dataB, IEqualityComparer<TItem> comparer)
        {
            // A null comparer falls back to the default equality of TItem, as the other overload
            // does.
            var differences = new DiffData<TItem>(dataA, dataB, (comparer ?? EqualityComparer<TItem>.Default).Equals);
            return differences.GetDifferences();
        }

        /// <summary>
        /// Holds one bit per element of each list; a set bit marks an element that is not part of
        /// the common subsequence.
        /// </summary>
        private class DiffData<TItem>
        {
            private readonly BitArray ModifiedA;

            private readonly BitArray ModifiedB;

            public readonly IReadOnlyList<TItem> DataA;

            public readonly IReadOnlyList<TItem> DataB;

            public readonly Func<TItem, TItem, bool> CompareEqual;

            private readonly int[] DownVector;

            private readonly int[] UpVector;

            public DiffData(IReadOnlyList<TItem> dataA, IReadOnlyList<TItem> dataB, Func<TItem, TItem, bool> comparer)
            {
                Contract.RequiresNotNull(dataA, nameof(dataA));
                Contract.RequiresNotNull(dataB, nameof(dataB));

                DataA = dataA;
                DataB = dataB;

                ModifiedA = new BitArray(DataA.Count);
                ModifiedB = new BitArray(DataB.Count);

                CompareEqual = comparer ?? EqualityComparer<TItem>.Default.Equals;

                // Diagonals k = x - y run from -(countB) to countA, so an offset of countA +
                // countB + 1 keeps every index positive. For counts 3 and 2, max is 6 and each
                // vector has 14 slots.
                var max = DataA.Count + DataB.Count + 1;
                DownVector = new int[2 * max + 2];
                UpVector = new int[2 * max + 2];

                // Marks every inserted or deleted element; afterwards only ModifiedA and ModifiedB
                // are needed.
                Lcs(0, DataA.Count, 0, DataB.Count);

                // The search vectors are used only during construction, so they are replaced with
                // empty arrays to release memory held by this object.
                DownVector = Array.Empty<int>();
                UpVector = Array.Empty<int>();
            }

            /// <summary>
            /// Yields (a, b) for matching pairs, (a, -1) for elements only in A and (-1, b) for
            /// elements only in B, in order. Two empty lists yield nothing.
            /// </summary>
            public IEnumerable<(int, int)> GetDifferences()
            {
                var indexA = 0;
                var indexB = 0;
                var countA = ModifiedA.Count;
                var countB = ModifiedB.Count;

                while (indexA < countA || indexB < countB)
                {
                    // Both positions unmodified means the elements were matched by Lcs, so they
                    // are emitted as a pair.
                    if (indexA < countA && !ModifiedA[indexA] && indexB < countB && !ModifiedB[indexB])
                    {
                        yield return (indexA, indexB);
                        ++indexA;
                        ++indexB;
                        continue;
                    }

                    // Once B is exhausted, every remaining A element is reported as removed,
                    // whether flagged or not.
                    while (indexA < countA && (indexB >= countB || ModifiedA[indexA]))
                    {
                        yield return (indexA, -1);
                        ++indexA;
                    }

                    while (indexB < countB && (indexA >= countA || ModifiedB[indexB]))
                    {
                        yield return (-1, indexB);
                        ++indexB;
                    }
                }
            }

            /// <summary>
            /// Works on the half-open ranges [lowerA, upperA) and [lowerB, upperB) and only sets
            /// flags inside them.
            /// </summary>
            private void Lcs(int lowerA, int upperA, int lowerB, int upperB)
            {
                // Trimming the common prefix and suffix first keeps the recursion small for lists
                // that differ in a few places.
                while (lowerA < upperA && lowerB < upperB && CompareEqual(DataA[lowerA], DataB[lowerB]))
                {
                    ++lowerA;
                    ++lowerB;
                }

                while (lowerA < upperA && lowerB < upperB && CompareEqual(DataA[upperA - 1], DataB[upperB - 1]))
                {
                    --upperA;
                    --upperB;
                }

                // With A empty, every remaining B element is an insertion, and the reverse in the
                // next branch.
                if (lowerA == upperA)
                {
                    while (lowerB < upperB)
                    {
                        ModifiedB[lowerB++] = true;
                    }
                }
                else if (lowerB == upperB)
                {
                    while (lowerA < upperA)
                    {
                        ModifiedA[lowerA++] = true;
                    }
                }
                else
                {
                    // Splits at the middle snake so both halves are solved independently; the
                    // split point lies on an optimal path.
                    var (middleA, middleB) = Sms(lowerA, upperA, lowerB, upperB);
                    Lcs(lowerA, middleA, lowerB, middleB);
                    Lcs(middleA, upperA, middleB, upperB);
                }
            }

            /// <summary>
            /// Searches forward from the lower corner and backward from the upper corner along
            /// diagonals until the two paths overlap, returning the overlap point.
            /// </summary>
            private (int, int) Sms(int lowerA, int upperA, int lowerB, int upperB)
            {
                var max = DataA.Count + DataB.Count + 1;
                var dMin = lowerA - lowerB;
                var dMax = upperA - upperB;
                var downOffset = max - dMin;
                var upOffset = max - dMax;
                DownVector[downOffset + dMin + 1] = lowerA;
                UpVector[upOffset + dMax - 1] = upperA;

                // The two searches must meet within half the combined length plus one steps, so
                // the loop bound covers every case.
                for (var d = 0; d <= (upperA - lowerA + upperB - lowerB) / 2 + 1; d++)
                {
                    for (var k = dMin - d; k <= dMin + d; k += 2)
                    {
                        int x;

                        // On the lowest diagonal only a move from the diagonal above is possible;
                        // otherwise the furthest-reaching neighbour is taken.
                        if (k == dMin - d)
                        {
                            x = DownVector[downOffset + k + 1]; //down
                        }
                        else
                        {
                            x = DownVector[downOffset + k - 1] + 1; //right
                            if (k < dMin + d && DownVector[downOffset + k + 1] >= x)
                            {
                                x = DownVector[downOffset + k + 1]; //down
                            }
                        }

                        var y = x - k;

                        // Follows the run of equal elements along the diagonal.
                        while (x < upperA && y < upperB && CompareEqual(DataA[x], DataB[y]))
                        {
                            x++;
                            y++;
                        }

                        DownVector[downOffset + k] = x;

                        // For an odd length difference the paths can only meet during the forward
                        // pass, and only on diagonals the backward search has already reached.
                        if ((upperA - lowerA - (upperB - lowerB) & 1) != 0 && k > dMax - d && k < dMax + d)
                        {
                            if (UpVector[upOffset + k] <= DownVector[downOffset + k])
                            {
                                x = DownVector[downOffset + k];
                                y = DownVector[downOffset + k] - k;
                                return (x, y);
                            }
                        }
                    }

                    for (var k = dMax - d; k <= dMax + d; k += 2)
                    {
                        int x;

                        if (k == dMax + d)
                        {
                            x = UpVector[upOffset + k - 1];
                        }
                        else
                        {
                            x = UpVector[upOffset + k + 1] - 1;
                            if (k > dMax - d && UpVector[upOffset + k - 1] < x)
                            {
                                x = UpVector[upOffset + k - 1];
                            }
                        }

                        var y = x - k;

                        while (x > lowerA && y > lowerB && CompareEqual(DataA[x - 1], DataB[y - 1]))
                        {
                            x--;
                            y--;
                        }

                        UpVector[upOffset + k] = x;

                        // For an even length difference the meeting check happens during the
                        // backward pass.
                        if ((upperA - lowerA - (upperB - lowerB) & 1) == 0 && dMin - d <= k && k <= dMin + d)
                        {
                            if (UpVector[upOffset + k] <= DownVector[downOffset + k])
                            {
                                x = DownVector[downOffset + k];
                                y = DownVector[downOffset + k] - k;
                                return (x, y);
                            }
                        }
                    }
                }

                // Unreachable while the bounds above hold; reaching it means the vectors were
                // indexed wrongly.
                throw new Exception("the algorithm should never come here.");
            }
        }
    }
}
