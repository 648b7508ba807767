/*
 * Holds the 12-byte table header fields in their stored order.
 */
namespace RENVETIX.ElsaTia.Common.Pdf.LookupTable;

public struct LookupTableHeader
{
    public byte[] Signature;

    public ushort HeaderSize;

    public ushort FormatVersion;

    public uint UnitMultiplier;
}
