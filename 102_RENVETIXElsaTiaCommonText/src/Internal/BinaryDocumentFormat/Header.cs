/*
 * Holds the format version and the byte offsets of each section of a binary document, and prints
 * them for diagnostics. The sections are taken to follow a fixed order, so each one's size is the
 * next section's offset minus its own, with EndOfFileOffset closing the last.
 */
namespace RENVETIX.ElsaTia.Common.Text.Internal.BinaryDocumentFormat
{
    internal class Header
    {
        public VersionHeader Version;
        public long TextOffset;
        public long AnalyticsDocumentOffset;
        public long InstructionsOffset;
        public long ExtendedInstructionsOffset;
        public long LanguageMapOffset;
        public long ParagraphStylesOffset;
        public long CharacterStylesOffset;
        public long TableStylesOffset;
        public long TableCellStylesOffset;
        public long AdditionalStreamsOffset;
        public long EndOfFileOffset;

        public override string ToString()
        {
            // Each line shows a section's start and, in brackets, its size; for example TextOffset
            // 64 and AnalyticsDocumentOffset 200 print "Text: 64 [136]". A size comes out negative
            // when offsets are not ascending.
            return "Header:"
                + string.Format("  Text: {0} [{1}]\n", this.TextOffset, this.AnalyticsDocumentOffset - this.TextOffset)
                + string.Format("  Analytics Document: {0} [{1}]\n", this.AnalyticsDocumentOffset, this.InstructionsOffset - this.AnalyticsDocumentOffset)
                + string.Format("  Instructions: {0} [{1}]\n", this.InstructionsOffset, this.ExtendedInstructionsOffset - this.InstructionsOffset)
                + string.Format("  Extended Instructions: {0} [{1}]\n", this.ExtendedInstructionsOffset, this.LanguageMapOffset - this.ExtendedInstructionsOffset)
                + string.Format("  Language Map: {0} [{1}]\n", this.LanguageMapOffset, this.ParagraphStylesOffset - this.LanguageMapOffset)
                + string.Format("  Paragraph Styles: {0} [{1}]\n", this.ParagraphStylesOffset, this.CharacterStylesOffset - this.ParagraphStylesOffset)
                + string.Format("  Character Styles: {0} [{1}]\n", this.CharacterStylesOffset, this.TableStylesOffset - this.CharacterStylesOffset)
                + string.Format("  Table Styles: {0} [{1}]\n", this.TableStylesOffset, this.TableCellStylesOffset - this.TableStylesOffset)
                + string.Format("  Table Cell Styles: {0} [{1}]\n", this.TableCellStylesOffset, this.AdditionalStreamsOffset - this.TableCellStylesOffset)
                + string.Format("  Additional Streams: {0} [{1}]", this.AdditionalStreamsOffset, this.EndOfFileOffset - this.AdditionalStreamsOffset);
        }

        /// <summary>
        /// Placeholder with the Unknown version and every offset left at zero; it is one shared
        /// instance with public fields, so writing to it changes what every holder sees.
        /// </summary>
        public static readonly Header DummyHeader = new Header
        {
            Version = VersionHeader.Unknown
        };
    }
}
