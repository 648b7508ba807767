/*
 * Maps a packed twelve-byte binary header: four signature bytes, two 16-bit fields, one 32-bit
 * field.
 */
using System.Runtime.InteropServices;

namespace RENVETIX.ElsaTia.Model.PDF
{
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct LookupTableHeader
	{
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
		public byte[] Signature;

		public ushort HeaderSize;
		public ushort FormatVersion;
		public uint UnitMultiplyer;
	}
}
