/*
 * Section offsets of a versioned document. They follow the same layout as Header, except that
 * ExtendedHeaderOffset takes the place of the end-of-file offset. The converting constructor
 * copies every section offset from a Header and tags the result as VersionedDocumentVersion1,
 * whatever the source version was. It then uses the Header's end of file as the start of the
 * extended header. ToString lists each offset and the length up to the next one.
 */
namespace RENVETIX.ElsaTia.Common.Text.Internal.BinaryDocumentFormat;

internal class VersionedDocumentHeader
{
    public VersionHeader     Version;
    public long              MetaInformationOffset;
    public long              TextOffset;
    public long              AnalyticsDocumentOffset;
    public long              InstructionsOffset;
    public long              ExtendedInstructionsOffset;
    public long              LanguageMapOffset;
    public long              ParagraphStylesOffset;
    public long              CharacterStylesOffset;
    public long              TableStylesOffset;
    public long              TableCellStylesOffset;
    public long              AdditionalStreamsOffset;
    /// <summary>
    /// Byte position where the extended header begins. It is the last offset in this header.
    /// </summary>
    public long              ExtendedHeaderOffset;

    public VersionedDocumentHeader()
    {
    }

    internal VersionedDocumentHeader(Header header)
    {
        Contract.RequiresNotNull( header, nameof( header ) );
        
        // The source Header's Version is not copied, so the result is always tagged as
        // VersionedDocumentVersion1.
        this.Version = VersionHeader.VersionedDocumentVersion1;
        this.MetaInformationOffset = header.MetaInformationOffset;
        this.TextOffset = header.TextOffset;
        this.AnalyticsDocumentOffset = header.AnalyticsDocumentOffset;
        this.InstructionsOffset = header.InstructionsOffset;
        this.ExtendedInstructionsOffset = header.ExtendedInstructionsOffset;
        this.LanguageMapOffset = header.LanguageMapOffset;
        this.ParagraphStylesOffset = header.ParagraphStylesOffset;
        this.CharacterStylesOffset = header.CharacterStylesOffset;
        this.TableStylesOffset = header.TableStylesOffset;
        this.TableCellStylesOffset = header.TableCellStylesOffset;
        this.AdditionalStreamsOffset = header.AdditionalStreamsOffset;
        // The old end of file becomes the extended header's start. For example, a Header ending at
        // 4096 gives ExtendedHeaderOffset 4096, so the extended header follows every existing
        // section.
        this.ExtendedHeaderOffset = header.EndOfFileOffset;
    }

    /// <summary>
    /// Unlike Header.ToString, this measures the last section up to ExtendedHeaderOffset and lists
    /// the extended header by its offset only, without a length.
    /// </summary>
    public override string ToString() =>
        $"Header:" +
        $"  Meta Info: {MetaInformationOffset} [{TextOffset - MetaInformationOffset}]\n" +
        $"  Text: {TextOffset} [{AnalyticsDocumentOffset - TextOffset}]\n" +
        $"  Analytics Document: {AnalyticsDocumentOffset} [{InstructionsOffset - AnalyticsDocumentOffset}]\n" +
        $"  Instructions: {InstructionsOffset} [{ExtendedInstructionsOffset - InstructionsOffset}]\n" +
        $"  Extended Instructions: {ExtendedInstructionsOffset} [{LanguageMapOffset - ExtendedInstructionsOffset}]\n" +
        $"  Language Map: {LanguageMapOffset} [{ParagraphStylesOffset - LanguageMapOffset}]\n" +
        $"  Paragraph Styles: {ParagraphStylesOffset} [{CharacterStylesOffset - ParagraphStylesOffset}]\n" +
        $"  Character Styles: {CharacterStylesOffset} [{TableStylesOffset - CharacterStylesOffset}]\n" +
        $"  Table Styles: {TableStylesOffset} [{TableCellStylesOffset - TableStylesOffset}]\n" +
        $"  Table Cell Styles: {TableCellStylesOffset} [{AdditionalStreamsOffset - TableCellStylesOffset}]\n" +
        $"  Additional Streams: {AdditionalStreamsOffset} [{ExtendedHeaderOffset - AdditionalStreamsOffset}]\n" +
        $"  Extended Header: {ExtendedHeaderOffset}";
};
