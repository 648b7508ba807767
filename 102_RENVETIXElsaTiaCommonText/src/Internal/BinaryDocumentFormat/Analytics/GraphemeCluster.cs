/*
 * Value type describing one grapheme cluster: its position counted in clusters (NaturalIndex),
 * plus its start and length in UTF-16 code units. Equality and hashing use all three fields, and
 * the == and != operators route through Equals.
 */
namespace RENVETIX.ElsaTia.Common.Text.Internal.BinaryDocumentFormat.Analytics
{
/// <summary>
/// What you would expect
/// </summary>
struct GraphemeCluster : System.IEquatable<GraphemeCluster>
{
    public readonly int CodeUnitIndex;
    public readonly int CodeUnitLength;
    public readonly int NaturalIndex;
        /// <summary>
        /// The argument order is natural index first, then code unit index, then length.
        /// </summary>
        public GraphemeCluster(int naturalIndex, int codeUnitIndex, int length)
    {
        NaturalIndex = naturalIndex;
        CodeUnitIndex = codeUnitIndex;
        CodeUnitLength = length;
    }
        public override string ToString() =>
        $"{NaturalIndex} @ {CodeUnitIndex} [{CodeUnitLength}]";
    /// <summary>
    /// XOR of the three field hashes, so equal clusters hash alike, while distinct ones may
    /// collide.
    /// </summary>
    public override int GetHashCode() =>
        CodeUnitIndex.GetHashCode() ^ CodeUnitLength.GetHashCode() ^ NaturalIndex.GetHashCode();
    public bool Equals(GraphemeCluster other) =>
        CodeUnitIndex == other.CodeUnitIndex && CodeUnitLength == other.CodeUnitLength && NaturalIndex == other.NaturalIndex;

    public override bool Equals(object obj)
    {
        if (!(obj is GraphemeCluster))
            return false;
        return Equals((GraphemeCluster)obj);
    }
    public static bool operator ==(GraphemeCluster left, GraphemeCluster right) => left.Equals(right);
    public static bool operator !=(GraphemeCluster left, GraphemeCluster right) => !left.Equals(right);
}
}
