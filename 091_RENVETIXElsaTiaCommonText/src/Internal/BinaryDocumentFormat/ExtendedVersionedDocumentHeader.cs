/*
 * Holds the offset and count of stored document versions, plus the end-of-file offset.
 */
namespace RENVETIX.ElsaTia.Common.Text.Internal.BinaryDocumentFormat;

internal class ExtendedVersionedDocumentHeader
{
    public long DocumentVersionsOffset;
    public int DocumentVersionCount;
    public long EndOfFileOffset;
}
