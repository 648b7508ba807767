/*
 * Adds a validity check for ranges and a variable-length integer encoding that BinaryWriter writes
 * and BinaryReader reads back.
 */
using System;
using System.IO;
using RENVETIX.ElsaTia.Common;
using Range = RENVETIX.ElsaTia.Common.Range;

namespace RENVETIX.ElsaTia.BusinessFramework.Text
{
	/// <summary>
	/// LookupTable specific extensions
	/// </summary>
	internal static class TextLookupTableExtensions
	{

		#region Range Extensions

		/// <summary>
		/// Only the start is checked: a range counts as valid when its start is not negative.
		/// </summary>
		public static bool IsValid(this Range self)
		{
			return self.Start >= 0;
		}
		#endregion

		#region Compressed uint read write extensions
		private const uint BITS_MASK = 0x7F;
		/// <summary>
		/// The top mask keeps just the highest four bits, because 0x7F shifted by 28 overflows 32
		/// bits.
		/// </summary>
		private static readonly uint[] BITS_MASKS = { 0x7F, 0x7F << 7, 0x7F << 14, 0x7F << 21, 0x7Fu << 28 };
		private const byte MORE_BITS_FLAG = 0x80;

		/// <summary>
		/// A negative int is written as its unsigned bit pattern, which takes five bytes.
		/// ReadCompressedInt32 casts it back.
		/// </summary>
		internal static void WriteCompressed(this BinaryWriter self, int value)
		{
			self.WriteCompressed((uint)value);
		}

		/// <summary>
		/// Writes 7-bit groups with the most significant group first and sets the high flag on
		/// every byte except the last. For example, 300 gives the groups 2 and 44, which are
		/// written as 0x82, 0x2C.
		/// </summary>
		internal static void WriteCompressed(this BinaryWriter self, uint value)
		{
			// early save: if the value fits into fewer bits than 7: do it!
			if ((value & BITS_MASK) == value) // < 128
			{
				self.Write((byte)value);
				return;
			}

			Boolean isLeading = true;
			for (var shift = 4; shift >= 0; --shift)
			{
				var temp = value & BITS_MASKS[shift];

				// DO NOT write leading zero bytes, unless valid zero!
				if (temp != 0 || !isLeading)
				{
					temp >>= (shift * 7);

					// Last byte? Do not add "add further bytes" marker
					if (shift != 0)
						temp |= MORE_BITS_FLAG;

					self.Write((byte)temp);
					isLeading = false;
				}
			}
		}

		internal static int ReadCompressedInt32(this BinaryReader self)
		{
			return (int)self.ReadCompressedUInt32();
		}

		/// <summary>
		/// Reads groups until it finds a byte without the flag and shifts the earlier ones up.
		/// Reading 0x82 then 0x2C gives 2 &lt;&lt; 7 | 44 = 300.
		/// </summary>
		internal static uint ReadCompressedUInt32(this BinaryReader self)
		{
			var nextValue = self.ReadByte();
			if ((nextValue & MORE_BITS_FLAG) == 0)
				return (uint)nextValue;

			var value = nextValue & BITS_MASK;
			do
			{
				nextValue = self.ReadByte();
				value = (value << 7) | (nextValue & BITS_MASK);
			}
			while ((nextValue & MORE_BITS_FLAG) != 0);

			return value;
		}
		#endregion
	}
}
