/*
 * Models a binary document as a flat sequence of instructions plus a header of section offsets,
 * and replays that sequence into a DocumentBuilder. Each Instruction subclass writes itself
 * through BinaryHelperV1 and, in Emit, makes the matching builder call, resolving style and
 * language indices against the IBinaryDocumentReader in EmitArguments. Emit is called in sequence
 * with a running text offset: each call receives the position where unread text starts and returns
 * the position for the next instruction, so structural instructions pass it through while runs
 * move it. VersionHeader identifies the format variant by GUID.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;
using RENVETIX.ElsaTia.Common.Text.Sources;

namespace RENVETIX.ElsaTia.Common.Text.Internal.BinaryDocumentFormat {
    /// <summary>
    /// Marks a bookmark that covers no content: Emit opens and immediately closes the range under
    /// the same id, so nothing is emitted between the two builder calls.
    /// </summary>
    internal class CollapsedBookmarkRange : Instruction {

        public int BookmarkId { get; set; }

        public CollapsedBookmarkRange() {
        }

        public CollapsedBookmarkRange(int bookmarkId) {
            BookmarkId = bookmarkId;
        }

        public override string ToString() {
            return base.ToString() + $" #{BookmarkId}";
        }

        public override void EncodeV1(BinaryWriter instructionWriter, BinaryWriter extendedInformationWriter) {
            BinaryHelperV1.EncodeWorkerV1(this, instructionWriter);
        }

        /// <summary>
        /// The start call must come before the end call, and the text offset is returned unchanged
        /// because a collapsed bookmark consumes no characters.
        /// </summary>
        public override int Emit(EmitArguments args, int currentTextOffset) {
            args.Builder.StartBookmarkRange(BookmarkId);
            args.Builder.EndBookmarkRange(BookmarkId);
            return currentTextOffset;
        }
    }

    /// <summary>
    /// Closes a bookmark range opened by a StartBookmarkRange with the same BookmarkId; it emits no
    /// content and leaves the text offset where it was.
    /// </summary>
    internal class EndBookmarkRange : Instruction {
        public int BookmarkId { get; set; }

        public EndBookmarkRange() {
        }

        public EndBookmarkRange(int bookmarkId) {
            BookmarkId = bookmarkId;
        }

        public override string ToString() {
            return base.ToString() + $" #{BookmarkId}";
        }

        public override void EncodeV1(BinaryWriter instructionWriter, BinaryWriter extendedInformationWriter) {
            BinaryHelperV1.EncodeWorkerV1(this, instructionWriter);
        }

        public override int Emit(EmitArguments args, int currentTextOffset) {
            args.Builder.EndBookmarkRange(BookmarkId);
            return currentTextOffset;
        }
    }

    /// <summary>
    /// Closes a hyperlink opened by StartHyperlink; it has no fields, so only the instruction
    /// writer is handed to the encoder.
    /// </summary>
    internal class EndHyperlink : Instruction {
        public override void EncodeV1(BinaryWriter instructionWriter, BinaryWriter extendedInformationWriter) {
            BinaryHelperV1.EncodeWorkerV1(this, instructionWriter);
        }

        public override int Emit(EmitArguments args, int currentTextOffset) {
            args.Builder.EndHyperlink();
            return currentTextOffset;
        }
    }

    /// <summary>
    /// Closes a table opened by StartTable; like the other structural instructions it does not move
    /// the text offset.
    /// </summary>
    internal class EndTable : Instruction {
        public override void EncodeV1(BinaryWriter instructionWriter, BinaryWriter extendedInformationWriter) {
            BinaryHelperV1.EncodeWorkerV1(this, instructionWriter);
        }

        public override int Emit(EmitArguments args, int currentTextOffset) {
            args.Builder.EndTable();
            return currentTextOffset;
        }
    }

    /// <summary>
    /// Extra header for versioned documents that locates a block of DocumentVersionCount document
    /// versions starting at DocumentVersionsOffset.
    /// </summary>
    internal class ExtendedVersionedDocumentHeader {
        public long DocumentVersionsOffset;
        public int DocumentVersionCount;
        public long EndOfFileOffset;
    }

    /// <summary>
    /// Section table of a single-document file: each field is the stream position where a section
    /// starts, and the sections are laid out in the declared order so each one ends where the next
    /// begins.
    /// </summary>
    internal class Header {
        /// <summary>
        /// Placeholder header tagged VersionHeader.Unknown, with every offset left at its default
        /// of zero.
        /// </summary>
        public static readonly Header DummyHeader = new Header {
            Version = VersionHeader.Unknown
        };

        public VersionHeader Version;

        public long MetaInformationOffset;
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
        /// <summary>
        /// Closes the last section; the additional streams section is measured up to this value.
        /// </summary>
        public long EndOfFileOffset;

        /// <summary>
        /// Provides a string representation of this header.
        /// </summary>
        /// <returns>A string that represents this header instance.</returns>
        public override string ToString() {
            // Bracketed figures are section sizes derived by subtracting consecutive offsets, e.g.
            // MetaInformationOffset 64 and TextOffset 200 print as "Meta Info: 64 [136]"; offsets
            // out of order would print negative sizes.
            var sb = "Header:" +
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
            return sb;
        }
    }

    /// <summary>
    /// Inline image run that occupies one character position in the document text.
    /// </summary>
    internal class ImageRun : Run {
        /// <summary>
        /// When set, the image is loaded through the IImageLoader from this URL and StreamIndex is
        /// not used.
        /// </summary>
        public Uri Url { get; set; }
        /// <summary>
        /// Index handed to the reader's GetAdditionalStream, used only when Url is null.
        /// </summary>
        public int StreamIndex { get; set; }
        public Twip Width { get; set; }
        public Twip Height { get; set; }
        public ImageType Type { get; set; }

        public ImageRun() {
        }

        public ImageRun(int id, Twip width, Twip height, ImageType type, Uri url, int streamIndex) : base(id) {
            Width = width;
            Height = height;

            Type = type;
            Url = url;
            StreamIndex = streamIndex;
        }

        public override string ToString() {
            return base.ToString() + $" {Type} {Width}x{Height} Url={Url} Stream=#{StreamIndex}";
        }

        /// <summary>
        /// Passes the extended information writer as well as the instruction writer, unlike the
        /// field-free structural instructions.
        /// </summary>
        public override void EncodeV1(BinaryWriter instructionWriter, BinaryWriter extendedInformationWriter) {
            BinaryHelperV1.EncodeWorkerV1(this, instructionWriter, extendedInformationWriter);
        }

        public override int Emit(EmitArguments args, int currentTextOffset) {
            // A URL takes precedence; only when it is null is the image taken from the document's
            // additional streams.
            if (Url != null) {
                args.Builder.EmitImage(Width, Height, Type,
                                       ImageData.FromImageLoader(args.ImageLoader, Url),
                                       RunId);
            } else {
                // The reader call is wrapped in a delegate, so the additional stream is requested
                // only when that delegate is invoked, not while the instruction is emitted.
                args.Builder.EmitImage(Width, Height, Type,
                                       ImageData.FromStream(() => args.Reader.GetAdditionalStream(StreamIndex)),
                                       RunId);
            }

            // The image counts as the single object replacement character U+FFFC in the text, so
            // the offset moves by one, e.g. 40 becomes 41.
            return currentTextOffset + "\uFFFC".Length;
        }
    }

    /// <summary>
    /// Base of every document instruction; each subclass supplies both its binary encoding and its
    /// replay into the builder.
    /// </summary>
    internal abstract class Instruction {
        protected Instruction() {
        }

        /// <summary>
        /// Instructions without a payload pass only instructionWriter to BinaryHelperV1; those
        /// carrying styles, spans, URLs or similar data pass extendedInformationWriter too.
        /// </summary>
        public abstract void EncodeV1(BinaryWriter instructionWriter, BinaryWriter extendedInformationWriter);
        /// <summary>
        /// Receives the text position where unread characters start and returns the position the
        /// next instruction should use.
        /// </summary>
        public abstract int Emit(EmitArguments args, int currentTextOffset);

        /// <summary>
        /// The type name is the prefix of every subclass's ToString, which appends its own fields.
        /// </summary>
        public override string ToString() {
            return GetType().Name;
        }

        /// <summary>
        /// Bundles the reader that supplies text, styles, languages and streams, the builder that
        /// receives output, and the loader for URL images, so every Emit override keeps one
        /// signature.
        /// </summary>
        public struct EmitArguments {
            public readonly IBinaryDocumentReader Reader;
            public readonly DocumentBuilder Builder;
            public readonly IImageLoader ImageLoader;

            public EmitArguments(IBinaryDocumentReader reader, DocumentBuilder builder, IImageLoader imageLoader) {
                Reader = reader;
                Builder = builder;
                ImageLoader = imageLoader;
            }
        }
    }

    /// <summary>
    /// Run that begins the next paragraph with a character style, language and direction, without
    /// emitting any text itself.
    /// </summary>
    internal class NextParagraphRun : TextRunBase {
        public NextParagraphRun() {
        }

        public NextParagraphRun(int id, int styleIndex, int textOffset, int languageIndex, bool isRightToLeft)
            : base(id, styleIndex, textOffset, languageIndex, isRightToLeft) {
        }

        public override void EncodeV1(BinaryWriter instructionWriter, BinaryWriter extendedInformationWriter) {
            BinaryHelperV1.EncodeWorkerV1(this, instructionWriter, extendedInformationWriter);
        }

        /// <summary>
        /// Returning TextOffset skips the characters between currentTextOffset and that value
        /// without reading them, so the next text run starts after them.
        /// </summary>
        public override int Emit(EmitArguments args, int currentTextOffset) {
            // LanguageIndex and CharacterStyleIndex must be valid positions in the reader's
            // language and character style lists.
            var langString = args.Reader.Languages[LanguageIndex];
            args.Builder.EmitNextParagraphRun(args.Reader.CharacterStyles[CharacterStyleIndex],
                                  RunId,
                                  langString,
                                  IsRightToLeft ? Direction.RightToLeft : Direction.LeftToRight
                                 );
                                  return TextOffset;
        }
    }

    /// <summary>
    /// Instruction carrying a run id, which is passed to the builder together with the emitted
    /// content.
    /// </summary>
    internal abstract class Run : Instruction {
        public int RunId { get; set; }

        public Run() {
        }

        public Run(int id) {
            RunId = id;
        }

        public override string ToString() {
            return base.ToString() + $" #{RunId}";
        }
    }

    /// <summary>
    /// Opens a bookmark range that a later EndBookmarkRange with the same BookmarkId closes.
    /// </summary>
    internal class StartBookmarkRange : Instruction {
        public int BookmarkId { get; set; }

        public StartBookmarkRange() {
        }

        public StartBookmarkRange(int bookmarkId) {
            BookmarkId = bookmarkId;
        }

        public override string ToString() {
            return base.ToString() + $" #{BookmarkId}";
        }

        public override void EncodeV1(BinaryWriter instructionWriter, BinaryWriter extendedInformationWriter) {
            BinaryHelperV1.EncodeWorkerV1(this, instructionWriter);
        }

        public override int Emit(EmitArguments args, int currentTextOffset) {
            args.Builder.StartBookmarkRange(BookmarkId);

            return currentTextOffset;
        }
    }

    /// <summary>
    /// Opens a hyperlink to Href, which applies to the content emitted before the matching
    /// EndHyperlink.
    /// </summary>
    internal class StartHyperlink : Instruction {
        public string Href { get; set; }

        public StartHyperlink() {
        }

        public StartHyperlink(string href) {
            Href = href;
        }

        public override string ToString() {
            // Uses concatenation, so a null Href prints as nothing after the "#".
            return base.ToString() + " #" + Href;
        }

        public override void EncodeV1(BinaryWriter instructionWriter, BinaryWriter extendedInformationWriter) {
            BinaryHelperV1.EncodeWorkerV1(this, instructionWriter, extendedInformationWriter);
        }

        public override int Emit(EmitArguments args, int currentTextOffset) {
            args.Builder.StartHyperlink(Href);
            return currentTextOffset;
        }
    }

    /// <summary>
    /// Opens a paragraph that is a list item and carries that item's own run: its id, character
    /// style, language, direction and text end offset.
    /// </summary>
    internal class StartListParagraph : Instruction {
        public int ParagraphStyleIndex { get; set; }
        public ListItem ListItem { get; set; }
        public int ListItemRunId { get; set; }
        public int ListItemCharacterStyleIndex { get; set; }
        public int ListItemTextOffset { get; set; }
        public int ListItemLanguageIndex { get; set; }
        public bool ListItemIsRightToLeft { get; set; }

        public StartListParagraph() {
        }

        public StartListParagraph(int styleIndex, ListItem listItem, int listItemRunId, int listItemStyleIndex, int listItemTextOffset, int listItemLanguageIndex, bool listItemIsRightToLeft) {
            ParagraphStyleIndex = styleIndex;
            ListItem = listItem;
            ListItemRunId = listItemRunId;
            ListItemCharacterStyleIndex = listItemStyleIndex;
            ListItemTextOffset = listItemTextOffset;
            ListItemLanguageIndex = listItemLanguageIndex;
            ListItemIsRightToLeft = listItemIsRightToLeft;
        }

        public override string ToString() {
            return base.ToString() + $" Style=#{ParagraphStyleIndex} ListItem={ListItem} Text=#{ListItemRunId}";
        }

        public override void EncodeV1(BinaryWriter instructionWriter, BinaryWriter extendedInformationWriter) {
            BinaryHelperV1.EncodeWorkerV1(this, instructionWriter, extendedInformationWriter);
        }

        /// <summary>
        /// Resolves the paragraph style, character style and language indices against the reader,
        /// then returns ListItemTextOffset so the list item's characters are skipped before the
        /// next instruction reads text.
        /// </summary>
        public override int Emit(EmitArguments args, int currentTextOffset) {
            args.Builder.StartListParagraph(args.Reader.ParagraphStyles[ParagraphStyleIndex],
                                            ListItem,
                                            args.Reader.CharacterStyles[ListItemCharacterStyleIndex],
                                            ListItemRunId,
                                            args.Reader.Languages[ListItemLanguageIndex],
                                            ListItemIsRightToLeft ? Direction.RightToLeft : Direction.LeftToRight);

            return ListItemTextOffset;
        }
    }

    /// <summary>
    /// Opens a plain paragraph using the paragraph style at ParagraphStyleIndex in the reader's
    /// list.
    /// </summary>
    internal class StartParagraph : Instruction {
        public int ParagraphStyleIndex { get; set; }

        public StartParagraph() {
        }

        public StartParagraph(int styleIndex) {
            ParagraphStyleIndex = styleIndex;
        }

        public override string ToString() {
            return base.ToString() + $" Style=#{ParagraphStyleIndex}";
        }

        public override void EncodeV1(BinaryWriter instructionWriter, BinaryWriter extendedInformationWriter) {
            BinaryHelperV1.EncodeWorkerV1(this, instructionWriter);
        }

        public override int Emit(EmitArguments args, int currentTextOffset) {
            args.Builder.StartParagraph(args.Reader.ParagraphStyles[ParagraphStyleIndex]);
            return currentTextOffset;
        }
    }

    /// <summary>
    /// Opens a table with a table style index and column definitions; the list is stored by
    /// reference and passed to the builder as it is.
    /// </summary>
    internal class StartTable : Instruction {
        public int TableStyleIndex { get; set; }
        public IReadOnlyList<TableColumnDefinition> ColumnDefinitions { get; set; }

        public StartTable() {
        }

        public StartTable(int styleIndex, IReadOnlyList<TableColumnDefinition> columnDefinitions) {
            TableStyleIndex = styleIndex;
            ColumnDefinitions = columnDefinitions;
        }

        public override string ToString() {
            // A null ColumnDefinitions falls back to an empty array, printing "Columns=" instead
            // of throwing.
            return base.ToString() + $" Style=#{TableStyleIndex} Columns={string.Join(", ", ColumnDefinitions?.Select(cd => cd.Width.ToString()) ?? Array.Empty<string>())}";
        }

        public override void EncodeV1(BinaryWriter instructionWriter, BinaryWriter extendedInformationWriter) {
            BinaryHelperV1.EncodeWorkerV1(this, instructionWriter, extendedInformationWriter);
        }

        public override int Emit(EmitArguments args, int currentTextOffset) {
            args.Builder.StartTable(args.Reader.TableStyles[TableStyleIndex], ColumnDefinitions);
            return currentTextOffset;
        }
    }

    /// <summary>
    /// Opens a table cell with a cell style and its column and row spans.
    /// </summary>
    internal class StartTableCell : Instruction {
        public int TableCellStyleIndex { get; set; }
        public int ColumnSpan { get; set; }
        public int RowSpan { get; set; }

        public StartTableCell() {
        }

        /// <summary>
        /// The tableStyleIndex argument becomes TableCellStyleIndex, an index into the reader's
        /// table cell styles rather than its table styles.
        /// </summary>
        public StartTableCell(int tableStyleIndex, int colSpan, int rowSpan) {
            TableCellStyleIndex = tableStyleIndex;
            ColumnSpan = colSpan;
            RowSpan = rowSpan;
        }

        public override string ToString() {
            return base.ToString() + $" Style=#{TableCellStyleIndex} Cols={ColumnSpan} Rows={RowSpan}";
        }

        public override void EncodeV1(BinaryWriter instructionWriter, BinaryWriter extendedInformationWriter) {
            BinaryHelperV1.EncodeWorkerV1(this, instructionWriter, extendedInformationWriter);
        }

        public override int Emit(EmitArguments args, int currentTextOffset) {
            args.Builder.StartTableCell(args.Reader.TableCellStyles[TableCellStyleIndex], ColumnSpan, RowSpan);
            return currentTextOffset;
        }
    }

    /// <summary>
    /// Opens a table row; it carries no fields and leaves the text offset unchanged.
    /// </summary>
    internal class StartTableRow : Instruction {
        public override void EncodeV1(BinaryWriter instructionWriter, BinaryWriter extendedInformationWriter) {
            BinaryHelperV1.EncodeWorkerV1(this, instructionWriter);
        }

        public override int Emit(EmitArguments args, int currentTextOffset) {
            args.Builder.StartTableRow();
            return currentTextOffset;
        }
    }

    /// <summary>
    /// Run of plain text whose characters come from the reader's text section.
    /// </summary>
    internal class TextRun : TextRunBase {
        public TextRun() {
        }

        public TextRun(int id, int styleIndex, int textOffset, int languageIndex, bool isRightToLeft)
            : base(id, styleIndex, textOffset, languageIndex, isRightToLeft) {
        }

        public override void EncodeV1(BinaryWriter instructionWriter, BinaryWriter extendedInformationWriter) {
            BinaryHelperV1.EncodeWorkerV1(this, instructionWriter, extendedInformationWriter);
        }

        /// <summary>
        /// The run's text lies between currentTextOffset, where the previous instruction stopped,
        /// and this run's TextOffset; e.g. a current offset of 10 and TextOffset 25 take the
        /// characters from 10 up to 25, and 25 is returned for the next run.
        /// </summary>
        public override int Emit(EmitArguments args, int currentTextOffset) {
            var text = args.Reader.GetText(currentTextOffset, TextOffset);
            var langString = args.Reader.Languages[LanguageIndex];

            // IsRightToLeft selects Direction.RightToLeft; otherwise the run is emitted left to
            // right.
            args.Builder.UnsafeEmitTextRun(args.Reader.CharacterStyles[CharacterStyleIndex], RunId, text, langString, IsRightToLeft ? Direction.RightToLeft : Direction.LeftToRight);

            return TextOffset;
        }
    }

    /// <summary>
    /// Fields shared by runs positioned in the text. TextOffset is an absolute position, not a
    /// length, because Emit returns it directly as the next offset.
    /// </summary>
    internal abstract class TextRunBase : Run {
        public int CharacterStyleIndex { get; set; }
        public int TextOffset { get; set; }
        public int LanguageIndex { get; set; }
        public bool IsRightToLeft { get; set; }

        public TextRunBase() {
        }

        public TextRunBase(int id, int styleIndex, int textOffset, int languageIndex, bool isRightToLeft)
            : base(id) {
            CharacterStyleIndex = styleIndex;
            TextOffset = textOffset;
            LanguageIndex = languageIndex;
            IsRightToLeft = isRightToLeft;
        }

        public override string ToString() {
            return base.ToString() +
                $" Style=#{CharacterStyleIndex} Lang=#{LanguageIndex} RTL={IsRightToLeft} Offset={TextOffset}";
        }
    }

    /// <summary>
    /// Header of a versioned document file: the same section offsets as Header, but the last field
    /// points to an extended header rather than the end of the file.
    /// </summary>
    internal class VersionedDocumentHeader {
        public VersionHeader Version;

        public long MetaInformationOffset;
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
        public long ExtendedHeaderOffset;

        public VersionedDocumentHeader() {
        }

        /// <summary>
        /// Converts a single-document header and stamps it VersionedDocumentVersion1; the old
        /// end-of-file position becomes ExtendedHeaderOffset, so the extended header sits right
        /// after the existing sections.
        /// </summary>
        internal VersionedDocumentHeader(Header header) {
            Contract.RequiresNotNull(header, nameof(header));

            Version = VersionHeader.VersionedDocumentVersion1;
            MetaInformationOffset = header.MetaInformationOffset;
            TextOffset = header.TextOffset;
            AnalyticsDocumentOffset = header.AnalyticsDocumentOffset;
            InstructionsOffset = header.InstructionsOffset;
            ExtendedInstructionsOffset = header.ExtendedInstructionsOffset;
            LanguageMapOffset = header.LanguageMapOffset;
            ParagraphStylesOffset = header.ParagraphStylesOffset;
            CharacterStylesOffset = header.CharacterStylesOffset;
            TableStylesOffset = header.TableStylesOffset;
            TableCellStylesOffset = header.TableCellStylesOffset;
            AdditionalStreamsOffset = header.AdditionalStreamsOffset;
            ExtendedHeaderOffset = header.EndOfFileOffset;
        }

        /// <summary>
        /// Provides a string representation of this header.
        /// </summary>
        /// <returns>A string that represents this header instance.</returns>
        public override string ToString() {
            // Same size arithmetic as Header.ToString, with additional streams measured up to
            // ExtendedHeaderOffset; the extended header's own size is not printed.
            var sb = "Header:" +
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
            return sb;
        }
    }

    /// <summary>
    /// Format version identified by a GUID. The constructor is private, so only the static
    /// instances below exist and can be compared by reference.
    /// </summary>
    internal class VersionHeader {
        /// <summary>
        /// The legacy identifiers are kept only as raw Guid values; no VersionHeader instance is
        /// built from them here.
        /// </summary>
        public static readonly Guid Version1IdLegacy = new Guid(
            0x279D02C6, 0xA921, 0x4230, 0x9B, 0xA1, 0x0D, 0xEC, 0x81, 0xC7, 0x6B, 0x10);

        public static readonly Guid VersionedDocumentVersion1IdLegacy = new Guid(
            0x44E12E60, 0x928C, 0x440B, 0xB7, 0xCD, 0x61, 0x6D, 0x79, 0x18, 0xC3, 0x56);

        public static readonly Guid Version1Id = new Guid(
            0xACA84099, 0x7006, 0x4911, 0x9D, 0xB3, 0x64, 0xB9, 0xAB, 0x81, 0x2F, 0xF1);

        public static readonly Guid VersionedDocumentVersion1Id = new Guid(
            0x18FA518F, 0x684A, 0x46CE, 0x8F, 0x8C, 0x0E, 0xFE, 0x02, 0xD7, 0x36, 0xDF);

        /// <summary>
        /// Version given to Header.DummyHeader.
        /// </summary>
        public static readonly VersionHeader Unknown = new VersionHeader(Guid.Empty);
        public static readonly VersionHeader Version1 = new VersionHeader(Version1Id);
        public static readonly VersionHeader VersionedDocumentVersion1 = new VersionHeader(VersionedDocumentVersion1Id);

        public Guid VersionId { get; }

        private VersionHeader(Guid versionId) {
            VersionId = versionId;
        }
    }
}
