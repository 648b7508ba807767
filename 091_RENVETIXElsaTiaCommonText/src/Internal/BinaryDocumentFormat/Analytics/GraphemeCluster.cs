/*
 * Value type placing one grapheme cluster both by natural index and by UTF-16 code-unit index and
 * length. Equality and hashing use all three fields.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace RENVETIX.ElsaTia.Common.Text.Internal.BinaryDocumentFormat.Analytics
{
	/// <summary>
	/// Represents a single grapheme cluster.
	/// </summary>
	internal struct GraphemeCluster : IEquatable<GraphemeCluster>
	{
		public readonly int CodeUnitIndex;
		public readonly int CodeUnitLength;
		public readonly int NaturalIndex;

		/// <summary>
		/// The parameter order (natural, code unit, length) differs from the field order, so
		/// callers must pass the natural index first.
		/// </summary>
		public GraphemeCluster(int naturalIndex, int codeUnitIndex, int length) : this()
		{
			NaturalIndex = naturalIndex;
			CodeUnitIndex = codeUnitIndex;
			CodeUnitLength = length;
		}

		public override string ToString() => string.Format(StringExtensions.NlsNeutral("{0} @ {1} [{2}]"), NaturalIndex, CodeUnitIndex, CodeUnitLength);
		/// <summary>
		/// XOR is symmetric, so values merely swapped between fields hash alike; Equals still
		/// compares each field separately.
		/// </summary>
		public override int GetHashCode() => CodeUnitIndex.GetHashCode() ^ CodeUnitLength.GetHashCode() ^ NaturalIndex.GetHashCode();

		public bool Equals(GraphemeCluster other) =>
			CodeUnitIndex == other.CodeUnitIndex
			&& CodeUnitLength == other.CodeUnitLength
			&& NaturalIndex == other.NaturalIndex;

		public override bool Equals(object obj)
		{
			// null and boxed values of other types give false.
			return obj is GraphemeCluster && Equals((GraphemeCluster) obj);
		}

		[SuppressMessage("ReSharper", "ImpureMethodCallOnReadonlyValueField")]
		public static bool operator ==(GraphemeCluster left, GraphemeCluster right)
		{
			return left.Equals(right);
		}

		[SuppressMessage("ReSharper", "ImpureMethodCallOnReadonlyValueField")]
		public static bool operator !=(GraphemeCluster left, GraphemeCluster right)
		{
			return !left.Equals(right);
		}
	}
}
