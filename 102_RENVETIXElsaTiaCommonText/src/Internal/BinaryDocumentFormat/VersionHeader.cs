/*
 * Identifies a binary document format version by a GUID; the private constructor permits only the
 * Unknown instance, built from an empty GUID, and Version1, built from Version1Id.
 */
using System;

namespace RENVETIX.ElsaTia.Common.Text.Internal.BinaryDocumentFormat
{
    internal class VersionHeader
    {
        public Guid VersionId { get; }

        private VersionHeader(Guid versionId)
        {
            this.VersionId = versionId;
        }

        public static readonly Guid Version1Id = new Guid(0x279D02C6, 0xA921, 0x4230, 0x9B, 0xA1, 0x0D, 0xEC, 0x81, 0xC7, 0x6B, 0x10);

        public static readonly VersionHeader Unknown = new VersionHeader(Guid.Empty);
        public static readonly VersionHeader Version1 = new VersionHeader(Version1Id);
    }
}
