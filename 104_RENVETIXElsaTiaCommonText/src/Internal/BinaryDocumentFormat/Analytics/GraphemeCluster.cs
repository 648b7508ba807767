/*
 * Holds one grapheme cluster's position as its ordinal (NaturalIndex) plus its start and length in
 * code units, with value equality over all three fields.
 */
using System;

namespace RENVETIX.ElsaTia.Common.Text.Internal.BinaryDocumentFormat.Analytics {

    internal struct GraphemeCluster : IEquatable<GraphemeCluster> {
        public readonly int CodeUnitIndex;
        public readonly int CodeUnitLength;
        public readonly int NaturalIndex;

        public GraphemeCluster(int naturalIndex, int codeUnitIndex, int length) {
            NaturalIndex = naturalIndex;
            CodeUnitIndex = codeUnitIndex;
            CodeUnitLength = length;
        }

        public override string ToString() {
            // For example, NaturalIndex 3, CodeUnitIndex 5 and CodeUnitLength 2 format as "3 @ 5
            // [2]".
            return string.Format("{0} @ {1} [{2}]".NlsNeutral(), NaturalIndex, CodeUnitIndex, CodeUnitLength);
        }

        public override int GetHashCode() {
            // This XORs the same three fields that Equals compares, so equal values always hash
            // alike.
            return CodeUnitIndex.GetHashCode() ^ CodeUnitLength.GetHashCode() ^ NaturalIndex.GetHashCode();
        }

        public bool Equals(GraphemeCluster other) {
            return CodeUnitIndex == other.CodeUnitIndex && CodeUnitLength == other.CodeUnitLength &&
                NaturalIndex == other.NaturalIndex;
        }

        public override bool Equals(object obj) {
            // Null or any other type returns false here, before the unboxing cast that would
            // otherwise throw.
            if (!(obj is GraphemeCluster))
                return false;
            return Equals((GraphemeCluster) obj);
        }

        public static bool operator ==(GraphemeCluster left, GraphemeCluster right) {
            return left.Equals(right);
        }

        public static bool operator !=(GraphemeCluster left, GraphemeCluster right) {
            return !left.Equals(right);
        }
    }

}
