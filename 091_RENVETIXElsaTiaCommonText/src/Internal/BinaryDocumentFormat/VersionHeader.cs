using System;

namespace RENVETIX.ElsaTia.Common.Text.Internal.BinaryDocumentFormat;

/// <summary>
/// Closed set of version markers. The constructor is private, so only the static instances exist,
/// and the legacy GUIDs have no instance here.
/// </summary>
internal class VersionHeader
{
    public Guid VersionId { get; }

    /// <summary>
    /// Contains file corruption with text shift beyond 0x7FFF
    /// </summary>
    public static readonly Guid Version1IdLegacy = new("279D02C6-A921-4230-9BA1-0DEC81C76B10");

    public static readonly Guid VersionedDocumentVersion1IdLegacy = new("44E12E60-928C-440B-B7CD-616D7918C356");
    
    /// <summary>
    /// Contains file corruption when the text region of the file is smaller than 0x100 bytes (writing a 256 - 512 byte long string works fine, less than 256 bytes cause file corruption).
    /// </summary>
    public static readonly Guid Version1Id = new("ACA84099-7006-4911-9DB3-64B9AB812FF1");
    
    public static readonly Guid VersionedDocumentVersion1Id = new("18FA518F-684A-46CE-8F8C-0EFE02D736DF");

    /// <summary>
    /// Unknown is the version used by Header.DummyHeader.
    /// </summary>
    public static readonly VersionHeader Unknown = new VersionHeader(Guid.Empty);
    public static readonly VersionHeader Version1 = new VersionHeader(Version1Id);

    public static readonly VersionHeader VersionedDocumentVersion1 = new VersionHeader(VersionedDocumentVersion1Id);

    private VersionHeader(Guid versionId)
    {
        VersionId = versionId;
    }

}
