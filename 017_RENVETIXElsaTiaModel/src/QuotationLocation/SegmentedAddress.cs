namespace RENVETIX.ElsaTia.Model.QuotationLocation
{
	/// <summary>
	/// Segmented address used by blocks and locations.
	/// </summary>
	/// <remarks>The type simplifies dealing with indexing a potentially finite number of segments>
	/// with a bigger index, i.e. instead of instantiating an array of long integers (64 bit), it is easier to
	/// store a long 64-bit integer into two ints: the segment and the index into that segment</remarks>
	public struct SegmentedAddress
	{
		/// <summary>
		/// The upper 32 bits hold the segment and the lower 32 bits hold the index. For example,
		/// segment 2 with index 5 becomes 0x0000_0002_0000_0005.
		/// </summary>
		private const short SegmentShift = 32;

		public const long MaximumIndex = 0xFFFF_FFFF;
		public int Segment { get; private set; }
		public int Index { get; private set; }

		public SegmentedAddress(int segment, int index) : this()
		{
			Segment = segment;
			Index = index;
		}

		public SegmentedAddress(long address) : this()
		{
			Segment = (int)(address >> SegmentShift);
			// Masking keeps the low 32 bits, and the cast to int turns indexes above int.MaxValue
			// into negative values. The round trip through the long cast keeps the bit pattern.
			Index = (int)(address & MaximumIndex);
		}

		/// <summary>Cast to long</summary>
		public static explicit operator long(SegmentedAddress address) => ((long)address.Segment & MaximumSegment) << SegmentShift | (long)address.Index & MaximumIndex;

		/// <summary>
		/// The cast to long masks the segment to 28 bits, so higher segment bits are dropped. The
		/// long constructor does not apply this mask when reading the segment back.
		/// </summary>
		public const long MaximumSegment = 0x0FFF_FFFF;
	}
}
