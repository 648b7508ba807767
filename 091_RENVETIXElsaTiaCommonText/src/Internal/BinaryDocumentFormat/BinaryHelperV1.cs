/*
 * Reads and writes a sectioned binary document format and its versioned variant. Writing starts
 * with WriteStartDocumentV1, which reserves a placeholder header and writes meta information; the
 * text then follows from the recorded TextOffset, and WriteEndDocumentV1 appends analytics,
 * instruction, extended-instruction, language, style and stream sections before rewriting the
 * header with their final offsets. Readers parse the header and seek to each offset, all relative
 * to where the document starts. Some section lengths come from the next section's offset, so
 * section order matters. Versioned documents add an extended header and version records after the
 * main document.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using RENVETIX.ElsaTia.Common.Text.Analytics;
using RENVETIX.ElsaTia.Common.Text.Destinations;
using RENVETIX.ElsaTia.Common.Text.Internal.BinaryDocumentFormat.Analytics;
using RENVETIX.ElsaTia.Common.Text.Versioning;

namespace RENVETIX.ElsaTia.Common.Text.Internal.BinaryDocumentFormat
{
    /// <summary>
    /// The class holds no mutable state; every read and write works only through the stream and
    /// objects passed in, so the stream position is the only thing carried between calls.
    /// </summary>
    static class BinaryHelperV1
    {
        /// <summary>
        /// Sections are padded to 4-byte alignment: a position is aligned when its two low bits are
        /// zero, so 12 passes while 13 needs 3 padding bytes to reach 16.
        /// </summary>
        public const long BoundaryMask = 0b11;

        /// <summary>
        /// Appends the whole of source, rewound to position 0, to the writer's stream and returns
        /// the absolute position where the copy starts. Flushing first makes BaseStream.Position
        /// include everything already written through the writer; source must be seekable because
        /// its position is reset.
        /// </summary>
        private static long WriteContents(this BinaryWriter writer, Stream source)
        {
            writer.Flush();
            var start = writer.BaseStream.Position;
            source.Position = 0;
            source.CopyTo(writer.BaseStream);
            return start;
        }

        /// <summary>
        /// Overload for item writers that already capture the writer; it forwards to the
        /// two-argument form and ignores the writer passed back.
        /// </summary>
        private static long WriteCounted<TItem>(this BinaryWriter writer, IReadOnlyList<TItem> items, Action<TItem> itemAction)
        {
            return WriteCounted(writer, items, (_, item) => itemAction(item));
        }

        /// <summary>
        /// Writes a 32-bit item count followed by each item, returning the absolute start position
        /// of the count so callers can turn it into a header offset by subtracting the document
        /// start. ReadCounted expects exactly this count prefix.
        /// </summary>
        private static long WriteCounted<TItem>(this BinaryWriter writer, IReadOnlyList<TItem> items, Action<BinaryWriter, TItem> itemAction)
        {
            writer.Flush();
            var start = writer.BaseStream.Position;

            writer.Write(items.Count);

            foreach (var item in items)
            {
                itemAction(writer, item);
            }

            return start;
        }


        /// <summary>
        /// Overload for item factories that already capture the reader.
        /// </summary>
        private static TItem[] ReadCounted<TItem>(this BinaryReader reader, Func<TItem> itemFactory)
        {
            return ReadCounted(reader, _ => itemFactory());
        }

        /// <summary>
        /// Reads a count written by WriteCounted and then that many items in order. The count goes
        /// through ReadCount first, so a corrupt or negative value fails with InvalidDataException
        /// before the array is allocated from it.
        /// </summary>
        private static TItem[] ReadCounted<TItem>(this BinaryReader reader, Func<BinaryReader, TItem> itemFactory)
        {
            var count = reader.ReadCount();

            var result = new TItem[count];

            for (var i = 0; i < count; i++)
            {
                result[i] = itemFactory(reader);
            }

            return result;
        }

        /// <summary>
        /// Reads a 32-bit count and rejects negative values and, on seekable streams, values larger
        /// than the bytes left. With 40 bytes left, a count of 100 throws because even one byte per
        /// item could not fit; this bounds the allocations callers make from the count.
        /// </summary>
        private static int ReadCount(this BinaryReader reader)
        {
            var count = reader.ReadInt32();
            var stream = reader.BaseStream;

            if (count < 0 || (stream.CanSeek && count > stream.Length - stream.Position))
            {
                throw new InvalidDataException();
            }

            return count;
        }

        /// <summary>
        /// Returns the byte length between two section offsets, failing with InvalidDataException
        /// when the end lies before the start or the span is longer than the whole stream. Used
        /// where a section's size is taken from the offset of the section after it.
        /// </summary>
        private static int GetSectionLength(this Stream self, long sectionStart, long sectionEnd)
        {
            var length = sectionEnd - sectionStart;

            if (length < 0 || length > self.Length)
            {
                throw new InvalidDataException();
            }

            return (int)length;
        }

        /// <summary>
        /// Stores a flag in bit 31 of a non-negative value; negative inputs throw because their
        /// sign bit is already set and could not be told apart from the flag. For example 5 with
        /// true gives 0x80000005, and WithoutHighBit and GetHighBit later recover 5 and true.
        /// </summary>
        private static int WithHighBit(this int self, bool bit)
        {
            if (self < 0)
            {
                throw new ArgumentOutOfRangeException();
            }

            if (bit)
            {
                return self | unchecked((int)0x80000000);
            }

            return self;
        }

        /// <summary>
        /// Clears bit 31, undoing WithHighBit.
        /// </summary>
        private static int WithoutHighBit(this int self)
        {
            return self & ~unchecked((int)0x80000000);
        }

        /// <summary>
        /// Reports whether bit 31 is set; the int is widened for the comparison with the unsigned
        /// mask, so this also works for values whose sign bit is set.
        /// </summary>
        private static bool GetHighBit(this int self)
        {
            return (self & 0x80000000) != 0;
        }

        /// <summary>
        /// Decodes a little-endian 32-bit value from the extended-instruction buffer at offset,
        /// after checking that all four bytes lie inside the array. For example bytes 01 02 00 00
        /// give 0x0201, which is 513.
        /// </summary>
        private static int ReadInt32(this byte[] self, int offset)
        {
            if (offset < 0 || offset > self.Length - 4)
            {
                throw new InvalidDataException();
            }

            return self[offset]
                | (self[offset + 1] << 8)
                | (self[offset + 2] << 16)
                | (self[offset + 3] << 24);
        }

        /// <summary>
        /// Pads with zero bytes until the position is a multiple of 4, so the section that follows
        /// starts aligned. Padding is written at the current position, so the stream must already
        /// be where the next section goes.
        /// </summary>
        private static void EnsureAtBoundary(this Stream self)
        {
            while ((self.Position & BoundaryMask) != 0)
            {
                self.WriteByte(0);
            }
        }

        /// <summary>
        /// Flushes first so the underlying stream position is current before padding is written
        /// directly to it.
        /// </summary>
        private static void EnsureAtBoundary(this BinaryWriter self)
        {
            self.Flush();
            self.BaseStream.EnsureAtBoundary();
        }

        /// <summary>
        /// Opens a document for reading: parses the header at the current position, then loads meta
        /// information, text, analytics data, the language map, all four style tables and the
        /// additional stream ranges, and bundles them with the stream. Returns null when the bytes
        /// do not start with a known version id. Instructions are not read here;
        /// DecodeInstructionsV1 pulls them later from the same stream.
        /// </summary>
        public static BinaryDocumentReader GetReader(Stream inputStream)
        {
            Contract.RequiresNotNull(inputStream, nameof(inputStream));

            // Seeking is required because every section is reached by jumping to a header offset.
            if (!inputStream.CanRead || !inputStream.CanSeek)
            {
                throw new ArgumentOutOfRangeException(nameof(inputStream));
            }

            // Header offsets are relative to this start, which lets a document sit anywhere inside
            // a larger stream.
            var streamStartPosition = inputStream.Position;

            var header = inputStream.WithBinaryReader(BinaryHelperV1.ReadHeaderV1);

            if (header == null)
            {
                return null;
            }

            inputStream.Position = header.MetaInformationOffset + streamStartPosition;
            var (versionId, metaInformation) = inputStream.WithBinaryReader(BinaryHelperV1.ReadMetaInformationV1);

            // The text section has no stored length; it spans from TextOffset up to the analytics
            // section, which WriteEndDocumentV1 writes with no padding in between. The length is
            // in bytes, two per UTF-16 code unit.
            var textLength = (int)(header.AnalyticsDocumentOffset - header.TextOffset);
            string text = ReadText(inputStream, streamStartPosition, header.TextOffset, textLength);

            inputStream.Position = header.AnalyticsDocumentOffset + streamStartPosition;
            // The analytics reader needs the text, version id and meta information to build the
            // Document, so those are read before it.
            Document document = inputStream.WithBinaryReader(reader => BinaryHelperV1.ReadAnalyticsDocumentV1(reader, text, versionId, metaInformation));

            inputStream.Position = header.LanguageMapOffset + streamStartPosition;
            IReadOnlyList<string> languageMap = inputStream.WithBinaryReader(BinaryHelperV1.ReadLanguageMapV1);

            inputStream.Position = header.ParagraphStylesOffset + streamStartPosition;
            IReadOnlyList<DocumentModel.ParagraphStyle> paragraphStyles = inputStream.WithBinaryReader(BinaryHelperV1.ReadParagraphStylesV1);

            inputStream.Position = header.CharacterStylesOffset + streamStartPosition;
            IReadOnlyList<DocumentModel.CharacterStyle> characterStyles = inputStream.WithBinaryReader(BinaryHelperV1.ReadCharacterStylesV1);

            inputStream.Position = header.TableStylesOffset + streamStartPosition;
            IReadOnlyList<DocumentModel.TableStyle> tableStyles = inputStream.WithBinaryReader(BinaryHelperV1.ReadTableStylesV1);

            inputStream.Position = header.TableCellStylesOffset + streamStartPosition;
            IReadOnlyList<DocumentModel.TableCellStyle> tableCellStyles = inputStream.WithBinaryReader(BinaryHelperV1.ReadTableCellStylesV1);

            inputStream.Position = header.AdditionalStreamsOffset + streamStartPosition;
            // Unlike the other sections this yields absolute stream ranges rather than parsed
            // objects, so the stored stream bytes can be read on demand later.
            IReadOnlyList<LongRange> streamOffsets = inputStream.ReadStreamOffsets();

            return new BinaryDocumentReader(inputStream, streamStartPosition, header, text, languageMap, paragraphStyles, characterStyles, tableStyles, tableCellStyles, streamOffsets, document);
        }

        /// <summary>
        /// Reads textLenInBytes bytes at textOffset and decodes them as little-endian UTF-16 code
        /// units. Lengths below 2 give an empty string without touching the stream, and a length
        /// running past the end of the stream throws. One trailing pair of zero bytes, if present,
        /// is dropped: 10 bytes ending in 00 00 become 8 bytes and thus 4 characters.
        /// </summary>
        public static string ReadText(Stream inputStream, long startPosition, long textOffset, int textLenInBytes)
        {
            if (textLenInBytes < 2)
            {
                return string.Empty;
            }

            inputStream.Position = textOffset + startPosition;

            if (textLenInBytes > inputStream.Length - inputStream.Position)
            {
                throw new InvalidDataException();
            }

            var bytes = new byte[textLenInBytes];
            // With throwOnEndOfStream set to false, ReadAtLeast returns however many bytes it got,
            // so len may be short of the request; decoding then covers only those bytes.
            var len = inputStream.ReadAtLeast(bytes, textLenInBytes, throwOnEndOfStream: false);

            if (len >= 2 && bytes[len - 2] == 0 && bytes[len - 1] == 0)
            {
                len -= 2;
            }

            // An odd byte count loses its last byte here, since only whole byte pairs become
            // characters.
            var result = new char[len >> 1];

            for (var i = 0; i + 1 < len; i += 2)
            {
                // Low byte first, then the high byte shifted left by 8: bytes 41 00 give the
                // character with code 0x41.
                var c = ((int)bytes[i]) + (((int)bytes[i + 1]) << 8);
                result[i >> 1] = (char)c;
            }

            var text = new string(result);

            bytes = null;
            result = null;

            return text;
        }

        /// <summary>
        /// Begins writing a document at the destination's StreamStartPosition. A placeholder header
        /// with the same field sequence as the final one is written so later sections land after
        /// it, then meta information follows after 4-byte padding. The position after the next
        /// padding becomes TextOffset, where the text starts; WriteEndDocumentV1 ends the text
        /// section by writing the analytics section wherever the stream has reached.
        /// </summary>
        public static void WriteStartDocumentV1(this BinaryDocumentDestination self, Guid versionId, IReadOnlyList<KeyValuePair<string, string>> metaInformation)
        {
            self.WithBinaryWriter(self.StreamStartPosition, writer =>
            {
                writer.WriteHeaderV1(Header.DummyHeader); // need to write something to complete later, will be rewritten at end
            });

            self.OutputStream.EnsureAtBoundary();

            self.WithBinaryWriter(writer =>
            {
                // WriteMetaInformationV1 returns an absolute position; subtracting
                // StreamStartPosition makes it relative like every header offset.
                self.Header.MetaInformationOffset = writer.WriteMetaInformationV1(versionId, metaInformation) - self.StreamStartPosition;
            });

            self.OutputStream.EnsureAtBoundary();

            self.Header.TextOffset = self.OutputStream.Position - self.StreamStartPosition;
        }

        /// <summary>
        /// Finishes the document by appending the remaining sections in a fixed order, recording
        /// each start as a relative offset in the header, then overwriting the placeholder header.
        /// The order must stay as readers expect: DecodeInstructionsV1 measures the
        /// extended-instruction section up to LanguageMapOffset, and the text length runs up to
        /// AnalyticsDocumentOffset, so putting another section between either pair would change
        /// those lengths.
        /// </summary>
        public static void WriteEndDocumentV1(this BinaryDocumentDestination self)
        {
            self.Header.Version = VersionHeader.Version1;

            self.WithBinaryWriter(writer =>
            {
                // Written with no padding before it, so the text section ends exactly where this
                // one starts and the reader's text byte count contains no padding.
                self.Header.AnalyticsDocumentOffset = writer.WriteAnalyticsDocumentV1(self.Document) - self.StreamStartPosition;

                // Instructions with variable-size data write it to this temporary stream and store
                // its position in the instruction record. Those positions count from the start of
                // the temporary stream, which is why it is copied below as one block and read back
                // as one buffer starting at ExtendedInstructionsOffset.
                var tempStream = new MemoryStream();
                var extendedInformationWriter = new BinaryWriter(tempStream, Encoding.UTF8, true);

                self.Header.InstructionsOffset = writer.WriteInstructionsV1(self.Instructions, extendedInformationWriter) - self.StreamStartPosition;

                // Flushing makes sure every byte written through the extended writer is in the
                // temporary stream before it is copied.
                extendedInformationWriter.Flush();
                writer.EnsureAtBoundary();

                // The padding after this copy is counted into the extended section by the reader,
                // which measures up to LanguageMapOffset; it only adds unused bytes past the last
                // entry, so stored positions stay valid.
                self.Header.ExtendedInstructionsOffset = writer.WriteContents(tempStream) - self.StreamStartPosition;

                writer.EnsureAtBoundary();

                self.Header.LanguageMapOffset = writer.WriteLanguageMapV1(self.LanguageMap) - self.StreamStartPosition;

                writer.EnsureAtBoundary();

                self.Header.ParagraphStylesOffset = writer.WriteParagraphStylesV1(self.ParagraphStyles) - self.StreamStartPosition;

                writer.EnsureAtBoundary();

                self.Header.CharacterStylesOffset = writer.WriteCharacterStylesV1(self.CharacterStyles) - self.StreamStartPosition;

                writer.EnsureAtBoundary();

                self.Header.TableStylesOffset = writer.WriteTableStylesV1(self.TableStyles) - self.StreamStartPosition;

                writer.EnsureAtBoundary();

                self.Header.TableCellStylesOffset = writer.WriteTableCellStylesV1(self.TableCellStyles) - self.StreamStartPosition;

                writer.EnsureAtBoundary();

                self.Header.AdditionalStreamsOffset = writer.WriteStreamsV1(self.AdditionalStreams) - self.StreamStartPosition;

                writer.EnsureAtBoundary();
            });

            // Saved so the stream can be left at the end of the document after the header rewrite
            // moves it back to the start.
            var endOfSectionFileLength = self.OutputStream.Position;

            self.Header.EndOfFileOffset = self.OutputStream.Position - self.StreamStartPosition;

            // Overwrites the placeholder in place; WriteHeaderV1 emits the same field sequence for
            // any header, so it lands on the bytes reserved by WriteStartDocumentV1.
            self.WithBinaryWriter(self.StreamStartPosition, writer =>
            {
                writer.WriteHeaderV1(self.Header);
            });

            self.OutputStream.Position = endOfSectionFileLength;
        }

        /// <summary>
        /// Runs action with a writer at the current position; -1 tells the other overload not to
        /// seek.
        /// </summary>
        private static void WithBinaryWriter(this BinaryDocumentDestination self, Action<BinaryWriter> action)
        {
            WithBinaryWriter(self, -1, action);
        }

        /// <summary>
        /// Runs action with a fresh writer over the destination's output stream, first seeking to
        /// position when it is non-negative. The stream stays open, and the writer is flushed
        /// afterwards so its bytes have reached the stream before the caller reads the position.
        /// </summary>
        private static void WithBinaryWriter(this BinaryDocumentDestination self, long position, Action<BinaryWriter> action)
        {
            if (position >= 0)
            {
                self.OutputStream.Position = position;
            }

            var writer = new BinaryWriter(self.OutputStream, Encoding.UTF8, leaveOpen: true);

            action(writer);

            writer.Flush();
        }

        private static void WithBinaryWriter(this Stream self, Action<BinaryWriter> action)
        {
            WithBinaryWriter(self, -1, action);
        }

        /// <summary>
        /// Same as the destination overload but for any stream; used when rewriting headers of an
        /// existing document.
        /// </summary>
        private static void WithBinaryWriter(this Stream self, long position, Action<BinaryWriter> action)
        {
            if (position >= 0)
            {
                self.Position = position;
            }

            var writer = new BinaryWriter(self, Encoding.UTF8, leaveOpen: true);

            action(writer);

            writer.Flush();
        }

        /// <summary>
        /// Runs action with a reader at the current position.
        /// </summary>
        private static TResult WithBinaryReader<TResult>(this Stream self, Func<BinaryReader, TResult> action)
        {
            return self.WithBinaryReader(-1, action);
        }

        /// <summary>
        /// Runs action with a fresh reader over the stream, seeking first when position is
        /// non-negative. leaveOpen keeps the stream open for the next section read.
        /// </summary>
        private static TResult WithBinaryReader<TResult>(this Stream self, long position, Func<BinaryReader, TResult> action)
        {
            if (position >= 0)
            {
                self.Position = position;
            }

            var reader = new BinaryReader(self, Encoding.UTF8, leaveOpen: true);

            return action(reader);
        }

        /// <summary>
        /// Writes the version id followed by twelve section offsets, which ReadHeaderV1 reads back
        /// as 64-bit values in this same order. A header with no version set gets
        /// VersionHeader.Unknown's id written in its place.
        /// </summary>
        private static void WriteHeaderV1(this BinaryWriter writer, Header header)
        {
            writer.WriteVersionHeaderV1(header.Version ?? VersionHeader.Unknown);
            writer.Write(header.MetaInformationOffset);
            writer.Write(header.TextOffset);
            writer.Write(header.AnalyticsDocumentOffset);
            writer.Write(header.InstructionsOffset);
            writer.Write(header.ExtendedInstructionsOffset);
            writer.Write(header.LanguageMapOffset);
            writer.Write(header.ParagraphStylesOffset);
            writer.Write(header.CharacterStylesOffset);
            writer.Write(header.TableStylesOffset);
            writer.Write(header.TableCellStylesOffset);
            writer.Write(header.AdditionalStreamsOffset);
            writer.Write(header.EndOfFileOffset);
        }

        /// <summary>
        /// Returns null when the version id is unknown or the stream is too short, so callers can
        /// treat the input as not a document. Both plain and versioned ids are accepted, so for a
        /// versioned document the last field read into EndOfFileOffset is the slot where the
        /// versioned header keeps ExtendedHeaderOffset.
        /// </summary>
        private static Header ReadHeaderV1(this BinaryReader reader)
        {
            var version = reader.ReadVersionHeaderV1();

            if (version == null)
            {
                return null;
            }

            return new Header
            {
                Version = version,
                MetaInformationOffset = reader.ReadInt64(),
                TextOffset = reader.ReadInt64(),
                AnalyticsDocumentOffset = reader.ReadInt64(),
                InstructionsOffset = reader.ReadInt64(),
                ExtendedInstructionsOffset = reader.ReadInt64(),
                LanguageMapOffset = reader.ReadInt64(),
                ParagraphStylesOffset = reader.ReadInt64(),
                CharacterStylesOffset = reader.ReadInt64(),
                TableStylesOffset = reader.ReadInt64(),
                TableCellStylesOffset = reader.ReadInt64(),
                AdditionalStreamsOffset = reader.ReadInt64(),
                EndOfFileOffset = reader.ReadInt64()
            };
        }

        /// <summary>
        /// Only the version id itself is stored for the version.
        /// </summary>
        private static void WriteVersionHeaderV1(this BinaryWriter writer, VersionHeader header)
        {
            writer.Write(header.VersionId);
        }

        /// <summary>
        /// Maps the stored id to one of the two known versions and returns null for anything else,
        /// including streams too short to hold an id. The two legacy ids are not treated as
        /// unknown: they throw, so such input is refused instead of being reported as a
        /// non-document.
        /// </summary>
        private static VersionHeader ReadVersionHeaderV1(this BinaryReader reader)
        {
            try
            {
                var versionId = reader.ReadGuid();

                if (versionId == VersionHeader.Version1Id)
                {
                    return VersionHeader.Version1;
                }

                if (versionId == VersionHeader.VersionedDocumentVersion1Id)
                {
                    return VersionHeader.VersionedDocumentVersion1;
                }

                if (versionId == VersionHeader.Version1IdLegacy || versionId == VersionHeader.VersionedDocumentVersion1IdLegacy)
                {
                    throw new Exception("This document is in the old ATEXT 3.0 format before the paragraph separator revision. You must discard your library and start from scratch.");
                }

                return null;
            }
            catch (EndOfStreamException)
            {
                return null;
            }
        }

        /// <summary>
        /// Same layout as WriteHeaderV1 except the last slot holds ExtendedHeaderOffset, where the
        /// versions header lies, instead of EndOfFileOffset.
        /// </summary>
        private static void WriteVersionedDocumentHeaderV1(this BinaryWriter writer, VersionedDocumentHeader header)
        {
            writer.WriteVersionHeaderV1(header.Version ?? VersionHeader.Unknown);
            writer.Write(header.MetaInformationOffset);
            writer.Write(header.TextOffset);
            writer.Write(header.AnalyticsDocumentOffset);
            writer.Write(header.InstructionsOffset);
            writer.Write(header.ExtendedInstructionsOffset);
            writer.Write(header.LanguageMapOffset);
            writer.Write(header.ParagraphStylesOffset);
            writer.Write(header.CharacterStylesOffset);
            writer.Write(header.TableStylesOffset);
            writer.Write(header.TableCellStylesOffset);
            writer.Write(header.AdditionalStreamsOffset);
            writer.Write(header.ExtendedHeaderOffset);
        }

        /// <summary>
        /// Accepts only the versioned-document id; a plain document yields null so callers can fall
        /// back to ReadHeaderV1.
        /// </summary>
        private static VersionedDocumentHeader ReadVersionedDocumentHeaderV1(this BinaryReader reader)
        {
            var version = reader.ReadVersionHeaderV1();

            if (version == null)
            {
                return null;
            }

            if (version != VersionHeader.VersionedDocumentVersion1)
            {
                return null;
            }

            return new VersionedDocumentHeader
            {
                Version = version,
                MetaInformationOffset = reader.ReadInt64(),
                TextOffset = reader.ReadInt64(),
                AnalyticsDocumentOffset = reader.ReadInt64(),
                InstructionsOffset = reader.ReadInt64(),
                ExtendedInstructionsOffset = reader.ReadInt64(),
                LanguageMapOffset = reader.ReadInt64(),
                ParagraphStylesOffset = reader.ReadInt64(),
                CharacterStylesOffset = reader.ReadInt64(),
                TableStylesOffset = reader.ReadInt64(),
                TableCellStylesOffset = reader.ReadInt64(),
                AdditionalStreamsOffset = reader.ReadInt64(),
                ExtendedHeaderOffset = reader.ReadInt64()
            };
        }

        /// <summary>
        /// Reads only the Document part of a stored document: header, meta information, text and
        /// analytics section, skipping instructions, styles and streams. Returns null when the
        /// stream does not start with a known version id.
        /// </summary>
        public static Document GetDocument(Stream inputStream)
        {
            Contract.RequiresNotNull(inputStream, nameof(inputStream));

            if (!inputStream.CanRead || !inputStream.CanSeek)
            {
                throw new ArgumentOutOfRangeException(nameof(inputStream));
            }

            var streamStartPosition = inputStream.Position;

            var header = inputStream.WithBinaryReader(BinaryHelperV1.ReadHeaderV1);

            if (header == null)
            {
                return null;
            }

            inputStream.Position = header.MetaInformationOffset + streamStartPosition;
            var (versionId, metaInformation) = inputStream.WithBinaryReader(BinaryHelperV1.ReadMetaInformationV1);

            var textLength = (int)(header.AnalyticsDocumentOffset - header.TextOffset);
            string text = BinaryHelperV1.ReadText(inputStream, streamStartPosition, header.TextOffset, textLength);

            inputStream.Position = header.AnalyticsDocumentOffset + streamStartPosition;
            return inputStream.WithBinaryReader(reader => BinaryHelperV1.ReadAnalyticsDocumentV1(reader, text, versionId, metaInformation));
        }

        /// <summary>
        /// Writes the analytics data as the natural length followed by five counted lists;
        /// ReadAnalyticsDocumentV1 reads the same items in the same order, so the two must change
        /// together.
        /// </summary>
        private static long WriteAnalyticsDocumentV1(this BinaryWriter writer, Document document)
        {
            writer.Flush();
            var start = writer.BaseStream.Position;

            writer.Write(document.NaturalLength);
            writer.WriteCounted(document.MultiCodeUnitGraphemeClusters, writer.WriteGraphemeClusterV1);
            writer.WriteCounted(document.CodeUnitIndexContentRunInfos, writer.WriteCodeUnitIndexContentRunInfoV1);
            writer.WriteCounted(document.RunToCodeUnitIndexMappings, writer.WriteRunToCodeUnitIndexMappingV1);
            writer.WriteCounted(document.LanguageMap, StreamExtension.WriteStringOrNull);
            writer.WriteCounted(document.BookmarkRangeToCodeUnitIndexMappings, writer.WriteBookmarkRangeToCodeUnitIndexMappingV1);

            return start;
        }

        /// <summary>
        /// Rebuilds a Document from the section written by WriteAnalyticsDocumentV1, attaching the
        /// text, version id and meta information that the caller has already read.
        /// </summary>
        private static Document ReadAnalyticsDocumentV1(this BinaryReader reader, string text, Guid versionId, IReadOnlyList<KeyValuePair<string, string>> metaInformation)
        {
            var naturalLength = reader.ReadInt32();
            var multiCodeUnitGraphemeClusters = reader.ReadCounted(reader.ReadGraphemeClusterV1);
            var codeUnitIndexContentRunInfos = reader.ReadCounted(reader.ReadCodeUnitIndexContentRunInfoV1);
            var runToCodeUnitIndexMappings = reader.ReadCounted(reader.ReadRunToCodeUnitIndexMappingV1);
            var languageMap = reader.ReadCounted(StreamExtension.ReadStringOrNull);
            var bookmarkRangeToCodeUnitIndexMappings = reader.ReadCounted(reader.ReadBookmarkRangeToCodeUnitIndexMappingV1);

            return new Document(text, naturalLength, multiCodeUnitGraphemeClusters, codeUnitIndexContentRunInfos, runToCodeUnitIndexMappings, languageMap, bookmarkRangeToCodeUnitIndexMappings, versionId, metaInformation);
        }


        /// <summary>
        /// Writes the version id followed by a counted list of key/value pairs, either side of
        /// which may be null, and returns the section's absolute start.
        /// </summary>
        private static long WriteMetaInformationV1(this BinaryWriter writer, Guid versionId, IReadOnlyList<KeyValuePair<string, string>> metaInformation)
        {
            writer.Flush();
            var position = writer.BaseStream.Position;
            writer.Write(versionId);
            writer.WriteCounted(metaInformation, pair =>
            {
                writer.WriteStringOrNull(pair.Key);
                writer.WriteStringOrNull(pair.Value);
            });
            return position;
        }

        /// <summary>
        /// Mirror of WriteMetaInformationV1; the pair count is checked by ReadCount before the
        /// array is sized from it.
        /// </summary>
        private static (Guid, IReadOnlyList<KeyValuePair<string, string>>) ReadMetaInformationV1(this BinaryReader reader)
        {
            var versionId = reader.ReadGuid();

            var count = reader.ReadCount();

            var list = new KeyValuePair<string, string>[count];
            for (var i = 0; i < count; i++)
            {
                var key = reader.ReadStringOrNull();
                var value = reader.ReadStringOrNull();
                list[i] = new KeyValuePair<string, string>(key, value);
            }

            return (versionId, list);
        }

        /// <summary>
        /// Three ints per cluster, which ReadGraphemeClusterV1 reads back in this order.
        /// </summary>
        private static void WriteGraphemeClusterV1(this BinaryWriter writer, GraphemeCluster graphemeCluster)
        {
            writer.Write(graphemeCluster.NaturalIndex);
            writer.Write(graphemeCluster.CodeUnitIndex);
            writer.Write(graphemeCluster.CodeUnitLength);
        }

        private static GraphemeCluster ReadGraphemeClusterV1(this BinaryReader reader)
        {
            return new GraphemeCluster(
                reader.ReadInt32(),
                reader.ReadInt32(),
                reader.ReadInt32());
        }

        /// <summary>
        /// Four ints per entry, passed back to the constructor by the reader in this same order.
        /// </summary>
        private static void WriteCodeUnitIndexContentRunInfoV1(this BinaryWriter writer, CodeUnitIndexContentRunInfo info)
        {
            writer.Write(info.RunId);
            writer.Write(info.CodeUnitIndex);
            writer.Write(info.EncodedLength);
            writer.Write(info.Data);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private static CodeUnitIndexContentRunInfo ReadCodeUnitIndexContentRunInfoV1(this BinaryReader reader)
        {
            return new CodeUnitIndexContentRunInfo(
                reader.ReadInt32(),
                reader.ReadInt32(),
                reader.ReadInt32(),
                reader.ReadInt32());
        }

        /// <summary>
        /// Three ints per mapping, read back in this order.
        /// </summary>
        private static void WriteRunToCodeUnitIndexMappingV1(this BinaryWriter writer, RunToCodeUnitIndexMapping mapping)
        {
            writer.Write(mapping.RunId);
            writer.Write(mapping.CodeUnitIndex);
            writer.Write(mapping.EncodedLength);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private static RunToCodeUnitIndexMapping ReadRunToCodeUnitIndexMappingV1(this BinaryReader reader)
        {
            return new RunToCodeUnitIndexMapping(
                reader.ReadInt32(),
                reader.ReadInt32(),
                reader.ReadInt32());
        }


        /// <summary>
        /// Three ints per bookmark range; this writer is also reused for the bookmark ranges of
        /// stored versions.
        /// </summary>
        private static void WriteBookmarkRangeToCodeUnitIndexMappingV1(this BinaryWriter writer, BookmarkRange mapping)
        {
            writer.Write(mapping.BookmarkId);
            writer.Write(mapping.CodeUnitIndex);
            writer.Write(mapping.CodeUnitLength);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private static BookmarkRange ReadBookmarkRangeToCodeUnitIndexMappingV1(this BinaryReader reader)
        {
            return new BookmarkRange(
                reader.ReadInt32(),
                reader.ReadInt32(),
                reader.ReadInt32());
        }

        /// <summary>
        /// Each instruction writes a fixed-size record to writer and may add variable data to
        /// extendedInformationWriter; WriteCounted supplies the count prefix the decoder reads
        /// first.
        /// </summary>
        private static long WriteInstructionsV1(this BinaryWriter writer, List<Instruction> instructions, BinaryWriter extendedInformationWriter)
        {
            return writer.WriteCounted(instructions, instruction => instruction.EncodeV1(writer, extendedInformationWriter));
        }

        /// <summary>
        /// Each additional stream is stored as its 64-bit length followed by its full contents;
        /// ReadStreamOffsets walks this layout by skipping the length plus 8 bytes per entry.
        /// </summary>
        private static long WriteStreamsV1(this BinaryWriter writer, IReadOnlyList<Stream> streams)
        {
            return writer.WriteCounted(streams, stream =>
            {
                writer.Write(stream.Length);
                WriteContents(writer, stream);
            });
        }

        /// <summary>
        /// Builds absolute ranges for the stored streams without reading their bytes. With the
        /// first entry at position P and a length of 100, the range starts at P+8, just after the
        /// length field, with length 100, and the next entry is at P+108.
        /// </summary>
        private static IReadOnlyList<LongRange> ReadStreamOffsets(this Stream stream)
        {
            // After the count is read, the stream position is where the first entry's length field
            // lies.
            var count = stream.WithBinaryReader(reader => reader.ReadCount());
            var resultOffsets = new LongRange[count];
            var pos = stream.Position;
            for (var i = 0; i < count; ++i)
            {
                // Each length is read at an explicit position because the loop jumps over stream
                // contents instead of reading them.
                stream.Position = pos;
                var streamLength = stream.WithBinaryReader(r => r.ReadInt64());
                resultOffsets[i] = LongRange.StartLength(pos + 8, streamLength);
                pos += (streamLength + 8);
            }
            return resultOffsets;
        }

        #region Language Map

        /// <summary>
        /// Stores language names ordered by their assigned index and drops the indexes themselves,
        /// so a name's place in the written list stands for its index. Names use BinaryWriter's
        /// length-prefixed string form, which cannot hold null.
        /// </summary>
        private static long WriteLanguageMapV1(this BinaryWriter writer, Dictionary<string, int> languageMap)
        {
            var languages = languageMap
                .OrderBy(pair => pair.Value)
                .Select(pair => pair.Key)
                .ToArray();

            writer.Flush();
            var start = writer.BaseStream.Position;

            writer.Write(languages.Length);
            for (var i = 0; i < languages.Length; i++)
            {
                writer.Write(languages[i]);
            }

            return start;
        }

        /// <summary>
        /// Reads the names into slots 1 to count, leaving slot 0 null. A stored list of en, de
        /// gives null, en, de, so an index from the map's values lines up with the list position
        /// when those values run from 1 upward.
        /// </summary>
        private static IReadOnlyList<string> ReadLanguageMapV1(this BinaryReader reader)
        {
            var count = reader.ReadCount();
            count++;

            var list = new string[count];

            for (var i = 1; i < count; ++i)
            {
                list[i] = reader.ReadString();
            }

            return list;
        }

        #endregion

        #region Style Tables

        private static long WriteParagraphStylesV1(this BinaryWriter writer, List<DocumentModel.ParagraphStyle> styles)
        {
            return writer.WriteCounted(styles, writer.WriteParagraphStyleV1);
        }

        /// <summary>
        /// Field order must match the constructor arguments read in ReadParagraphStyleV1; tab stops
        /// are a nested counted list of twips.
        /// </summary>
        private static void WriteParagraphStyleV1(this BinaryWriter writer, DocumentModel.ParagraphStyle style)
        {
            writer.Write(style.LeftIndent);
            writer.Write(style.RightIndent);
            writer.Write(style.SpacingBefore);
            writer.Write(style.SpacingAfter);
            writer.Write(style.Alignment);
            writer.Write(style.FirstLineIndent);
            writer.Write(style.LineSpacing);
            writer.Write(style.DefaultTabStopSpacing);
            writer.WriteCounted(style.TabStops, writer.Write);
            writer.Write(style.Direction);
            writer.Write(style.SemanticIntent);
        }

        private static IReadOnlyList<DocumentModel.ParagraphStyle> ReadParagraphStylesV1(this BinaryReader reader)
        {
            return reader.ReadCounted(reader.ReadParagraphStyleV1);
        }

        private static DocumentModel.ParagraphStyle ReadParagraphStyleV1(this BinaryReader reader)
        {
            return new DocumentModel.ParagraphStyle(
                leftIndent: reader.ReadTwip(),
                rightIndent: reader.ReadTwip(),
                spacingBefore: reader.ReadTwip(),
                spacingAfter: reader.ReadTwip(),
                alignment: reader.ReadParagraphAlignment(),
                firstLineIndent: reader.ReadTwip(),
                lineSpacing: reader.ReadLineSpacing(),
                defaultTabStopSpacing: reader.ReadTwip(),
                tabStops: reader.ReadCounted(reader.ReadTwip),
                direction: reader.ReadDirection(),
                semanticIntent: reader.ReadSemanticIntent());
        }

        private static long WriteCharacterStylesV1(this BinaryWriter writer, List<DocumentModel.CharacterStyle> styles)
        {
            return writer.WriteCounted(styles, writer.WriteCharacterStyleV1);
        }

        /// <summary>
        /// Writes the character-style fields with the effects object flattened into strike-through
        /// and script; ReadCharacterStyleV1 reads them back in this order.
        /// </summary>
        private static void WriteCharacterStyleV1(this BinaryWriter writer, DocumentModel.CharacterStyle style)
        {
            writer.Write(style.FontFamily);
            writer.Write(style.FontSize);
            writer.Write(style.FontStyle);
            writer.Write(style.Underline);
            writer.Write(style.Effects.StrikeTrough);
            writer.Write(style.Effects.Script);
            writer.Write(style.Color);
            writer.Write(style.Background);
        }

        private static IReadOnlyList<DocumentModel.CharacterStyle> ReadCharacterStylesV1(this BinaryReader reader)
        {
            return reader.ReadCounted(reader.ReadCharacterStyleV1);
        }

        private static DocumentModel.CharacterStyle ReadCharacterStyleV1(this BinaryReader reader)
        {
            return new DocumentModel.CharacterStyle(
                fontFamily: reader.ReadFontFamily(),
                fontSize: reader.ReadFontSize(),
                fontStyle: reader.ReadFontStyle(),
                underline: reader.ReadUnderline(),
                effects: new DocumentModel.TextEffects(
                    strikeTrough: reader.ReadStrikeTrough(),
                    script: reader.ReadScript()),
                color: reader.ReadColor(),
                background: reader.ReadColor());
        }

        private static long WriteTableStylesV1(this BinaryWriter writer, List<DocumentModel.TableStyle> styles)
        {
            return writer.WriteCounted(styles, writer.WriteTableStyleV1);
        }

        private static void WriteTableStyleV1(this BinaryWriter writer, DocumentModel.TableStyle style)
        {
            writer.Write(style.LeftIndent);
            writer.Write(style.RightIndent);
            writer.Write(style.SpacingBefore);
            writer.Write(style.SpacingAfter);
            writer.Write(style.Alignment);
            writer.Write(style.Direction);
        }

        private static IReadOnlyList<DocumentModel.TableStyle> ReadTableStylesV1(this BinaryReader reader)
        {
            return reader.ReadCounted(reader.ReadTableStyleV1);
        }

        private static DocumentModel.TableStyle ReadTableStyleV1(this BinaryReader reader)
        {
            return new DocumentModel.TableStyle(
                leftIndent: reader.ReadTwip(),
                rightIndent: reader.ReadTwip(),
                spacingBefore: reader.ReadTwip(),
                spacingAfter: reader.ReadTwip(),
                alignment: reader.ReadHorizontalAlignment(),
                direction: reader.ReadDirection());
        }

        private static long WriteTableCellStylesV1(this BinaryWriter writer, List<DocumentModel.TableCellStyle> styles)
        {
            return writer.WriteCounted(styles, writer.WriteTableCellStyleV1);
        }

        /// <summary>
        /// Both the uniform border and all four explicit borders are written whichever form the
        /// style uses, so every record has the same size; HasExplicitBorder tells the reader which
        /// ones apply.
        /// </summary>
        private static void WriteTableCellStyleV1(this BinaryWriter writer, DocumentModel.TableCellStyle style)
        {
            writer.Write(style.VerticalAlignment);

            writer.Write(style.HasExplicitBorder);

            writer.Write(style.Border);
            writer.Write(style.ExplicitLeftBorder);
            writer.Write(style.ExplicitTopBorder);
            writer.Write(style.ExplicitRightBorder);
            writer.Write(style.ExplicitBottomBorder);

            writer.Write(style.Background);
        }

        private static IReadOnlyList<DocumentModel.TableCellStyle> ReadTableCellStylesV1(this BinaryReader reader)
        {
            return reader.ReadCounted(reader.ReadTableCellStyleV1);
        }

        /// <summary>
        /// Reads every field first because the record always holds all borders, then picks the
        /// constructor by the flag: the four explicit borders when set, otherwise the single
        /// border.
        /// </summary>
        private static DocumentModel.TableCellStyle ReadTableCellStyleV1(this BinaryReader reader)
        {
            var verticalAlignment = reader.ReadVerticalAlignment();
            var hasExplicitBorder = reader.ReadBoolean();
            var border = reader.ReadBorder();
            var explicitLeftBorder = reader.ReadBorder();
            var explicitTopBorder = reader.ReadBorder();
            var explicitRightBorder = reader.ReadBorder();
            var explicitBottomBorder = reader.ReadBorder();
            var background = reader.ReadColor();

            if (hasExplicitBorder)
            {
                return new DocumentModel.TableCellStyle(
                    verticalAlignment: verticalAlignment,
                    explicitLeftBorder: explicitLeftBorder,
                    explicitTopBorder: explicitTopBorder,
                    explicitRightBorder: explicitRightBorder,
                    explicitBottomBorder: explicitBottomBorder,
                    background: background);
            }

            return new DocumentModel.TableCellStyle(
                verticalAlignment: verticalAlignment,
                border: border,
                background: background);
        }

        #region DocumentModel Types

        /// <summary>
        /// Twips are stored as their raw integer value.
        /// </summary>
        private static void Write(this BinaryWriter writer, DocumentModel.Twip value)
        {
            writer.Write(value.Value);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private static DocumentModel.Twip ReadTwip(this BinaryReader reader)
        {
            return new DocumentModel.Twip(reader.ReadInt32());
        }



        /// <summary>
        /// Enums are stored as their integer value and cast back unchanged, so an unknown number
        /// read from a file becomes an undefined enum value instead of an error.
        /// </summary>
        private static void Write(this BinaryWriter writer, DocumentModel.ParagraphAlignment value)
        {
            writer.Write((int)value);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private static DocumentModel.ParagraphAlignment ReadParagraphAlignment(this BinaryReader reader)
        {
            return (DocumentModel.ParagraphAlignment)reader.ReadInt32();
        }



        /// <summary>
        /// Line spacing is stored in tenths of a line: 1.5 lines becomes 15 and reads back as 1.5,
        /// while finer fractions are rounded away.
        /// </summary>
        private static void Write(this BinaryWriter writer, DocumentModel.LineSpacing value)
        {
            writer.Write((int)MathExtensions.Round(value.Lines * 10d));
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private static DocumentModel.LineSpacing ReadLineSpacing(this BinaryReader reader)
        {
            return DocumentModel.LineSpacing.FromLines(reader.ReadInt32() / 10.0);
        }



        private static void Write(this BinaryWriter writer, DocumentModel.Direction value)
        {
            writer.Write((int)value);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private static DocumentModel.Direction ReadDirection(this BinaryReader reader)
        {
            return (DocumentModel.Direction)reader.ReadInt32();
        }



        /// <summary>
        /// SemanticIntent is stored as 16 bits, unlike the other enums here, which take 32.
        /// </summary>
        private static void Write(this BinaryWriter writer, DocumentModel.SemanticIntent value)
        {
            writer.Write((ushort)value);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private static DocumentModel.SemanticIntent ReadSemanticIntent(this BinaryReader reader)
        {
            return (DocumentModel.SemanticIntent)reader.ReadUInt16();
        }


        /// <summary>
        /// Font families use their persisted string form, which may be null.
        /// </summary>
        private static void Write(this BinaryWriter writer, DocumentModel.FontFamily value)
        {
            writer.WriteStringOrNull(value.ToPersistString());
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private static DocumentModel.FontFamily ReadFontFamily(this BinaryReader reader)
        {
            return DocumentModel.FontFamily.FromPersistString(reader.ReadStringOrNull());
        }



        /// <summary>
        /// Font size is stored in half points: 10.5 pt becomes 21 and reads back as 10.5.
        /// </summary>
        private static void Write(this BinaryWriter writer, DocumentModel.FontSize value)
        {
            writer.Write((int)MathExtensions.Round(value.Points * 2d));
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private static DocumentModel.FontSize ReadFontSize(this BinaryReader reader)
        {
            return DocumentModel.FontSize.FromPoints(reader.ReadInt32() / 2.0);
        }



        private static void Write(this BinaryWriter writer, DocumentModel.FontStyle value)
        {
            writer.Write((int)value);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private static DocumentModel.FontStyle ReadFontStyle(this BinaryReader reader)
        {
            return (DocumentModel.FontStyle)reader.ReadInt32();
        }



        private static void Write(this BinaryWriter writer, DocumentModel.Underline value)
        {
            writer.Write((int)value);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private static DocumentModel.Underline ReadUnderline(this BinaryReader reader)
        {
            return (DocumentModel.Underline)reader.ReadInt32();
        }



        private static void Write(this BinaryWriter writer, DocumentModel.Script value)
        {
            writer.Write((int)value);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private static DocumentModel.Script ReadScript(this BinaryReader reader)
        {
            return (DocumentModel.Script)reader.ReadInt32();
        }



        private static void Write(this BinaryWriter writer, DocumentModel.StrikeTrough value)
        {
            writer.Write((int)value);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private static DocumentModel.StrikeTrough ReadStrikeTrough(this BinaryReader reader)
        {
            return (DocumentModel.StrikeTrough)reader.ReadInt32();
        }



        /// <summary>
        /// Colors are stored as their raw 32-bit value.
        /// </summary>
        private static void Write(this BinaryWriter writer, DocumentModel.Color value)
        {
            writer.Write(value.Value);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private static DocumentModel.Color ReadColor(this BinaryReader reader)
        {
            return DocumentModel.Color.FromValue(reader.ReadInt32());
        }



        private static void Write(this BinaryWriter writer, DocumentModel.HorizontalAlignment value)
        {
            writer.Write((int)value);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private static DocumentModel.HorizontalAlignment ReadHorizontalAlignment(this BinaryReader reader)
        {
            return (DocumentModel.HorizontalAlignment)reader.ReadInt32();
        }



        private static void Write(this BinaryWriter writer, DocumentModel.VerticalAlignment value)
        {
            writer.Write((int)value);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private static DocumentModel.VerticalAlignment ReadVerticalAlignment(this BinaryReader reader)
        {
            return (DocumentModel.VerticalAlignment)reader.ReadInt32();
        }



        /// <summary>
        /// A border is its width in twips, its style, then its color, read back in the same order
        /// by ReadBorder.
        /// </summary>
        private static void Write(this BinaryWriter writer, DocumentModel.Border value)
        {
            writer.Write(value.Width);
            writer.Write(value.Style);
            writer.Write(value.Color);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private static DocumentModel.Border ReadBorder(this BinaryReader reader)
        {
            return new DocumentModel.Border(
                reader.ReadTwip(),
                reader.ReadBorderStyle(),
                reader.ReadColor());
        }



        private static void Write(this BinaryWriter writer, DocumentModel.BorderStyle value)
        {
            writer.Write((int)value);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private static DocumentModel.BorderStyle ReadBorderStyle(this BinaryReader reader)
        {
            return (DocumentModel.BorderStyle)reader.ReadInt32();
        }
        #endregion

        #endregion

        #region Encode


        /// <summary>
        /// Bookmark instructions carry only the bookmark id, which the decoder reads back as
        /// Value1.
        /// </summary>
        public static void EncodeWorkerV1(this EndBookmarkRange self, BinaryWriter writer)
        {
            writer.Write(new EncodedInstruction(InstructionType.EndBookmarkRange, self.BookmarkId));
        }

        public static void EncodeWorkerV1(this StartBookmarkRange self, BinaryWriter writer)
        {
            writer.Write(new EncodedInstruction(InstructionType.StartBookmarkRange, self.BookmarkId));
        }

        public static void EncodeWorkerV1(this CollapsedBookmarkRange self, BinaryWriter writer)
        {
            writer.Write(new EncodedInstruction(InstructionType.CollapsedBookmarkRange, self.BookmarkId));
        }

        /// <summary>
        /// The link target goes to the extended section, and the instruction stores where it
        /// starts; the decoder reads that position back as Value1 and seeks there in the extended
        /// buffer.
        /// </summary>
        public static void EncodeWorkerV1(this StartHyperlink self, BinaryWriter writer, BinaryWriter extendedInformationWriter)
        {
            extendedInformationWriter.Flush();
            // Extended positions are taken from the temporary extended stream, so they count from
            // its start, not from the document.
            var extendedInformationOffset = (int)extendedInformationWriter.BaseStream.Position;

            extendedInformationWriter.WriteStringOrNull(self.Href);

            writer.Write(new EncodedInstruction(InstructionType.StartHyperlink, extendedInformationOffset));
        }

        public static void EncodeWorkerV1(this EndHyperlink self, BinaryWriter writer)
        {
            writer.Write(new EncodedInstruction(InstructionType.EndHyperlink));
        }

        /// <summary>
        /// Column widths are written as consecutive 32-bit values in the extended section, and the
        /// instruction keeps the style index, column count and where the widths begin. The decoder
        /// reads the width of column c at that position plus 4 times c.
        /// </summary>
        public static void EncodeWorkerV1(this StartTable self, BinaryWriter writer, BinaryWriter extendedInformationWriter)
        {
            extendedInformationWriter.Flush();
            var extendedInformationOffset = (int)extendedInformationWriter.BaseStream.Position;

            for (var i = 0; i < self.ColumnDefinitions.Count; ++i)
            {
                extendedInformationWriter.Write(self.ColumnDefinitions[i].Width.Value);
            }

            writer.Write(new EncodedInstruction(InstructionType.StartTable, self.TableStyleIndex, self.ColumnDefinitions.Count, extendedInformationOffset));
        }

        public static void EncodeWorkerV1(this EndTable self, BinaryWriter writer)
        {
            writer.Write(new EncodedInstruction(InstructionType.EndTable));
        }

        public static void EncodeWorkerV1(this StartTableRow self, BinaryWriter writer)
        {
            writer.Write(new EncodedInstruction(InstructionType.StartTableRow));
        }

        /// <summary>
        /// Style indexes up to the threshold are stored directly in the instruction. Larger ones go
        /// to the extended section and the instruction stores the negated position instead, which
        /// the decoder recognizes as negative: an index stored at extended position 40 is recorded
        /// as -40 and read back from position 40.
        /// </summary>
        public static void EncodeWorkerV1(this StartTableCell self, BinaryWriter writer, BinaryWriter extendedInformationWriter)
        {
            if (self.TableCellStyleIndex > 0x7FFFFFE)
            {
                extendedInformationWriter.Flush();
                var extendedInformationOffset = (int)extendedInformationWriter.BaseStream.Position;

                extendedInformationWriter.Write(self.TableCellStyleIndex);

                writer.Write(new EncodedInstruction(InstructionType.StartTableCell, self.ColumnSpan, self.RowSpan, -extendedInformationOffset));
            }
            else
            {
                writer.Write(new EncodedInstruction(InstructionType.StartTableCell, self.ColumnSpan, self.RowSpan, self.TableCellStyleIndex));
            }
        }
        /// <summary>
        /// Image data in the extended section: width, height, image type and stream index as 32-bit
        /// values at +0, +4, +8 and +12, then the URL string or null at +16. The decoder reads
        /// these fixed positions, so this order cannot change without changing it too.
        /// </summary>
        public static void EncodeWorkerV1(this ImageRun self, BinaryWriter writer, BinaryWriter extendedInformationWriter)
        {
            extendedInformationWriter.Flush();
            var extendedInformationOffset = (int)extendedInformationWriter.BaseStream.Position;

            extendedInformationWriter.Write(self.Width.Value);
            extendedInformationWriter.Write(self.Height.Value);
            extendedInformationWriter.Write((int)self.Type);
            extendedInformationWriter.Write(self.StreamIndex);
            extendedInformationWriter.WriteStringOrNull(self.Url?.AbsoluteUri);

            writer.Write(new EncodedInstruction(InstructionType.ImageRun, self.RunId, extendedInformationOffset));
        }

        /// <summary>
        /// When both indexes fit in 14 bits they are packed into one word, language above character
        /// style: language 3 and style 5 give (3 &lt;&lt; 14) | 5 = 49157, which decodes to 49157
        /// &amp; 0x3FFF = 5 and 49157 &gt;&gt; 14 = 3. Otherwise bit 31 of the run id is set and
        /// both indexes go to the extended section, character style first. Bit 31 of the text
        /// offset carries the right-to-left flag, so run ids and text offsets must be non-negative.
        /// </summary>
        public static void EncodeWorkerV1(this TextRun self, BinaryWriter writer, BinaryWriter extendedInformationWriter)
        {
            if (self.CharacterStyleIndex < 16384 && self.LanguageIndex < 16384)
            {
                var extraInformation = (uint)((self.LanguageIndex << 14) | self.CharacterStyleIndex);
                writer.Write(new EncodedInstruction(InstructionType.TextRun, self.RunId, WithHighBit(self.TextOffset, self.IsRightToLeft), extraInformation));
            }
            else
            {
                extendedInformationWriter.Flush();
                var extendedInformationOffset = (int)extendedInformationWriter.BaseStream.Position;

                // The offset was captured before the two indexes are written, so it points at them
                // as the decoder expects.
                writer.Write(new EncodedInstruction(InstructionType.TextRun, WithHighBit(self.RunId, true), WithHighBit(self.TextOffset, self.IsRightToLeft), extendedInformationOffset));

                extendedInformationWriter.Write(self.CharacterStyleIndex);
                extendedInformationWriter.Write(self.LanguageIndex);
            }
        }

        /// <summary>
        /// Same encoding as TextRun, under its own instruction type.
        /// </summary>
        public static void EncodeWorkerV1(this NextParagraphRun self, BinaryWriter writer, BinaryWriter extendedInformationWriter)
        {
            if (self.CharacterStyleIndex < 16384 && self.LanguageIndex < 16384)
            {
                var extraInformation = (uint)((self.LanguageIndex << 14) | self.CharacterStyleIndex);
                writer.Write(new EncodedInstruction(InstructionType.NextParagraphRun, self.RunId, WithHighBit(self.TextOffset, self.IsRightToLeft), extraInformation));
            }
            else
            {
                extendedInformationWriter.Flush();
                var extendedInformationOffset = (int)extendedInformationWriter.BaseStream.Position;

                writer.Write(new EncodedInstruction(InstructionType.NextParagraphRun, WithHighBit(self.RunId, true), WithHighBit(self.TextOffset, self.IsRightToLeft), extendedInformationOffset));

                extendedInformationWriter.Write(self.CharacterStyleIndex);
                extendedInformationWriter.Write(self.LanguageIndex);
            }
        }

        /// <summary>
        /// The extended record holds paragraph style, list-item language and list-item character
        /// style at +0, +4 and +8, then a kind tag at +12: 0 for an unordered item followed by its
        /// text at +16, or 1 for an ordered item followed by its style at +16, value at +20 and
        /// suffix at +24. Any other list item kind throws.
        /// </summary>
        public static void EncodeWorkerV1(this StartListParagraph self, BinaryWriter writer, BinaryWriter extendedInformationWriter)
        {
            extendedInformationWriter.Flush();
            var extendedInformationOffset = (int)extendedInformationWriter.BaseStream.Position;

            extendedInformationWriter.Write(self.ParagraphStyleIndex);
            extendedInformationWriter.Write(self.ListItemLanguageIndex);
            extendedInformationWriter.Write(self.ListItemCharacterStyleIndex);

            if (self.ListItem is DocumentModel.UnorderedListItem unorderedListItem)
            {
                extendedInformationWriter.Write(0);
                extendedInformationWriter.WriteStringOrNull(unorderedListItem.Text);
            }
            else if (self.ListItem is DocumentModel.OrderedListItem orderedListItem)
            {
                extendedInformationWriter.Write(1);
                extendedInformationWriter.Write((int)orderedListItem.Style);
                extendedInformationWriter.Write(orderedListItem.Value);
                extendedInformationWriter.WriteStringOrNull(orderedListItem.Suffix);
            }
            else
            {
                throw new NotImplementedException();
            }

            // The instruction keeps the list item's text offset and run id, with bit 31 of the run
            // id holding the right-to-left flag.
            writer.Write(new EncodedInstruction(InstructionType.StartListParagraph, self.ListItemTextOffset, WithHighBit(self.ListItemRunId, self.ListItemIsRightToLeft), extendedInformationOffset));
        }

        /// <summary>
        /// Plain paragraphs need only the paragraph style index.
        /// </summary>
        public static void EncodeWorkerV1(this StartParagraph self, BinaryWriter writer)
        {
            writer.Write(new EncodedInstruction(InstructionType.StartParagraph, self.ParagraphStyleIndex));
        }

        /// <summary>
        /// Lazily decodes the instruction section into Instruction objects. As an iterator, nothing
        /// runs until enumeration starts; then the whole extended section is loaded into memory and
        /// instructions are read one 12-byte record at a time, so the input stream moves while
        /// enumeration is in progress. One mutable object per instruction kind is reused for every
        /// record, so a consumer must copy any values it keeps before moving on.
        /// </summary>
        public static IEnumerable<Instruction> DecodeInstructionsV1(this BinaryDocumentReader self, StrongBox<int> instructionCountReference = null)
        {
            // The extended section has no stored length; it runs up to the language map, which
            // WriteEndDocumentV1 writes right after it, padding included.
            var extendedInstructionsLength = self.InputStream.GetSectionLength(self.Header.ExtendedInstructionsOffset, self.Header.LanguageMapOffset);
            var extendedInstructionsBuffer = new byte[extendedInstructionsLength];
            self.InputStream.Position = self.Header.ExtendedInstructionsOffset + self.StreamStartPosition;
            self.InputStream.ReadAtLeast(extendedInstructionsBuffer, extendedInstructionsLength, throwOnEndOfStream: false);
            // Strings in the extended section are read through this stream view of the same
            // buffer, while fixed-size fields are read from the array directly.
            var extendedInstructionsStream = new MemoryStream(extendedInstructionsBuffer);

            // Shared instances, each overwritten by every record of its kind.
            var startParagraph = new StartParagraph();
            var startListParagraph = new StartListParagraph();
            var nextParagraphRun = new NextParagraphRun();
            var textRun = new TextRun();
            var imageRun = new ImageRun();
            var startTable = new StartTable();
            var startTableRow = new StartTableRow();
            var startTableCell = new StartTableCell();
            var endTable = new EndTable();
            var startHyperlink = new StartHyperlink();
            var endHyperlink = new EndHyperlink();
            var startBookmarkRange = new StartBookmarkRange();
            var endBookmarkRange = new EndBookmarkRange();
            var collapsedBookmarkRange = new CollapsedBookmarkRange();

            self.InputStream.Position = self.Header.InstructionsOffset + self.StreamStartPosition;

            using (var reader = new BinaryReader(self.InputStream, Encoding.UTF8, leaveOpen: true))
            {
                var count = reader.ReadInt32();

                // Set before any instruction is decoded, once enumeration has started, so a caller
                // can learn the total count early.
                if (instructionCountReference != null)
                {
                    instructionCountReference.Value = count;
                }

                for (var i = 0; i < count; ++i)
                {
                    var instruction = reader.ReadEncodedInstructionV1();

                    switch (instruction.InstructionType)
                    {
                        case InstructionType.StartParagraph:
                            {
                                startParagraph.ParagraphStyleIndex = instruction.Value1;

                                yield return startParagraph;
                            }

                            break;

                        case InstructionType.StartListParagraph:
                            {
                                startListParagraph.ListItemTextOffset = instruction.Value1;
                                // Value2 holds the list item's run id with the right-to-left flag
                                // in bit 31.
                                startListParagraph.ListItemRunId = WithoutHighBit(instruction.Value2);
                                startListParagraph.ListItemIsRightToLeft = GetHighBit(instruction.Value2);

                                var offset = instruction.Value3;

                                startListParagraph.ParagraphStyleIndex = ReadInt32(extendedInstructionsBuffer, offset + 0);
                                startListParagraph.ListItemLanguageIndex = ReadInt32(extendedInstructionsBuffer, offset + 4);
                                startListParagraph.ListItemCharacterStyleIndex = ReadInt32(extendedInstructionsBuffer, offset + 8);

                                var listItemType = ReadInt32(extendedInstructionsBuffer, offset + 12);

                                if (listItemType == 0)
                                {
                                    // For an unordered item the text string starts right after the
                                    // kind tag.
                                    startListParagraph.ListItem = new DocumentModel.UnorderedListItem(extendedInstructionsStream.WithBinaryReader(offset + 16, r => r.ReadStringOrNull()));
                                }
                                else if (listItemType == 1)
                                {
                                    var orderedListStyle = (DocumentModel.OrderedListStyle)ReadInt32(extendedInstructionsBuffer, offset + 16);
                                    var value = ReadInt32(extendedInstructionsBuffer, offset + 20);
                                    // The stored value is passed through ClampValue for the list
                                    // style before use.
                                    startListParagraph.ListItem = new DocumentModel.OrderedListItem(orderedListStyle, DocumentModel.OrderedListItem.ClampValue(orderedListStyle, value), extendedInstructionsStream.WithBinaryReader(offset + 24, r => r.ReadStringOrNull()));
                                }
                                else
                                {
                                    throw new NotImplementedException();
                                }

                                yield return startListParagraph;
                            }

                            break;

                        case InstructionType.NextParagraphRun:
                            {
                                nextParagraphRun.RunId = WithoutHighBit(instruction.Value1);
                                nextParagraphRun.TextOffset = WithoutHighBit(instruction.Value2);
                                nextParagraphRun.IsRightToLeft = GetHighBit(instruction.Value2);

                                // Bit 31 of the run id tells whether the indexes were too large to
                                // pack and were stored in the extended section instead.
                                if (GetHighBit(instruction.Value1))
                                {
                                    var offset = instruction.Value3;
                                    nextParagraphRun.CharacterStyleIndex = ReadInt32(extendedInstructionsBuffer, offset + 0);
                                    nextParagraphRun.LanguageIndex = ReadInt32(extendedInstructionsBuffer, offset + 4);
                                }
                                else
                                {
                                    var extraInformation = instruction.Value3U;
                                    // The low 14 bits are the character style and the bits above
                                    // them the language.
                                    nextParagraphRun.CharacterStyleIndex = (int)extraInformation & 0x3FFF;
                                    nextParagraphRun.LanguageIndex = (int)(extraInformation >> 14);
                                }

                                yield return nextParagraphRun;
                            }

                            break;

                        case InstructionType.TextRun:
                            {
                                textRun.RunId = WithoutHighBit(instruction.Value1);
                                textRun.TextOffset = WithoutHighBit(instruction.Value2);
                                textRun.IsRightToLeft = GetHighBit(instruction.Value2);

                                if (GetHighBit(instruction.Value1))
                                {
                                    var offset = instruction.Value3;
                                    textRun.CharacterStyleIndex = ReadInt32(extendedInstructionsBuffer, offset + 0);
                                    textRun.LanguageIndex = ReadInt32(extendedInstructionsBuffer, offset + 4);
                                }
                                else
                                {
                                    var extraInformation = instruction.Value3U;
                                    textRun.CharacterStyleIndex = (int)extraInformation & 0x3FFF;
                                    textRun.LanguageIndex = (int)(extraInformation >> 14);
                                }

                                yield return textRun;
                            }

                            break;

                        case InstructionType.ImageRun:
                            {
                                // ImageRun has no third field; its extended position is in Value2.
                                imageRun.RunId = instruction.Value1;

                                var offset = instruction.Value2;
                                imageRun.Width = new DocumentModel.Twip(ReadInt32(extendedInstructionsBuffer, offset + 0));
                                imageRun.Height = new DocumentModel.Twip(ReadInt32(extendedInstructionsBuffer, offset + 4));
                                imageRun.Type = (DocumentModel.ImageType)ReadInt32(extendedInstructionsBuffer, offset + 8);
                                imageRun.StreamIndex = ReadInt32(extendedInstructionsBuffer, offset + 12);
                                string url = extendedInstructionsStream.WithBinaryReader(offset + 16, r => r.ReadStringOrNull());
                                // An absent URL is stored as null, so the shared instance is reset
                                // rather than keeping the previous image's URL.
                                if (url != null)
                                    imageRun.Url = new Uri(url);
                                else
                                    imageRun.Url = null;

                                yield return imageRun;
                            }

                            break;

                        case InstructionType.StartTable:
                            {
                                var offset = instruction.Value3;
                                var columnCount = instruction.Value2;

                                // Checks that the widths fit inside the buffer before allocating:
                                // with a 40-byte buffer and offset 24, at most (40 - 24) / 4 = 4
                                // columns are allowed.
                                if (columnCount < 0 || offset < 0 || columnCount > (extendedInstructionsBuffer.Length - offset) / 4)
                                {
                                    throw new InvalidDataException();
                                }

                                var columnDefinitions = new DocumentModel.TableColumnDefinition[columnCount];

                                for (var c = 0; c < columnCount; ++c)
                                {
                                    columnDefinitions[c] = new DocumentModel.TableColumnDefinition(new DocumentModel.Twip(ReadInt32(extendedInstructionsBuffer, offset + c * 4)));
                                }

                                startTable.ColumnDefinitions = columnDefinitions;
                                startTable.TableStyleIndex = instruction.Value1;

                                yield return startTable;
                            }

                            break;

                        case InstructionType.StartTableCell:
                            {
                                var offset = instruction.Value3;
                                startTableCell.ColumnSpan = instruction.Value1;
                                startTableCell.RowSpan = instruction.Value2;
                                // A negative value is the negated extended position written for
                                // large indexes; zero or a positive value is the index itself.
                                startTableCell.TableCellStyleIndex = offset < 0 ? ReadInt32(extendedInstructionsBuffer, (-offset)) : offset;

                                yield return startTableCell;
                            }

                            break;

                        case InstructionType.StartTableRow:
                            yield return startTableRow;
                            break;

                        case InstructionType.EndTable:
                            yield return endTable;
                            break;

                        case InstructionType.StartHyperlink:
                            {
                                // Value1 is the extended position of the link target string.
                                startHyperlink.Href = extendedInstructionsStream.WithBinaryReader(instruction.Value1, r => r.ReadStringOrNull());

                                yield return startHyperlink;
                            }

                            break;

                        case InstructionType.EndHyperlink:
                            yield return endHyperlink;
                            break;

                        case InstructionType.StartBookmarkRange:
                            {
                                startBookmarkRange.BookmarkId = instruction.Value1;

                                yield return startBookmarkRange;
                            }

                            break;

                        case InstructionType.EndBookmarkRange:
                            {
                                endBookmarkRange.BookmarkId = instruction.Value1;

                                yield return endBookmarkRange;
                            }

                            break;

                        case InstructionType.CollapsedBookmarkRange:
                            {
                                collapsedBookmarkRange.BookmarkId = instruction.Value1;

                                yield return collapsedBookmarkRange;
                            }

                            break;

                        // Unknown instruction types stop decoding with an exception.
                        default:
                            throw new NotImplementedException();
                    }
                }
            }
        }

        /// <summary>
        /// An encoded instruction is three 32-bit words: _Value0 as unsigned, then Value1 and
        /// Value2, read back in that order by ReadEncodedInstructionV1.
        /// </summary>
        private static void Write(this BinaryWriter writer, EncodedInstruction instruction)
        {
            writer.Write(instruction._Value0);
            writer.Write(instruction.Value1);
            writer.Write(instruction.Value2);
        }

        private static EncodedInstruction ReadEncodedInstructionV1(this BinaryReader reader)
        {
            return new EncodedInstruction
            {
                _Value0 = reader.ReadUInt32(),
                Value1 = reader.ReadInt32(),
                Value2 = reader.ReadInt32()
            };
        }

        /// <summary>
        /// Scans every instruction for the largest run id, list item run ids included, and returns
        /// 0 when there are none. Decoding moves the input stream, so its position is restored in
        /// the finally block even when decoding throws.
        /// </summary>
        public static int GetHighestRunIdV1(this BinaryDocumentReader self)
        {
            var highestRunId = 0;
            var position = self.InputStream.Position;

            try
            {
                foreach (var item in self.DecodeInstructionsV1())
                {
                    if (item is Run run)
                    {
                        highestRunId = Math.Max(highestRunId, run.RunId);
                    }
                    else if (item is StartListParagraph startListParagraph)
                    {
                        highestRunId = Math.Max(highestRunId, startListParagraph.ListItemRunId);
                    }
                }
            }
            finally
            {
                self.InputStream.Position = position;
            }

            return highestRunId;
        }
        #endregion

        /// <summary>
        /// Turns a plain document in documentStream into a versioned one and appends
        /// versionInformation to its version list. The header is rewritten with the versioned id,
        /// an extended header is placed at the end of the plain document, and version records
        /// follow it. If originalDocumentStream holds a versioned document, its stored records are
        /// copied over first so the history carries forward; a plain one adds nothing. The stream
        /// is left at the new end of the versions data.
        /// </summary>
        public static void WriteVersionedDocumentVersionInformation(this Stream documentStream, Stream originalDocumentStream, BinaryVersionedDocument.VersionInformation versionInformation)
        {
            Contract.RequiresNotNull(documentStream, nameof(documentStream));

            if (!documentStream.CanRead || !documentStream.CanSeek || !documentStream.CanWrite)
            {
                throw new ArgumentException("The stream must be readable, writable and seakable.", nameof(documentStream));
            }

            if (originalDocumentStream != null)
            {
                if (!originalDocumentStream.CanRead || !originalDocumentStream.CanSeek)
                {
                    throw new ArgumentException("The stream must be readable and seakable.", nameof(originalDocumentStream));
                }
            }

            var documentStreamStart = documentStream.Position;
            var header = documentStream.WithBinaryReader(BinaryHelperV1.ReadHeaderV1);

            if (header == null)
            {
                throw new ArgumentException("The stream must contain a binary document.", nameof(documentStream));
            }

            // Only a plain document can be converted; a stream already holding a versioned
            // document is refused.
            if (header.Version != VersionHeader.Version1)
            {
                throw new ArgumentException("The stream must contain a binary document (this is a versioned binary document).", nameof(documentStream));
            }

            // Rewinds so the versioned header overwrites the plain one in place.
            documentStream.Position = documentStreamStart;

            documentStream.WithBinaryWriter(writer =>
            {
                writer.WriteVersionedDocumentHeaderV1(new VersionedDocumentHeader(header));
            });

            ExtendedVersionedDocumentHeader extendedHeader = null;
            long extendedHeaderPosition = -1;

            if (originalDocumentStream != null)
            {
                var originalDocumentStreamStart = originalDocumentStream.Position;

                var originalHeader = originalDocumentStream.WithBinaryReader(BinaryHelperV1.ReadHeaderV1);

                if (originalHeader == null)
                {
                    throw new ArgumentException("The stream must contain a binary document or a versioned binary document.", nameof(originalDocumentStream));
                }

                if (originalHeader.Version == VersionHeader.VersionedDocumentVersion1)
                {
                    // For a versioned document, ReadHeaderV1 puts the ExtendedHeaderOffset slot
                    // into EndOfFileOffset, so this is where its extended header lies.
                    extendedHeaderPosition = originalDocumentStreamStart + originalHeader.EndOfFileOffset;
                    originalDocumentStream.Position = extendedHeaderPosition;

                    extendedHeader = originalDocumentStream.WithBinaryReader(BinaryHelperV1.ReadExtendedVersionedDocumentHeader);

                    originalDocumentStream.Position = originalDocumentStreamStart + extendedHeader.DocumentVersionsOffset;

                    // Byte length of the stored version records in originalDocumentStream, copied
                    // below as raw bytes.
                    var length = extendedHeader.EndOfFileOffset - extendedHeader.DocumentVersionsOffset;

                    // The new extended header goes where the plain document in documentStream
                    // ended.
                    extendedHeaderPosition = documentStreamStart + header.EndOfFileOffset;
                    documentStream.Position = extendedHeaderPosition;

                    documentStream.WithBinaryWriter(writer =>
                    {
                        // Written now only to reserve its place; it is rewritten below once the
                        // count and end offset are final.
                        writer.WriteExtendedVersionedDocumentHeader(extendedHeader);
                    });

                    // The copied records start right after the new extended header.
                    extendedHeader.DocumentVersionsOffset = documentStream.Position - documentStreamStart;
                    documentStream.Position = documentStreamStart + extendedHeader.DocumentVersionsOffset;

                    // Copies in chunks of this buffer size; a read returning 0 before the expected
                    // length is reached means the source is truncated, which throws.
                    var buffer = new byte[81920];

                    while (length > 0)
                    {
                        var bytesRead = originalDocumentStream.Read(buffer, 0, (int)MathExtensions.AtMost(length, (long)buffer.Length));

                        if (bytesRead == 0)
                        {
                            throw new EndOfStreamException();
                        }

                        documentStream.Write(buffer, 0, bytesRead);

                        length -= bytesRead;
                    }
                }
            }

            // No records were copied, so a new, empty extended header is placed at the end of the
            // plain document and the record list starts right after it.
            if (extendedHeader == null)
            {
                extendedHeaderPosition = documentStreamStart + header.EndOfFileOffset;
                documentStream.Position = extendedHeaderPosition;

                extendedHeader = new ExtendedVersionedDocumentHeader();

                documentStream.WithBinaryWriter(writer =>
                {
                    writer.WriteExtendedVersionedDocumentHeader(extendedHeader);
                });

                extendedHeader.DocumentVersionsOffset = documentStream.Position - documentStreamStart;
            }

            // The new record is appended at the current position, after any copied records.
            documentStream.WithBinaryWriter(writer =>
            {
                writer.WriteDocumentVersion(versionInformation);
            });

            // The count and end offset are updated and the extended header is rewritten in place
            // with them.
            extendedHeader.DocumentVersionCount++;
            extendedHeader.EndOfFileOffset = documentStream.Position - documentStreamStart;
            documentStream.Position = extendedHeaderPosition;

            documentStream.WithBinaryWriter(writer =>
            {
                writer.WriteExtendedVersionedDocumentHeader(extendedHeader);
            });

            documentStream.Position = extendedHeader.EndOfFileOffset + documentStreamStart;
        }

        /// <summary>
        /// Returns the version history of a document, or null when no known header is found;
        /// otherwise the list ends with an entry for the current document. A versioned document
        /// gives each stored record in order before that entry, a plain one gives only that entry.
        /// The current document is built with a string of '\0' characters of the right length
        /// instead of its text, since only its ids, metadata, lengths and mappings are used.
        /// </summary>
        public static IReadOnlyList<BinaryVersionedDocument.VersionInformation> ReadVersionedDocumentVersionInformations(this Stream documentStream)
        {
            Contract.RequiresNotNull(documentStream, nameof(documentStream));

            if (!documentStream.CanRead || !documentStream.CanSeek)
            {
                throw new ArgumentException("The stream must be readable and seakable.", nameof(documentStream));
            }

            var documentStreamStart = documentStream.Position;
            var header = documentStream.WithBinaryReader(BinaryHelperV1.ReadVersionedDocumentHeaderV1);

            if (header == null)
            {
                // Rewinds because the versioned-header attempt has already consumed bytes.
                documentStream.Position = documentStreamStart;

                var plainHeader = documentStream.WithBinaryReader(BinaryHelperV1.ReadHeaderV1);

                if (plainHeader == null)
                {
                    return null;
                }

                documentStream.Position = documentStreamStart + plainHeader.MetaInformationOffset;

                var (currentDocumentVersionId, currentDocumentMetaInformation) = documentStream.WithBinaryReader(BinaryHelperV1.ReadMetaInformationV1);

                // Length in UTF-16 code units, the text section's byte span halved: 200 bytes give
                // 100 characters.
                var currentDocumentLength = documentStream.GetSectionLength(plainHeader.TextOffset, plainHeader.AnalyticsDocumentOffset) / 2;

                var currentDocumentText = new string('\0', currentDocumentLength);

                documentStream.Position = documentStreamStart + plainHeader.AnalyticsDocumentOffset;

                var currentDocument = documentStream.WithBinaryReader(reader => BinaryHelperV1.ReadAnalyticsDocumentV1(reader, currentDocumentText, currentDocumentVersionId, currentDocumentMetaInformation));

                return new[] { new BinaryVersionedDocument.VersionInformation(currentDocument.VersionId, currentDocument.MetaInformation, currentDocument.BookmarkRanges, currentDocument.CodeUnitLength, currentDocument.CodeUnitIndexContentRunInfos, currentDocument.RunToCodeUnitIndexMappings) };
            }

            documentStream.Position = documentStreamStart + header.ExtendedHeaderOffset;

            var extendedHeader = documentStream.WithBinaryReader(BinaryHelperV1.ReadExtendedVersionedDocumentHeader);

            documentStream.Position = documentStreamStart + extendedHeader.DocumentVersionsOffset;

            var result = documentStream.WithBinaryReader(reader =>
            {
                var list = new List<BinaryVersionedDocument.VersionInformation>();

                // Each stored record is meta information, a counted list of content mappings, then
                // a counted list of bookmark ranges, as written by WriteDocumentVersion.
                for (var i = 0; i < extendedHeader.DocumentVersionCount; ++i)
                {
                    var (documentVersionId, documentMetaInformation) = reader.ReadMetaInformationV1();

                    var mappings = reader.ReadCounted(ContentMapping.BinaryRead);

                    var bookmarkRanges = reader.ReadCounted(reader.ReadBookmarkRangeToCodeUnitIndexMappingV1);

                    list.Add(new BinaryVersionedDocument.VersionInformation(documentVersionId, mappings, documentMetaInformation, bookmarkRanges));
                }

                return list;
            });

            documentStream.Position = documentStreamStart + header.MetaInformationOffset;

            var (currentVersionId, currentMetaInformation) = documentStream.WithBinaryReader(BinaryHelperV1.ReadMetaInformationV1);

            var currentLength = documentStream.GetSectionLength(header.TextOffset, header.AnalyticsDocumentOffset) / 2;

            var currentText = new string('\0', currentLength);

            documentStream.Position = documentStreamStart + header.AnalyticsDocumentOffset;

            var current = documentStream.WithBinaryReader(reader => BinaryHelperV1.ReadAnalyticsDocumentV1(reader, currentText, currentVersionId, currentMetaInformation));

            // The current document is appended after the stored versions.
            result.Add(new BinaryVersionedDocument.VersionInformation(current.VersionId, current.MetaInformation, current.BookmarkRanges, current.CodeUnitLength, current.CodeUnitIndexContentRunInfos, current.RunToCodeUnitIndexMappings));

            return result;
        }

        /// <summary>
        /// Writes the versions offset, version count and end offset; the two offsets are relative
        /// to the document start like the main header's.
        /// </summary>
        private static void WriteExtendedVersionedDocumentHeader(this BinaryWriter writer, ExtendedVersionedDocumentHeader header)
        {
            writer.Write(header.DocumentVersionsOffset);
            writer.Write(header.DocumentVersionCount);
            writer.Write(header.EndOfFileOffset);
        }

        private static ExtendedVersionedDocumentHeader ReadExtendedVersionedDocumentHeader(this BinaryReader reader)
        {
            return new ExtendedVersionedDocumentHeader
            {
                DocumentVersionsOffset = reader.ReadInt64(),
                DocumentVersionCount = reader.ReadInt32(),
                EndOfFileOffset = reader.ReadInt64()
            };
        }

        /// <summary>
        /// Layout must match the loop in ReadVersionedDocumentVersionInformations: meta
        /// information, content mappings, then bookmark ranges.
        /// </summary>
        private static void WriteDocumentVersion(this BinaryWriter writer, BinaryVersionedDocument.VersionInformation versionInformation)
        {
            WriteMetaInformationV1(writer, versionInformation.Id, versionInformation.MetaInformation);
            writer.WriteCounted(versionInformation.Mappings, mapping => mapping.BinaryWrite(writer));
            writer.WriteCounted(versionInformation.BookmarkRanges, br => WriteBookmarkRangeToCodeUnitIndexMappingV1(writer, br));
        }
    }
}
