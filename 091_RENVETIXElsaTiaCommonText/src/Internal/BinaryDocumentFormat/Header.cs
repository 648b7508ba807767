/*
 * Stores the byte offset of each section of a binary document, along with the format version.
 * ToString prints each section's offset and, in brackets, its length. Each length is the next
 * field's offset minus the section's own offset, so those lengths are only meaningful when the
 * sections lie in the file in field order.
 */
using System;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;

namespace RENVETIX.ElsaTia.Common.Text.Internal.BinaryDocumentFormat;

internal class Header
{
    /// <summary>
    /// Shared placeholder tagged with the Unknown version. All of its offsets keep their default of
    /// zero.
    /// </summary>
    public static readonly Header DummyHeader = new Header { Version = VersionHeader.Unknown }; 
    
    public VersionHeader Version;
    public long MetaInformationOffset;
    public long TextOffset;
    public long AnalyticsDocumentOffset;
    public long InstructionsOffset;
    public long ExtendedInstructionsOffset;
    public long LanguageMapOffset;

    /// <summary>
    /// For backwards compatibility: This section previously contained the field MarkerStylesOffset instead of ParagraphStylesOffset.
    /// Since the code that reads the file reads the stream sequentially however, MarkerStyles can only be written directly after
    /// LanguageMapOffset.
    /// </summary>
    public long ParagraphStylesOffset;

    public long CharacterStylesOffset;
    public long TableStylesOffset;
    public long TableCellStylesOffset;
    public long AdditionalStreamsOffset;
    public long EndOfFileOffset;

    /// <summary>
    /// "Header:" has no line break, so the meta entry follows on the same line. Example: TextOffset
    /// 100 and AnalyticsDocumentOffset 340 print as "Text: 100 [240]".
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
        $"  Additional Streams: {AdditionalStreamsOffset} [{EndOfFileOffset - AdditionalStreamsOffset}]";
}
