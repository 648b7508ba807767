/*
 * Reads and writes a binary document format: a fixed-size header of section offsets, then meta
 * information, UTF-16 text, analytics data, an instruction list with a side block of extended
 * data, a language map, style tables and embedded streams. Writing starts with
 * WriteStartDocumentV1, which reserves the header. The destination then receives the text, and
 * WriteEndDocumentV1 writes every remaining section and rewrites the header with the real offsets.
 * Reading starts with GetReader or GetDocument, which seek from the header's offsets.
 * DecodeInstructionsV1 decodes instructions lazily. The versioned-document methods turn a plain
 * document into a versioned one by rewriting its header and appending version records past its
 * end.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common.Text.Analytics;
using RENVETIX.ElsaTia.Common.Text.Destinations;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;
using RENVETIX.ElsaTia.Common.Text.Internal.BinaryDocumentFormat.Analytics;
using RENVETIX.ElsaTia.Common.Text.Versioning;
using System.Runtime.CompilerServices;

namespace RENVETIX.ElsaTia.Common.Text.Internal.BinaryDocumentFormat
{
    /// <summary>
    /// Every offset stored in a header is relative to the stream position where the document
    /// starts, not to the start of the stream. Every reader therefore adds that start position back
    /// before seeking.
    /// </summary>
    internal static class BinaryHelperV1
    {
        /// <summary>
        /// Mask for 4-byte alignment. A position is aligned when its low two bits are zero, so a
        /// position of 13 gets three zero bytes of padding to reach 16.
        /// </summary>
        public const long BoundaryMask = 3L;
        /// <summary>
        /// Returns the position where the copy starts, for use as a section offset. Flushing first
        /// makes BaseStream.Position include bytes the writer still holds.
        /// </summary>
        private static long WriteContents(this BinaryWriter writer, Stream source)
        {
            writer.Flush();
            var startPosition = writer.BaseStream.Position;
            // Rewinding copies the whole source, wherever its position was left by whoever filled
            // it.
            source.Position = 0;
            source.CopyTo(writer.BaseStream);
            return startPosition;
        }

        /// <summary>
        /// Writes a 32-bit item count followed by each item, and returns the stream position of the
        /// count. Callers subtract the document start from that position to get a header offset.
        /// This overload suits lambdas that capture the writer themselves.
        /// </summary>
        private static long WriteCounted<TItem>(this BinaryWriter writer, IReadOnlyList<TItem> items, Action<TItem> itemAction)
        {
            writer.Flush();
            var startPosition = writer.BaseStream.Position;
            writer.Write(items.Count);
            foreach (var item in items)
            {
                itemAction(item);
            }

            return startPosition;
        }

        /// <summary>
        /// Same layout as the other overload, but hands the writer to the item action, so static
        /// Write...V1 methods can be passed as method groups.
        /// </summary>
        private static long WriteCounted<TItem>(this BinaryWriter writer, IReadOnlyList<TItem> items, Action<BinaryWriter, TItem> itemAction)
        {
            writer.Flush();
            var startPosition = writer.BaseStream.Position;
            writer.Write(items.Count);
            foreach (var item in items)
            {
                itemAction(writer, item);
            }

            return startPosition;
        }

        /// <summary>
        /// Adapts a parameterless factory, such as reader.ReadTwip bound to one reader, to the
        /// overload that takes the reader.
        /// </summary>
        private static TItem[] ReadCounted<TItem>(this BinaryReader reader, Func<TItem> itemFactory) =>
            ReadCounted(reader, _ => itemFactory());

        /// <summary>
        /// Reads a 32-bit count and rejects it before any array is allocated when it cannot be
        /// genuine.
        /// </summary>
        private static int ReadCount(this BinaryReader reader)
        {
            var count = reader.ReadInt32();
            var stream = reader.BaseStream;
            // On a seekable stream, a count larger than the number of bytes left is impossible,
            // since each item takes at least one byte. For example, 10 bytes left and a count of
            // 11 throws InvalidDataException, and so does any negative count.
            if (count < 0 || (stream.CanSeek && count > stream.Length - stream.Position)) throw new InvalidDataException();
            return count;
        }

        /// <summary>
        /// Checks that the range [position, position + length) lies inside the stream. Comparing
        /// length with Length - position avoids the overflow that position + length could cause.
        /// </summary>
        private static void EnsureWithin(this Stream self, long position, long length)
        {
            if (position < 0 || length < 0 || length > self.Length - position) throw new InvalidDataException();
        }

        /// <summary>
        /// Reads a validated count and then exactly that many items in stream order. A count of
        /// zero gives an empty array.
        /// </summary>
        private static TItem[] ReadCounted<TItem>(this BinaryReader reader, Func<BinaryReader, TItem> itemFactory)
        {
            var itemCount = reader.ReadCount();
            var items = new TItem[itemCount];
            for (int itemIndex = 0; itemIndex < itemCount; ++itemIndex)
            {
                items[itemIndex] = itemFactory(reader);
            }

            return items;
        }

        /// <summary>
        /// Packs a flag into bit 31 of a non-negative int. The value 5 with the flag set becomes
        /// int.MinValue | 5. A negative input already has bit 31 set, so it is rejected rather than
        /// read back as a set flag.
        /// </summary>
        private static int WithHighBit(this int self, bool bit)
        {
            if (self < 0) throw new ArgumentOutOfRangeException();

            if (bit)
            {
                return self | int.MinValue;
            }
            else
            {
                return self;
            }
        }

        /// <summary>
        /// Clears bit 31, recovering the value that WithHighBit packed.
        /// </summary>
        private static int WithoutHighBit(this int self)
        {
            return self & 0x7FFFFFFF;
        }

        /// <summary>
        /// Tests bit 31. For example, WithHighBit(5, true) gives a value for which this returns
        /// true and WithoutHighBit returns 5.
        /// </summary>
        private static bool GetHighBit(this int self)
        {
            return (self & 0x80000000) != 0;
        }

        /// <summary>
        /// Reads a little-endian 32-bit int from a byte buffer. The extended-information block is
        /// decoded with this instead of a stream, so no seek is needed per field.
        /// </summary>
        private static int ReadInt32(this byte[] self, int offset)
        {
            // Writing the bound as offset > Length - 4 keeps offset + 4 from overflowing. Offsets
            // taken from corrupted instructions end up here and raise InvalidDataException.
            if (offset < 0 || offset > self.Length - 4) throw new InvalidDataException();
            return (self[offset + 0] << 0) | (self[offset + 1] << 8) | (self[offset + 2] << 16) | (self[offset + 3] << 24);
        }

        /// <summary>
        /// Pads with zero bytes until the absolute stream position is a multiple of 4. Alignment
        /// follows the underlying stream, not the document start.
        /// </summary>
        private static void EnsureAtBoundary(this Stream self)
        {
            while ((self.Position & BoundaryMask) != 0)
            {
                self.WriteByte(0);
            }
        }

        /// <summary>
        /// Flushes first so the padding goes after every byte the writer has taken so far.
        /// </summary>
        private static void EnsureAtBoundary(this BinaryWriter self)
        {
            self.Flush();
            EnsureAtBoundary(self.BaseStream);
        }

        /// <summary>
        /// Reads the header and every section except the instructions and their extended data.
        /// Those are decoded later by DecodeInstructionsV1 from the stream kept by the returned
        /// reader. The stream must stay readable and seekable, because each section is reached by
        /// setting Position from a header offset.
        /// </summary>
        public static BinaryDocumentReader GetReader(Stream inputStream)
        {
            Contract.RequiresNotNull(inputStream, nameof(inputStream));
            if (!inputStream.CanRead || !inputStream.CanSeek) throw new ArgumentOutOfRangeException(nameof(inputStream));

            // The document may start mid-stream, so every header offset below is added to this
            // position.
            var startPosition = inputStream.Position;
            var header = inputStream.WithBinaryReader(ReadHeaderV1);
            // A null header means the stream does not start with a recognized version id, or is
            // too short to hold one. Null is returned instead of throwing.
            if (header == null) return null;

            inputStream.Position = header.MetaInformationOffset + startPosition;

            var (versionId, metaInformation) = inputStream.WithBinaryReader(ReadMetaInformationV1);

            // The text runs from TextOffset up to the analytics section. WriteEndDocumentV1 writes
            // the analytics section first, with no padding before it, so this difference is
            // exactly the text byte count.
            var textLen = (int)(header.AnalyticsDocumentOffset - header.TextOffset);
            var text = ReadText(inputStream, startPosition, header.TextOffset, textLen);

            inputStream.Position = header.AnalyticsDocumentOffset + startPosition;
            // The document is built from the text and meta information just read, so those reads
            // must happen first.
            var document = inputStream.WithBinaryReader(reader => ReadAnalyticsDocumentV1(reader, text, versionId, metaInformation));
            
            inputStream.Position = header.LanguageMapOffset + startPosition;
            var languageMap = inputStream.WithBinaryReader(ReadLanguageMapV1);

            inputStream.Position = header.ParagraphStylesOffset + startPosition;
            var paragraphStyles = inputStream.WithBinaryReader(ReadParagraphStylesV1);

            inputStream.Position = header.CharacterStylesOffset + startPosition;
            var characterStyles = inputStream.WithBinaryReader(ReadCharacterStylesV1);

            inputStream.Position = header.TableStylesOffset + startPosition;
            var tableStyles = inputStream.WithBinaryReader(ReadTableStylesV1);

            inputStream.Position = header.TableCellStylesOffset + startPosition;
            var tableCellStyles = inputStream.WithBinaryReader(ReadTableCellStylesV1);

            // Embedded streams are only located here, as ranges of the input stream; their bytes
            // are not loaded.
            inputStream.Position = header.AdditionalStreamsOffset + startPosition;
            var streamOffsets = ReadStreamOffsets(inputStream);

            return new BinaryDocumentReader(inputStream, startPosition, header, text, languageMap, paragraphStyles, characterStyles, tableStyles, tableCellStyles, streamOffsets, document);
        }

        /// <summary>
        /// Decodes little-endian UTF-16 text by hand, two bytes per char. A single trailing NUL
        /// char is dropped. Fewer than two bytes, in the request or in what was actually read,
        /// gives an empty string.
        /// </summary>
        public static string ReadText(Stream inputStream, long startPosition, long textOffset, int textLenInBytes)
        {
            if (textLenInBytes < 2) return string.Empty;

            inputStream.EnsureWithin(textOffset + startPosition, textLenInBytes);
            var buffer = new byte[textLenInBytes];
            inputStream.Position = textOffset + startPosition;
            // Reads as many bytes as are available instead of throwing, so a stream that ends
            // early yields a shorter text.
            int readCount = inputStream.ReadAtLeast(buffer, textLenInBytes, throwOnEndOfStream: false);
            if (readCount < 2) return string.Empty;
            // Only one terminating NUL pair is removed. For example, bytes 41 00 42 00 00 00
            // become four bytes and decode to "AB".
            if (buffer[readCount - 2] == 0 && buffer[readCount - 1] == 0)
            {
                readCount -= 2;
            }

            // Halving the byte count drops an odd trailing byte. The loop condition i + 1 <
            // readCount stops before that byte, so it is never paired.
            var charArray = new char[readCount >> 1];
            for (int i = 0; i + 1 < readCount; i += 2)
            {
                int value = buffer[i] | (buffer[i + 1] << 8);
                charArray[i >> 1] = (char)value;
            }
            return new string(charArray);
        }

        /// <summary>
        /// Begins a document at the destination's StreamStartPosition. The header is not known
        /// until the end, so a header-sized dummy is written to reserve its bytes. Every offset is
        /// stored relative to StreamStartPosition.
        /// </summary>
        public static void WriteStartDocumentV1(this BinaryDocumentDestination self, Guid versionId, IReadOnlyList<KeyValuePair<string, string>> metaInformation)
        {
            self.WithBinaryWriter(self.StreamStartPosition, writer =>
            {
                // The final header, written by WriteEndDocumentV1, has the same fixed size: a
                // version id plus twelve 64-bit offsets. It overwrites these bytes exactly.
                writer.WriteHeaderV1(Header.DummyHeader);
            });
            // Aligns the start of the meta information.
            self.OutputStream.EnsureAtBoundary();


            self.WithBinaryWriter(writer =>
            {
                self.Header.MetaInformationOffset = writer.WriteMetaInformationV1(versionId, metaInformation) - self.StreamStartPosition;
            });
            self.OutputStream.EnsureAtBoundary();

            // The text section begins at the current position, after meta information and padding.
            // The text itself is written to OutputStream after this call and before
            // WriteEndDocumentV1, so no padding may be inserted between those steps.
            self.Header.TextOffset = self.OutputStream.Position - self.StreamStartPosition;
        }

        /// <summary>
        /// Finishes the document by writing every remaining section in a fixed order, recording
        /// each start in the header. It then rewrites the header at StreamStartPosition and leaves
        /// OutputStream at the end of the document. Readers compute the text and extended-data
        /// sizes from neighbouring offsets, so this order must match what they expect.
        /// </summary>
        public static void WriteEndDocumentV1(this BinaryDocumentDestination self)
        {
            // Setting Version here is what makes the rewritten header recognizable. Until then the
            // reserved header carries the dummy's version.
            self.Header.Version = VersionHeader.Version1;

            self.WithBinaryWriter(writer =>
            {
                // Written immediately after the text with no padding, so AnalyticsDocumentOffset -
                // TextOffset equals the text byte length that readers rely on.
                self.Header.AnalyticsDocumentOffset = writer.WriteAnalyticsDocumentV1(self.Document) - self.StreamStartPosition;

                // Instructions that need more than their fixed fields write the extra data to this
                // memory stream. They store their offset within it in the instruction. The block
                // is copied out in full right after the instruction list.
                var extendedInformationStream = new MemoryStream();
                var extendedInformationWriter = new BinaryWriter(extendedInformationStream, Encoding.UTF8, true);
                // The MemoryStream and its writer are not disposed here. The writer leaves its
                // stream open and is flushed before the copy.
                self.Header.InstructionsOffset = writer.WriteInstructionsV1(self.Instructions, extendedInformationWriter) - self.StreamStartPosition;

                // Flushing makes every encoder's extended bytes present in the MemoryStream before
                // WriteContents copies it.
                extendedInformationWriter.Flush();
                writer.EnsureAtBoundary();

                // Offsets stored in instructions are relative to this section's start.
                // DecodeInstructionsV1 reads the section up to LanguageMapOffset, including its
                // padding.
                self.Header.ExtendedInstructionsOffset = writer.WriteContents(extendedInformationStream) - self.StreamStartPosition;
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

                // Embedded streams go last. ReadStreamOffsets walks them from this offset.
                self.Header.AdditionalStreamsOffset = writer.WriteStreamsV1(self.AdditionalStreams) - self.StreamStartPosition;
                writer.EnsureAtBoundary();
            });

            // Saved so the caller gets the stream back at the document's end after the header
            // rewrite moves Position to the start.
            var endOfFile = self.OutputStream.Position;
            self.Header.EndOfFileOffset = self.OutputStream.Position - self.StreamStartPosition;
            // Overwrites the dummy header in place with the final offsets.
            self.WithBinaryWriter(self.StreamStartPosition, writer =>
            {
                writer.WriteHeaderV1(self.Header);
            });
            self.OutputStream.Position = endOfFile;
        }

        /// <summary>
        /// Passing -1 means write at the current position without seeking.
        /// </summary>
        private static void WithBinaryWriter(this BinaryDocumentDestination self, Action<BinaryWriter> action)
        {
            self.WithBinaryWriter(-1, action);
        }

        /// <summary>
        /// The BinaryWriter leaves OutputStream open, so it is flushed instead of disposed, and the
        /// caller keeps ownership of the stream.
        /// </summary>
        private static void WithBinaryWriter(this BinaryDocumentDestination self, long position, Action<BinaryWriter> action)
        {
            if (position >= 0)
            {
                self.OutputStream.Position = position;
            }

            var writer = new BinaryWriter(self.OutputStream, Encoding.UTF8, true);
            action(writer);
            writer.Flush();
        }

        /// <summary>
        /// Same as the destination overload but on a raw stream. It is used by the
        /// versioned-document methods.
        /// </summary>
        private static void WithBinaryWriter(this Stream self, Action<BinaryWriter> action)
        {
            self.WithBinaryWriter(-1, action);
        }

        /// <summary>
        /// A negative position keeps the current position. Otherwise the stream is moved there
        /// before writing.
        /// </summary>
        private static void WithBinaryWriter(this Stream self, long position, Action<BinaryWriter> action)
        {
            if (position >= 0)
            {
                self.Position = position;
            }

            var writer = new BinaryWriter(self, Encoding.UTF8, true);
            action(writer);
            writer.Flush();
        }

        /// <summary>
        /// Reads at the current position.
        /// </summary>
        private static TResult WithBinaryReader<TResult>(this Stream self, Func<BinaryReader, TResult> action)
        {
            return self.WithBinaryReader(-1, action);
        }

        /// <summary>
        /// The reader is neither disposed nor closed and leaves the stream open. Position ends
        /// wherever the action stopped reading, which callers such as ReadStreamOffsets rely on.
        /// </summary>
        private static TResult WithBinaryReader<TResult>(this Stream self, long position, Func<BinaryReader, TResult> action)
        {
            if (position >= 0)
            {
                self.Position = position;
            }

            var reader = new BinaryReader(self, Encoding.UTF8, true);
            return action(reader);
        }

        /// <summary>
        /// Layout is a version id followed by twelve Int64 offsets in a fixed order that
        /// ReadHeaderV1 mirrors. A missing Version is written as VersionHeader.Unknown, which
        /// ReadVersionHeaderV1 does not recognize.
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
        /// Accepts both plain and versioned documents, because ReadVersionHeaderV1 returns either
        /// version. For a versioned document the last slot holds ExtendedHeaderOffset, yet here it
        /// lands in EndOfFileOffset. WriteVersionedDocumentVersionInformation uses exactly that.
        /// </summary>
        private static Header ReadHeaderV1(this BinaryReader reader)
        {
            var versionHeader = reader.ReadVersionHeaderV1();
            if (versionHeader == null) return null;

            return new Header
            {
                Version = versionHeader,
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
                EndOfFileOffset = reader.ReadInt64(),
            };
        }

        private static void WriteVersionHeaderV1(this BinaryWriter writer, VersionHeader header)
        {
            writer.Write(header.VersionId);
        }

        /// <summary>
        /// Maps the leading id to a known version. Null means "not a binary document": an unknown
        /// id, or too few bytes to read one.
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
                else if (versionId == VersionHeader.VersionedDocumentVersion1Id)
                {
                    return VersionHeader.VersionedDocumentVersion1;
                }
                else if (versionId == VersionHeader.Version1IdLegacy || versionId == VersionHeader.VersionedDocumentVersion1IdLegacy)
                {
                    throw new Exception("This document is in the old ATEXT 3.0 format before the paragraph separator revision. You must discard your library and start from scratch.".NlsNeutral());
                }
                else
                {
                    return null;
                }
            }
            catch (EndOfStreamException)
            {
                return null;
            }
        }

        /// <summary>
        /// Same layout as WriteHeaderV1, except the twelfth offset slot holds ExtendedHeaderOffset.
        /// Writing this over an existing plain header changes its version and that slot's meaning.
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
        /// Returns null both for unrecognized data and for plain version-1 documents.
        /// ReadVersionedDocumentVersionInformations uses that to fall back to the plain header.
        /// </summary>
        private static VersionedDocumentHeader ReadVersionedDocumentHeaderV1(this BinaryReader reader)
        {
            var versionHeader = reader.ReadVersionHeaderV1();
            if (versionHeader == null) return null;
            if (versionHeader != VersionHeader.VersionedDocumentVersion1) return null;

            return new VersionedDocumentHeader
            {
                Version = versionHeader,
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
                ExtendedHeaderOffset = reader.ReadInt64(),
            };
        }

        /// <summary>
        /// Same steps as GetReader up to the analytics section, returning only the document model.
        /// Styles, language map, streams and instructions are not read.
        /// </summary>
        public static Document GetDocument(Stream inputStream)
        {
            Contract.RequiresNotNull(inputStream, nameof(inputStream));
            if (!inputStream.CanRead || !inputStream.CanSeek) throw new ArgumentOutOfRangeException(nameof(inputStream));

            var startPosition = inputStream.Position;
            var header = inputStream.WithBinaryReader(ReadHeaderV1);
            if (header == null) return null;

            inputStream.Position = header.MetaInformationOffset + startPosition;

            var (versionId, metaInformation) = inputStream.WithBinaryReader(ReadMetaInformationV1);

            var textLen = (int)(header.AnalyticsDocumentOffset - header.TextOffset);
            var text = ReadText(inputStream, startPosition, header.TextOffset, textLen);

            inputStream.Position = header.AnalyticsDocumentOffset + startPosition;
            return inputStream.WithBinaryReader(reader => ReadAnalyticsDocumentV1(reader, text, versionId, metaInformation));
        }

        /// <summary>
        /// Writes the natural length and then five counted lists in the order
        /// ReadAnalyticsDocumentV1 reads them. It returns the section start.
        /// </summary>
        private static long WriteAnalyticsDocumentV1(this BinaryWriter writer, Document document)
        {
            writer.Flush();
            var startPosition = writer.BaseStream.Position;
            writer.Write(document.NaturalLength);
            writer.WriteCounted(document.MultiCodeUnitGraphemeClusters, WriteGraphemeClusterV1);
            writer.WriteCounted(document.CodeUnitIndexContentRunInfos, WriteCodeUnitIndexContentRunInfoV1);
            writer.WriteCounted(document.RunToCodeUnitIndexMappings, WriteRunToCodeUnitIndexMappingV1);
            writer.WriteCounted(document.LanguageMap, StreamExtension.WriteStringOrNull);
            writer.WriteCounted(document.BookmarkRangeToCodeUnitIndexMappings, WriteBookmarkRangeToCodeUnitIndexMappingV1);

            return startPosition;
        }

        /// <summary>
        /// Reads in the same order WriteAnalyticsDocumentV1 wrote. The text and meta information
        /// come from the caller, because they are stored in other sections.
        /// </summary>
        private static Document ReadAnalyticsDocumentV1(this BinaryReader reader, string text, Guid versionId, IReadOnlyList<KeyValuePair<string, string>> metaInformation)
        {
            var naturalLength = reader.ReadInt32();
            var multiCodeUnitGraphemeClusters = reader.ReadCounted(ReadGraphemeClusterV1);
            var codeUnitIndexContentRunInfos = reader.ReadCounted(ReadCodeUnitIndexContentRunInfoV1);
            var runToCodeUnitIndexMappings = reader.ReadCounted(ReadRunToCodeUnitIndexMappingV1);
            var languageMap = reader.ReadCounted(StreamExtension.ReadStringOrNull);
            var bookmarkRangeToCodeUnitIndexMappings = reader.ReadCounted(ReadBookmarkRangeToCodeUnitIndexMappingV1);

            var document = new Document(text, naturalLength, multiCodeUnitGraphemeClusters, codeUnitIndexContentRunInfos, runToCodeUnitIndexMappings,
                                        languageMap, bookmarkRangeToCodeUnitIndexMappings, versionId, metaInformation);
            return document;
        }

        /// <summary>
        /// Writes the version id and counted key/value pairs, where either side may be null. It
        /// returns the start position. WriteDocumentVersion reuses it for each stored version
        /// record.
        /// </summary>
        private static long WriteMetaInformationV1(this BinaryWriter writer, Guid versionId, IReadOnlyList<KeyValuePair<string, string>> metaInformation)
        {
            writer.Flush();
            var startPosition = writer.BaseStream.Position;
            writer.Write(versionId);
            writer.WriteCounted(metaInformation, pair => {
                writer.WriteStringOrNull(pair.Key);
                writer.WriteStringOrNull(pair.Value);
            });
            return startPosition;
        }

        /// <summary>
        /// Builds the pairs array directly instead of using ReadCounted, because each entry is two
        /// strings. The count still goes through ReadCount's bounds check.
        /// </summary>
        private static (Guid versionId, IReadOnlyList<KeyValuePair<string, string>> metaInformation) ReadMetaInformationV1(this BinaryReader reader)
        {
            var versionId = reader.ReadGuid();
            var pairCount = reader.ReadCount();
            var pairs = new KeyValuePair<string, string>[pairCount];
            for (int pairIndex = 0; pairIndex < pairCount; ++pairIndex)
            {
                var key = reader.ReadStringOrNull();
                var value = reader.ReadStringOrNull();
                pairs[pairIndex] = new KeyValuePair<string, string>(key, value);
            }

            return (versionId, pairs);
        }

        /// <summary>
        /// Three 32-bit fields per cluster, in the same order as the GraphemeCluster constructor
        /// arguments on read.
        /// </summary>
        private static void WriteGraphemeClusterV1(this BinaryWriter writer, GraphemeCluster graphemeCluster)
        {
            writer.Write(graphemeCluster.NaturalIndex);
            writer.Write(graphemeCluster.CodeUnitIndex);
            writer.Write(graphemeCluster.CodeUnitLength);
        }

        private static GraphemeCluster ReadGraphemeClusterV1(this BinaryReader reader)
        {
            return new GraphemeCluster(reader.ReadInt32(), reader.ReadInt32(), reader.ReadInt32());
        }

        /// <summary>
        /// Four 32-bit fields. The reader passes them to the constructor in this order.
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
            return new CodeUnitIndexContentRunInfo(reader.ReadInt32(), reader.ReadInt32(), reader.ReadInt32(), reader.ReadInt32());
        }

        /// <summary>
        /// Three 32-bit fields, mirrored by ReadRunToCodeUnitIndexMappingV1.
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
            return new RunToCodeUnitIndexMapping(reader.ReadInt32(), reader.ReadInt32(), reader.ReadInt32());
        }

        /// <summary>
        /// Three 32-bit fields per bookmark range. It is used in both the analytics section and the
        /// version records.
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
            return new BookmarkRange(reader.ReadInt32(), reader.ReadInt32(), reader.ReadInt32());
        }

        /// <summary>
        /// Writes the instruction count and then each instruction through its EncodeV1. Each
        /// instruction may also append to extendedInformationWriter. It returns the position of the
        /// count.
        /// </summary>
        private static long WriteInstructionsV1(this BinaryWriter writer, List<Instruction> instructions, BinaryWriter extendedInformationWriter)
        {
            return writer.WriteCounted(instructions, instruction => instruction.EncodeV1(writer, extendedInformationWriter));
        }

        /// <summary>
        /// Each stream is written as an Int64 length followed by its bytes, with no padding between
        /// streams. ReadStreamOffsets depends on this.
        /// </summary>
        private static long WriteStreamsV1(this BinaryWriter writer, IReadOnlyList<Stream> streams)
        {
            return writer.WriteCounted(streams, stream => {
                writer.Write(stream.Length);
                writer.WriteContents(stream);
            });
        }

        /// <summary>
        /// Locates each embedded stream without reading its bytes. Each range starts 8 bytes past
        /// the stream's length prefix. The next prefix follows directly after the stream's data.
        /// </summary>
        private static IReadOnlyList<LongRange> ReadStreamOffsets(this Stream stream)
        {
            var length = stream.WithBinaryReader(reader => reader.ReadCount());
            var result = new LongRange[length];

            // After the count is read, Position sits on the first length prefix, because
            // WithBinaryReader leaves it where the read ended.
            var position = stream.Position;
            for (int i = 0; i < length; ++i)
            {
                stream.Position = position;
                var streamLength = stream.WithBinaryReader(r => r.ReadInt64());
                // Ranges are absolute positions in the input stream. For example, a count read at
                // position 100 puts the first prefix at 104. A first stream of 10 bytes gives the
                // range starting at 112, and the next prefix is at 122.
                result[i] = LongRange.StartLength(position + 8, streamLength);
                position += streamLength + 8;
            }

            return result;
        }

        /// <summary>
        /// Turns the name-to-index dictionary into a list sorted by index. The indices themselves
        /// are not written, only the order. It uses BinaryWriter's length-prefixed strings, so null
        /// names are not allowed here.
        /// </summary>
        private static long WriteLanguageMapV1(this BinaryWriter writer, Dictionary<string, int> languageMap)
        {
            var languagesAsArray = languageMap.OrderBy(pair => pair.Value).Select(pair => pair.Key).ToArray();

            writer.Flush();
            var startPosition = writer.BaseStream.Position;
            writer.Write(languagesAsArray.Length);
            for (int i = 0; i < languagesAsArray.Length; ++i)
            {
                writer.Write(languagesAsArray[i]);
            }

            return startPosition;
        }

        /// <summary>
        /// Puts the k-th stored name at index k + 1 and leaves index 0 null. For example, two
        /// stored names give an array of three entries: null, then the two names.
        /// </summary>
        private static IReadOnlyList<string> ReadLanguageMapV1(this BinaryReader reader)
        {
            var languageCount = reader.ReadCount();
            languageCount++;
            var languages = new string[languageCount];
            for (int languageIndex = 1; languageIndex < languageCount; ++languageIndex)
            {
                languages[languageIndex] = reader.ReadString();
            }

            return languages;
        }

        private static long WriteParagraphStylesV1(this BinaryWriter writer, List<ParagraphStyle> styles)
        {
            return writer.WriteCounted(styles, WriteParagraphStyleV1);
        }

        /// <summary>
        /// Field order must match the constructor argument order in ReadParagraphStyleV1. Tab stops
        /// are a nested counted list of twips.
        /// </summary>
        private static void WriteParagraphStyleV1(this BinaryWriter writer, ParagraphStyle style)
        {
            writer.Write(style.LeftIndent);
            writer.Write(style.RightIndent);
            writer.Write(style.SpacingBefore);
            writer.Write(style.SpacingAfter);
            writer.Write(style.Alignment);
            writer.Write(style.FirstLineIndent);
            writer.Write(style.LineSpacing);
            writer.Write(style.DefaultTabStopSpacing);
            writer.WriteCounted(style.TabStops, Write);
            writer.Write(style.Direction);
            // SemanticIntent takes 2 bytes, so style records are not all 4-byte multiples. Only
            // section starts are aligned.
            writer.Write(style.SemanticIntent);
        }

        private static IReadOnlyList<ParagraphStyle> ReadParagraphStylesV1(this BinaryReader reader)
        {
            return reader.ReadCounted(ReadParagraphStyleV1);
        }

        /// <summary>
        /// The arguments are evaluated left to right, so this call reads the fields in the order
        /// WriteParagraphStyleV1 wrote them.
        /// </summary>
        private static ParagraphStyle ReadParagraphStyleV1(this BinaryReader reader)
        {
            return new ParagraphStyle(
                reader.ReadTwip(),
                reader.ReadTwip(),
                reader.ReadTwip(),
                reader.ReadTwip(),
                reader.ReadParagraphAlignment(),
                reader.ReadTwip(),
                reader.ReadLineSpacing(),
                reader.ReadTwip(),
                reader.ReadCounted(reader.ReadTwip),
                reader.ReadDirection(),
                reader.ReadSemanticIntent());
        }

        private static long WriteCharacterStylesV1(this BinaryWriter writer, List<CharacterStyle> styles)
        {
            return writer.WriteCounted(styles, WriteCharacterStyleV1);
        }

        /// <summary>
        /// Strikethrough and script are written as separate fields. ReadCharacterStyleV1 rebuilds
        /// them into a TextEffects.
        /// </summary>
        private static void WriteCharacterStyleV1(this BinaryWriter writer, CharacterStyle style)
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

        private static IReadOnlyList<CharacterStyle> ReadCharacterStylesV1(this BinaryReader reader)
        {
            return reader.ReadCounted(ReadCharacterStyleV1);
        }

        /// <summary>
        /// Argument order matches the write order, with foreground color before background color.
        /// </summary>
        private static CharacterStyle ReadCharacterStyleV1(this BinaryReader reader)
        {
            return new CharacterStyle(
                reader.ReadFontFamily(),
                reader.ReadFontSize(),
                reader.ReadFontStyle(),
                reader.ReadUnderline(),
                new TextEffects(reader.ReadStrikeTrough(), reader.ReadScript()),
                reader.ReadColor(),
                reader.ReadColor());
        }

        private static long WriteTableStylesV1(this BinaryWriter writer, List<TableStyle> styles)
        {
            return writer.WriteCounted(styles, WriteTableStyleV1);
        }

        /// <summary>
        /// Six fields, mirrored in the same order by ReadTableStyleV1.
        /// </summary>
        private static void WriteTableStyleV1(this BinaryWriter writer, TableStyle style)
        {
            writer.Write(style.LeftIndent);
            writer.Write(style.RightIndent);
            writer.Write(style.SpacingBefore);
            writer.Write(style.SpacingAfter);
            writer.Write(style.Alignment);
            writer.Write(style.Direction);
        }

        private static IReadOnlyList<TableStyle> ReadTableStylesV1(this BinaryReader reader)
        {
            return reader.ReadCounted(ReadTableStyleV1);
        }

        private static TableStyle ReadTableStyleV1(this BinaryReader reader)
        {
            return new TableStyle(
                reader.ReadTwip(),
                reader.ReadTwip(),
                reader.ReadTwip(),
                reader.ReadTwip(),
                reader.ReadHorizontalAlignment(),
                reader.ReadDirection());
        }

        private static long WriteTableCellStylesV1(this BinaryWriter writer, List<TableCellStyle> styles)
        {
            return writer.WriteCounted(styles, WriteTableCellStyleV1);
        }

        /// <summary>
        /// All five borders are written whatever HasExplicitBorder says, so every record has the
        /// same size.
        /// </summary>
        private static void WriteTableCellStyleV1(this BinaryWriter writer, TableCellStyle style)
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

        private static IReadOnlyList<TableCellStyle> ReadTableCellStylesV1(this BinaryReader reader)
        {
            return reader.ReadCounted(ReadTableCellStyleV1);
        }

        private static TableCellStyle ReadTableCellStyleV1(this BinaryReader reader)
        {
            var verticalAlignment = reader.ReadVerticalAlignment();
            var hasExplicitBorder = reader.ReadBoolean();
            var border = reader.ReadBorder();
            var explicitLeftBorder = reader.ReadBorder();
            var explicitTopBorder = reader.ReadBorder();
            var explicitRightBorder = reader.ReadBorder();
            var explicitBottomBorder = reader.ReadBorder();
            var background = reader.ReadColor();
            // The flag selects the constructor: four explicit borders, or one shared border. The
            // unused borders read above are discarded.
            return hasExplicitBorder
                ? new TableCellStyle(verticalAlignment, explicitLeftBorder, explicitTopBorder, explicitRightBorder, explicitBottomBorder, background)
                : new TableCellStyle(verticalAlignment, border, background);
        }

        /// <summary>
        /// A twip is stored as its raw 32-bit value.
        /// </summary>
        private static void Write(this BinaryWriter writer, Twip value)
        {
            writer.Write(value.Value);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private static Twip ReadTwip(this BinaryReader reader)
        {
            return new Twip(reader.ReadInt32());
        }

        private static void Write(this BinaryWriter writer, ParagraphAlignment value)
        {
            writer.Write((int)value);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private static ParagraphAlignment ReadParagraphAlignment(this BinaryReader reader)
        {
            return (ParagraphAlignment)reader.ReadInt32();
        }

        /// <summary>
        /// Stored in tenths of a line and rounded through MathExtensions.Round. For example, 1.5
        /// lines is stored as 15 and read back as 15 / 10.0 = 1.5.
        /// </summary>
        private static void Write(this BinaryWriter writer, LineSpacing value)
        {
            writer.Write((int)MathExtensions.Round(value.Lines * 10));
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private static LineSpacing ReadLineSpacing(this BinaryReader reader)
        {
            return LineSpacing.FromLines(reader.ReadInt32() / 10.0);
        }

        private static void Write(this BinaryWriter writer, Direction value)
        {
            writer.Write((int)value);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private static Direction ReadDirection(this BinaryReader reader)
        {
            return (Direction)reader.ReadInt32();
        }

        /// <summary>
        /// Written as 2 bytes. ReadSemanticIntent reads it back with ReadUInt16.
        /// </summary>
        private static void Write(this BinaryWriter writer, SemanticIntent value)
        {
            writer.Write((ushort)value);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private static SemanticIntent ReadSemanticIntent(this BinaryReader reader)
        {
            return (SemanticIntent)reader.ReadUInt16();
        }

        /// <summary>
        /// Stored as the persist string form and rebuilt with FontFamily.FromPersistString.
        /// </summary>
        private static void Write(this BinaryWriter writer, FontFamily value)
        {
            writer.WriteStringOrNull(value.ToPersistString());
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private static FontFamily ReadFontFamily(this BinaryReader reader)
        {
            return FontFamily.FromPersistString(reader.ReadStringOrNull());
        }

        /// <summary>
        /// Stored in half points. For example, 10.5 pt is stored as 21, and 21 / 2.0 gives 10.5 on
        /// read.
        /// </summary>
        private static void Write(this BinaryWriter writer, FontSize value)
        {
            writer.Write((int)MathExtensions.Round(value.Points * 2));
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private static FontSize ReadFontSize(this BinaryReader reader)
        {
            return FontSize.FromPoints(reader.ReadInt32() / 2.0);
        }

        private static void Write(this BinaryWriter writer, FontStyle value)
        {
            writer.Write((int)value);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private static FontStyle ReadFontStyle(this BinaryReader reader)
        {
            return (FontStyle)reader.ReadInt32();
        }

        private static void Write(this BinaryWriter writer, Underline value)
        {
            writer.Write((int)value);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private static Underline ReadUnderline(this BinaryReader reader)
        {
            return (Underline)reader.ReadInt32();
        }

        private static void Write(this BinaryWriter writer, Script value)
        {
            writer.Write((int)value);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private static Script ReadScript(this BinaryReader reader)
        {
            return (Script)reader.ReadInt32();
        }

        private static void Write(this BinaryWriter writer, StrikeTrough value)
        {
            writer.Write((int)value);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private static StrikeTrough ReadStrikeTrough(this BinaryReader reader)
        {
            return (StrikeTrough)reader.ReadInt32();
        }

        /// <summary>
        /// A color is stored as its 32-bit Value and rebuilt with Color.FromValue.
        /// </summary>
        private static void Write(this BinaryWriter writer, Color value)
        {
            writer.Write(value.Value);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private static Color ReadColor(this BinaryReader reader)
        {
            return Color.FromValue(reader.ReadInt32());
        }

        private static void Write(this BinaryWriter writer, HorizontalAlignment value)
        {
            writer.Write((int)value);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private static HorizontalAlignment ReadHorizontalAlignment(this BinaryReader reader)
        {
            return (HorizontalAlignment)reader.ReadInt32();
        }

        private static void Write(this BinaryWriter writer, VerticalAlignment value)
        {
            writer.Write((int)value);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private static VerticalAlignment ReadVerticalAlignment(this BinaryReader reader)
        {
            return (VerticalAlignment)reader.ReadInt32();
        }

        /// <summary>
        /// Width, style, color, read back in that order by ReadBorder.
        /// </summary>
        private static void Write(this BinaryWriter writer, Border value)
        {
            writer.Write(value.Width);
            writer.Write(value.Style);
            writer.Write(value.Color);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private static Border ReadBorder(this BinaryReader reader)
        {
            return new Border(
                reader.ReadTwip(),
                reader.ReadBorderStyle(),
                reader.ReadColor()
            );
        }

        private static void Write(this BinaryWriter writer, BorderStyle value)
        {
            writer.Write((int)value);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private static BorderStyle ReadBorderStyle(this BinaryReader reader)
        {
            return (BorderStyle)reader.ReadInt32();
        }

        /// <summary>
        /// Bookmark instructions carry only the bookmark id, with no extended data.
        /// </summary>
        public static void EncodeWorkerV1(this EndBookmarkRange self, BinaryWriter writer)
        {
            writer.WriteV1(new EncodedInstruction(InstructionType.EndBookmarkRange, self.BookmarkId));
        }

        public static void EncodeWorkerV1(this StartBookmarkRange self, BinaryWriter writer)
        {
            writer.WriteV1(new EncodedInstruction(InstructionType.StartBookmarkRange, self.BookmarkId));
        }

        public static void EncodeWorkerV1(this CollapsedBookmarkRange self, BinaryWriter writer)
        {
            writer.WriteV1(new EncodedInstruction(InstructionType.CollapsedBookmarkRange, self.BookmarkId));
        }

        /// <summary>
        /// The href goes to the extended block, and the instruction carries only its offset there.
        /// The offset is cast to int, so the block must stay within int range.
        /// </summary>
        public static void EncodeWorkerV1(this StartHyperlink self, BinaryWriter writer, BinaryWriter extendedInformationWriter)
        {
            extendedInformationWriter.Flush();
            var seekPosition = (int)extendedInformationWriter.BaseStream.Position;
            extendedInformationWriter.WriteStringOrNull(self.Href);

            writer.WriteV1(new EncodedInstruction(InstructionType.StartHyperlink, seekPosition));
        }

        public static void EncodeWorkerV1(this EndHyperlink self, BinaryWriter writer)
        {
            writer.WriteV1(new EncodedInstruction(InstructionType.EndHyperlink));
        }

        /// <summary>
        /// Column widths are written to the extended block as consecutive 32-bit values. The
        /// instruction carries the style index, the column count and the offset of the first width.
        /// The decoder reads width t at that offset plus 4·t.
        /// </summary>
        public static void EncodeWorkerV1(this StartTable self, BinaryWriter writer, BinaryWriter extendedInformationWriter)
        {
            extendedInformationWriter.Flush();
            var seekPosition = (int)extendedInformationWriter.BaseStream.Position;
            for (int i = 0; i < self.ColumnDefinitions.Count; i++)
            {
                extendedInformationWriter.Write(self.ColumnDefinitions[i].Width.Value);
            }

            writer.WriteV1(new EncodedInstruction(InstructionType.StartTable, self.TableStyleIndex, self.ColumnDefinitions.Count, seekPosition));
        }

        public static void EncodeWorkerV1(this EndTable self, BinaryWriter writer)
        {
            writer.WriteV1(new EncodedInstruction(InstructionType.EndTable));
        }

        public static void EncodeWorkerV1(this StartTableRow self, BinaryWriter writer)
        {
            writer.WriteV1(new EncodedInstruction(InstructionType.StartTableRow));
        }

        /// <summary>
        /// Small style indices travel inside the instruction. Indices above 0x7FFFFFE go to the
        /// extended block instead, and the instruction holds the negated offset. The decoder treats
        /// a negative value as such an offset.
        /// </summary>
        public static void EncodeWorkerV1(this StartTableCell self, BinaryWriter writer, BinaryWriter extendedInformationWriter)
        {
            if (self.TableCellStyleIndex > 0x7FFFFFE)
            {
                extendedInformationWriter.Flush();
                var seekPosition = (int)extendedInformationWriter.BaseStream.Position;
                extendedInformationWriter.Write(self.TableCellStyleIndex);
                writer.WriteV1(new EncodedInstruction(InstructionType.StartTableCell, self.ColumnSpan, self.RowSpan, -seekPosition));
            }
            else
            {
                writer.WriteV1(new EncodedInstruction(InstructionType.StartTableCell, self.ColumnSpan, self.RowSpan, self.TableCellStyleIndex));
            }
        }

        /// <summary>
        /// The extended record layout is width, height, type and stream index, at offsets 0, 4, 8
        /// and 12, then the URL string at 16. DecodeInstructionsV1 reads these fixed offsets.
        /// </summary>
        public static void EncodeWorkerV1(this ImageRun self, BinaryWriter writer, BinaryWriter extendedInformationWriter)
        {
            extendedInformationWriter.Flush();
            var seekPosition = (int)extendedInformationWriter.BaseStream.Position;

            extendedInformationWriter.Write(self.Width.Value);
            extendedInformationWriter.Write(self.Height.Value);
            extendedInformationWriter.Write((int)self.Type);
            extendedInformationWriter.Write(self.StreamIndex);
            extendedInformationWriter.WriteStringOrNull(self.Url?.AbsoluteUri);

            writer.WriteV1(new EncodedInstruction(InstructionType.ImageRun, self.RunId, seekPosition));
        }

        /// <summary>
        /// Uses the compact form when both indices are below 0x4000, which fits 14 bits each.
        /// Otherwise it stores both indices in the extended block and sets bit 31 of RunId to mark
        /// the extended form. Bit 31 of TextOffset carries the right-to-left flag in both forms.
        /// </summary>
        public static void EncodeWorkerV1(this TextRun self, BinaryWriter writer, BinaryWriter extendedInformationWriter)
        {
            if (self.CharacterStyleIndex < 0x4000 && self.LanguageIndex < 0x4000)
            {
                // For example, language 3 and style 5 pack to 3 << 14 | 5 = 49157. The decoder
                // takes 49157 & 0x3FFF = 5 and 49157 >> 14 = 3.
                var value2 = self.LanguageIndex << 14 | self.CharacterStyleIndex;
                writer.WriteV1(new EncodedInstruction(InstructionType.TextRun, self.RunId, self.TextOffset.WithHighBit(self.IsRightToLeft), (uint)value2));
            }
            else
            {
                extendedInformationWriter.Flush();
                var seekPosition = (int)extendedInformationWriter.BaseStream.Position;
                extendedInformationWriter.Write(self.CharacterStyleIndex);
                extendedInformationWriter.Write(self.LanguageIndex);
                // WithHighBit throws for a negative RunId or TextOffset, so both must be
                // non-negative to encode.
                writer.WriteV1(new EncodedInstruction(InstructionType.TextRun, self.RunId.WithHighBit(true), self.TextOffset.WithHighBit(self.IsRightToLeft), seekPosition));
            }
        }

        /// <summary>
        /// Same compact and extended encoding as TextRun, under its own instruction type.
        /// </summary>
        public static void EncodeWorkerV1(this NextParagraphRun self, BinaryWriter writer, BinaryWriter extendedInformationWriter)
        {
            if (self.CharacterStyleIndex < 0x4000 && self.LanguageIndex < 0x4000)
            {
                var value2 = self.LanguageIndex << 14 | self.CharacterStyleIndex;
                writer.WriteV1(new EncodedInstruction(InstructionType.NextParagraphRun, self.RunId, self.TextOffset.WithHighBit(self.IsRightToLeft), (uint)value2));
            }
            else
            {
                extendedInformationWriter.Flush();
                var seekPosition = (int)extendedInformationWriter.BaseStream.Position;
                extendedInformationWriter.Write(self.CharacterStyleIndex);
                extendedInformationWriter.Write(self.LanguageIndex);

                writer.WriteV1(new EncodedInstruction(InstructionType.NextParagraphRun, self.RunId.WithHighBit(true), self.TextOffset.WithHighBit(self.IsRightToLeft), seekPosition));
            }
        }

        /// <summary>
        /// Always uses the extended block. The layout is paragraph style, language and character
        /// style at offsets 0, 4 and 8, then a kind tag at 12: 0 for unordered, 1 for ordered.
        /// </summary>
        public static void EncodeWorkerV1(this StartListParagraph self, BinaryWriter writer, BinaryWriter extendedInformationWriter)
        {
            extendedInformationWriter.Flush();
            var extendedDataSeekPosition = (int)extendedInformationWriter.BaseStream.Position;

            extendedInformationWriter.Write(self.ParagraphStyleIndex);
            extendedInformationWriter.Write(self.ListItemLanguageIndex);
            extendedInformationWriter.Write(self.ListItemCharacterStyleIndex);

            // Unordered items then store their text at 16. Ordered items store style at 16, value
            // at 20 and suffix at 24. Other item types throw, because the decoder knows only these
            // two tags.
            if (self.ListItem is UnorderedListItem unorderedListItem)
            {
                extendedInformationWriter.Write(0);
                extendedInformationWriter.WriteStringOrNull(unorderedListItem.Text);
            }
            else if (self.ListItem is OrderedListItem orderedListItem)
            {
                extendedInformationWriter.Write(1);
                extendedInformationWriter.Write((int)orderedListItem.Style);
                extendedInformationWriter.Write(orderedListItem.Value);
                extendedInformationWriter.WriteStringOrNull(orderedListItem.Suffix);
            }
            else
            {
                throw new NotSupportedException();
            }

            // The list item's right-to-left flag rides on bit 31 of its run id. WithHighBit
            // requires that id to be non-negative.
            writer.WriteV1(new EncodedInstruction(InstructionType.StartListParagraph, self.ListItemTextOffset, self.ListItemRunId.WithHighBit(self.ListItemIsRightToLeft), extendedDataSeekPosition));
        }

        /// <summary>
        /// Only the paragraph style index is carried.
        /// </summary>
        public static void EncodeWorkerV1(this StartParagraph self, BinaryWriter writer)
        {
            writer.WriteV1(new EncodedInstruction(InstructionType.StartParagraph, self.ParagraphStyleIndex));
        }

        /// <summary>
        /// Lazily decodes the instruction list. Nothing runs until the first MoveNext, and only
        /// then is the count stored into instructionCountReference. One object per instruction type
        /// is reused and overwritten on each step, so a caller that keeps instructions must copy
        /// them before advancing. The shared InputStream must not be moved while the enumeration is
        /// in progress.
        /// </summary>
        public static IEnumerable<Instruction> DecodeInstructionsV1(this BinaryDocumentReader self, StrongBox<int> instructionCountReference = null)
        {
            // Read extended informatation into memory
            var extendedInformationSize = (int)(self.Header.LanguageMapOffset - self.Header.ExtendedInstructionsOffset);
            // The extended block is taken to run up to LanguageMapOffset, so its trailing
            // alignment padding is loaded too.
            self.InputStream.EnsureWithin(self.Header.ExtendedInstructionsOffset + self.StreamStartPosition, extendedInformationSize);
            var extendedInformationBuffer = new byte[extendedInformationSize];
            self.InputStream.Position = self.Header.ExtendedInstructionsOffset + self.StreamStartPosition;

            // Bytes not read stay zero, which leaves a short stream with zeros where data would
            // be.
            self.InputStream.ReadAtLeast(extendedInformationBuffer, extendedInformationSize, throwOnEndOfStream: false);
            var extendedInformationStream = new MemoryStream(extendedInformationBuffer);

            // One reusable instance per instruction type, filled from each encoded record before
            // it is yielded.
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

            // Seeks only after loading the extended block, because that load moves the stream.
            self.InputStream.Position = self.Header.InstructionsOffset + self.StreamStartPosition;

            using (var reader = new BinaryReader(self.InputStream, Encoding.UTF8, true))
            {
                // The reader leaves InputStream open, so disposing it at the end of enumeration
                // does not close the document stream.
                var count = reader.ReadInt32();
                if (instructionCountReference != null)
                {
                    instructionCountReference.Value = count;
                }

                for (int i = 0; i < count; ++i)
                {
                    // Each record is one unsigned and two signed 32-bit fields, matching WriteV1.
                    // The switch then reads the values in the positions the matching
                    // EncodeWorkerV1 passed them.
                    var encodedInstruction = reader.ReadEncodedInstructionV1();

                    switch (encodedInstruction.InstructionType)
                    {
                        case InstructionType.StartParagraph:
                            startParagraph.ParagraphStyleIndex = encodedInstruction.Value1;
                            yield return startParagraph;
                            break;

                        // Value2 splits into run id and right-to-left flag. Value3 is the record
                        // offset in the extended block, laid out as EncodeWorkerV1 for
                        // StartListParagraph wrote it.
                        case InstructionType.StartListParagraph:
                            startListParagraph.ListItemTextOffset = encodedInstruction.Value1;
                            startListParagraph.ListItemRunId = encodedInstruction.Value2.WithoutHighBit();
                            startListParagraph.ListItemIsRightToLeft = encodedInstruction.Value2.GetHighBit();
                            var seekPosition = encodedInstruction.Value3;
                            startListParagraph.ParagraphStyleIndex = extendedInformationBuffer.ReadInt32(seekPosition + 0);
                            startListParagraph.ListItemLanguageIndex = extendedInformationBuffer.ReadInt32(seekPosition + 4);
                            startListParagraph.ListItemCharacterStyleIndex = extendedInformationBuffer.ReadInt32(seekPosition + 8);
                            var orderedListType = extendedInformationBuffer.ReadInt32(seekPosition + 12);
                            if (orderedListType == 0)
                            {
                                // Strings are read through a MemoryStream over the same buffer,
                                // because their length prefix is variable. The int fields are read
                                // straight from the buffer.
                                startListParagraph.ListItem = new UnorderedListItem(extendedInformationStream.WithBinaryReader(seekPosition + 16, r => r.ReadStringOrNull()));
                            }
                            else if (orderedListType == 1)
                            {
                                var orderedListStyle = (OrderedListStyle)extendedInformationBuffer.ReadInt32(seekPosition + 16);
                                var orderedListValue = extendedInformationBuffer.ReadInt32(seekPosition + 20);
                                // The stored value is passed through OrderedListItem.ClampValue
                                // for its style before the item is built.
                                startListParagraph.ListItem = new OrderedListItem(orderedListStyle, OrderedListItem.ClampValue(orderedListStyle, orderedListValue), extendedInformationStream.WithBinaryReader(seekPosition + 24, r => r.ReadStringOrNull()));
                            }
                            else
                            {
                                throw new NotSupportedException();
                            }
                            yield return startListParagraph;
                            break;

                        // Bit 31 of Value1 chooses the form. When set, both indices come from the
                        // extended block at Value3. When clear, they are unpacked from Value3U as
                        // 14-bit style and language fields.
                        case InstructionType.NextParagraphRun:
                            nextParagraphRun.RunId = encodedInstruction.Value1.WithoutHighBit();
                            nextParagraphRun.TextOffset = encodedInstruction.Value2.WithoutHighBit();
                            nextParagraphRun.IsRightToLeft = encodedInstruction.Value2.GetHighBit();
                            if (encodedInstruction.Value1.GetHighBit())
                            {
                                seekPosition = encodedInstruction.Value3;
                                nextParagraphRun.CharacterStyleIndex = extendedInformationBuffer.ReadInt32(seekPosition + 0);
                                nextParagraphRun.LanguageIndex = extendedInformationBuffer.ReadInt32(seekPosition + 4);
                            }
                            else
                            {
                                // For example, 49157 gives character style 49157 & 0x3FFF = 5 and
                                // language 49157 >> 14 = 3.
                                var value3 = encodedInstruction.Value3U;
                                nextParagraphRun.CharacterStyleIndex = ((int)value3 & 0x3FFF);
                                nextParagraphRun.LanguageIndex = (int)(value3 >> 14);
                            }
                            yield return nextParagraphRun;
                            break;

                        // Decoded exactly like NextParagraphRun, into the shared TextRun instance.
                        case InstructionType.TextRun:
                            textRun.RunId = encodedInstruction.Value1.WithoutHighBit();
                            textRun.TextOffset = encodedInstruction.Value2.WithoutHighBit();
                            textRun.IsRightToLeft = encodedInstruction.Value2.GetHighBit();
                            if (encodedInstruction.Value1.GetHighBit())
                            {
                                seekPosition = encodedInstruction.Value3;
                                textRun.CharacterStyleIndex = extendedInformationBuffer.ReadInt32(seekPosition + 0);
                                textRun.LanguageIndex = extendedInformationBuffer.ReadInt32(seekPosition + 4);
                            }
                            else
                            {
                                var value3 = encodedInstruction.Value3U;
                                textRun.CharacterStyleIndex = ((int)value3 & 0x3FFF);
                                textRun.LanguageIndex = (int)(value3 >> 14);
                            }
                            yield return textRun;
                            break;

                        // Value2 is the extended record offset. Fields are read at 0, 4, 8 and 12,
                        // and the URL string at 16.
                        case InstructionType.ImageRun:
                            imageRun.RunId = encodedInstruction.Value1;
                            var ip = encodedInstruction.Value2;
                            imageRun.Width = new Twip(extendedInformationBuffer.ReadInt32(ip + 0));
                            imageRun.Height = new Twip(extendedInformationBuffer.ReadInt32(ip + 4));
                            imageRun.Type = (ImageType)extendedInformationBuffer.ReadInt32(ip + 8);
                            imageRun.StreamIndex = extendedInformationBuffer.ReadInt32(ip + 12);
                            // A null stored URL gives a null Url. Otherwise a new Uri is built
                            // from the stored absolute URI text.
                            imageRun.Url = extendedInformationStream.WithBinaryReader(ip + 16, r => r.ReadStringOrNull()) is string urlAsString ? new Uri(urlAsString) : null;
                            yield return imageRun;
                            break;

                        // Despite its name, tableStyleIndex holds the extended-block offset of the
                        // column widths. Value1 is the actual style index.
                        case InstructionType.StartTable:
                            var tableStyleIndex = encodedInstruction.Value3;
                            var columnCount = encodedInstruction.Value2;
                            // A column count of at least zero and at most one per 4-byte word of
                            // the block keeps the array allocation bounded. Each width read is
                            // still bounds-checked by ReadInt32.
                            if (columnCount < 0 || columnCount > (extendedInformationBuffer.Length >> 2)) throw new InvalidDataException();
                            var tableColumnDefinitions = new TableColumnDefinition[columnCount];
                            for (int t = 0; t < columnCount; ++t)
                            {
                                tableColumnDefinitions[t] = new TableColumnDefinition(new Twip(extendedInformationBuffer.ReadInt32(tableStyleIndex + (t << 2))));
                            }
                            startTable.ColumnDefinitions = tableColumnDefinitions;
                            startTable.TableStyleIndex = encodedInstruction.Value1;
                            yield return startTable;
                            break;

                        case InstructionType.StartTableCell:
                            var cellStyleIndex = encodedInstruction.Value3;
                            startTableCell.ColumnSpan = encodedInstruction.Value1;
                            startTableCell.RowSpan = encodedInstruction.Value2;
                            // A negative Value3 is the negated extended-block offset of an index
                            // too large to inline. For example, -40 reads the index from offset
                            // 40. A non-negative Value3 is the index itself.
                            startTableCell.TableCellStyleIndex = (cellStyleIndex < 0 ? extendedInformationBuffer.ReadInt32(-cellStyleIndex) : cellStyleIndex);
                            yield return startTableCell;
                            break;

                        case InstructionType.StartTableRow:
                            yield return startTableRow;
                            break;

                        case InstructionType.EndTable:
                            yield return endTable;
                            break;

                        // Value1 is the offset of the href string in the extended block.
                        case InstructionType.StartHyperlink:
                            startHyperlink.Href = extendedInformationStream.WithBinaryReader(encodedInstruction.Value1, r => r.ReadStringOrNull());
                            yield return startHyperlink;
                            break;

                        case InstructionType.EndHyperlink:
                            yield return endHyperlink;
                            break;

                        case InstructionType.StartBookmarkRange:
                            startBookmarkRange.BookmarkId = encodedInstruction.Value1;
                            yield return startBookmarkRange;
                            break;

                        case InstructionType.EndBookmarkRange:
                            endBookmarkRange.BookmarkId = encodedInstruction.Value1;
                            yield return endBookmarkRange;
                            break;

                        case InstructionType.CollapsedBookmarkRange:
                            collapsedBookmarkRange.BookmarkId = encodedInstruction.Value1;
                            yield return collapsedBookmarkRange;
                            break;

                        // Unknown instruction types end the enumeration with an exception, because
                        // their record size and meaning are unknown.
                        default:
                            throw new NotSupportedException();
                    }
                }
            }
        }

        /// <summary>
        /// Writes the three stored fields as 12 bytes. ReadEncodedInstructionV1 reads them back in
        /// the same order.
        /// </summary>
        private static void WriteV1(this BinaryWriter writer, EncodedInstruction instruction)
        {
            writer.Write(instruction._Value0);
            writer.Write(instruction.Value1);
            writer.Write(instruction.Value2);
        }

        /// <summary>
        /// Mirrors WriteV1 field for field.
        /// </summary>
        private static EncodedInstruction ReadEncodedInstructionV1(this BinaryReader reader)
        {
            return new EncodedInstruction
            {
                _Value0 = reader.ReadUInt32(),
                Value1 = reader.ReadInt32(),
                Value2 = reader.ReadInt32(),
            };
        }

        /// <summary>
        /// Enumerates every instruction and returns the largest run id among runs and list-item
        /// runs. The result is 0 when there are none.
        /// </summary>
        public static int GetHighestRunIdV1(this BinaryDocumentReader self)
        {
            var highestId = 0;
            var position = self.InputStream.Position;
            try
            {
                foreach (var instruction in self.DecodeInstructionsV1())
                {
                    if (instruction is Run run)
                    {
                        highestId = Math.Max(highestId, run.RunId);
                    }
                    else if (instruction is StartListParagraph startListParagraph)
                    {
                        highestId = Math.Max(highestId, startListParagraph.ListItemRunId);
                    }
                }
            }
            finally
            {
                // DecodeInstructionsV1 moves InputStream, so its position is restored even when
                // decoding throws.
                self.InputStream.Position = position;
            }

            return highestId;
        }

        /// <summary>
        /// Converts the plain document at documentStream's position into a versioned one and
        /// appends one version record. Any version records in originalDocumentStream, when that
        /// holds a versioned document, are carried over first. The versioned area is placed right
        /// after the document's EndOfFileOffset: a 20-byte extended header, the version records,
        /// then the end. Position is left at the new end.
        /// </summary>
        public static void WriteVersionedDocumentVersionInformation(this Stream documentStream, Stream originalDocumentStream, BinaryVersionedDocument.VersionInformation versionInformation)
        {
            Contract.RequiresNotNull(documentStream, nameof(documentStream));
            if (!documentStream.CanRead || !documentStream.CanSeek || !documentStream.CanWrite) throw new ArgumentException("The stream must be readable, writable and seakable.".NlsNeutral(), nameof(documentStream));
            if (originalDocumentStream != null)
            {
                if (!originalDocumentStream.CanRead || !originalDocumentStream.CanSeek) throw new ArgumentException("The stream must be readable and seakable.".NlsNeutral(), nameof(originalDocumentStream));
            }

            // The header must describe a plain version-1 document. A versioned one is rejected,
            // because its last offset slot already points to an extended header.
            var documentStartPosition = documentStream.Position;
            var header = documentStream.WithBinaryReader(ReadHeaderV1);
            if (header == null) throw new ArgumentException("The stream must contain a binary document.".NlsNeutral(), nameof(documentStream));
            if (header.Version != VersionHeader.Version1) throw new ArgumentException("The stream must contain a binary document (this is a versioned binary document).".NlsNeutral(), nameof(documentStream));
            documentStream.Position = documentStartPosition;
            // The version header is rewritten in place with the same offsets. The last slot
            // becomes the extended header position, which is where the extended header is written
            // below.
            documentStream.WithBinaryWriter(writer => writer.WriteVersionedDocumentHeaderV1(new VersionedDocumentHeader(header)));

            ExtendedVersionedDocumentHeader extendedHeader = null;
            var extendedHeaderStartPosition = -1L;
            // A plain original, or no original, contributes no prior versions.
            if (originalDocumentStream != null)
            {
                var originalStartPosition = originalDocumentStream.Position;
                var originalHeader = originalDocumentStream.WithBinaryReader(ReadHeaderV1);
                if (originalHeader == null) throw new ArgumentException("The stream must contain a binary document or a versioned binary document.".NlsNeutral(), nameof(originalDocumentStream));
                if (originalHeader.Version == VersionHeader.VersionedDocumentVersion1)
                {
                    // ReadHeaderV1 put the original's extended-header offset into EndOfFileOffset,
                    // because both occupy the same last header slot.
                    extendedHeaderStartPosition = originalStartPosition + originalHeader.EndOfFileOffset;
                    originalDocumentStream.Position = extendedHeaderStartPosition;
                    extendedHeader = originalDocumentStream.WithBinaryReader(ReadExtendedVersionedDocumentHeader);
                    originalDocumentStream.Position = originalStartPosition + extendedHeader.DocumentVersionsOffset;
                    // The byte count of the stored records is taken from the original's offsets
                    // before DocumentVersionsOffset is reused for the new stream.
                    var remaining = (extendedHeader.EndOfFileOffset - extendedHeader.DocumentVersionsOffset);

                    // The copied extended header goes at this document's own end. Its version
                    // offset is then reset to the position right after it, relative to
                    // documentStartPosition.
                    extendedHeaderStartPosition = documentStartPosition + header.EndOfFileOffset;
                    documentStream.Position = extendedHeaderStartPosition;
                    documentStream.WithBinaryWriter(writer => writer.WriteExtendedVersionedDocumentHeader(extendedHeader));
                    extendedHeader.DocumentVersionsOffset = documentStream.Position - documentStartPosition;
                    documentStream.Position = documentStartPosition + extendedHeader.DocumentVersionsOffset;

                    // Copies the original's records in chunks of up to 80 KiB. A stream that ends
                    // before remaining reaches zero throws EndOfStreamException.
                    var buffer = new byte[80 * 1024];
                    while (remaining > 0)
                    {
                        var readCount = originalDocumentStream.Read(buffer, 0, (int)remaining.AtMost((long)buffer.Length));
                        if (readCount == 0) throw new EndOfStreamException();
                        documentStream.Write(buffer, 0, readCount);
                        remaining -= readCount;
                    }
                }
            }
            // With no prior versions, an empty extended header is written to reserve its 20 bytes,
            // and the records start right after it.
            if (extendedHeader == null)
            {
                extendedHeaderStartPosition = documentStartPosition + header.EndOfFileOffset;
                documentStream.Position = extendedHeaderStartPosition;
                extendedHeader = new ExtendedVersionedDocumentHeader();
                documentStream.WithBinaryWriter(writer => writer.WriteExtendedVersionedDocumentHeader(extendedHeader));
                extendedHeader.DocumentVersionsOffset = documentStream.Position - documentStartPosition;
            }

            // The new record is appended after any copied ones. The count and end offset are
            // updated only afterwards, so the header is written again below.
            documentStream.WithBinaryWriter(writer => writer.WriteDocumentVersion(versionInformation));
            extendedHeader.DocumentVersionCount++;
            // The extended header is rewritten in place with the final count and end offset, and
            // Position then returns to the document's new end.
            extendedHeader.EndOfFileOffset = documentStream.Position - documentStartPosition;
            documentStream.Position = extendedHeaderStartPosition;
            documentStream.WithBinaryWriter(writer => writer.WriteExtendedVersionedDocumentHeader(extendedHeader));
            documentStream.Position = extendedHeader.EndOfFileOffset + documentStartPosition;
        }

        /// <summary>
        /// Three fields taking 20 bytes: an Int64 offset, an Int32 count and an Int64 end offset.
        /// ReadExtendedVersionedDocumentHeader reads them in that order.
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
                EndOfFileOffset = reader.ReadInt64(),
            };
        }

        /// <summary>
        /// One version record is its meta information, then counted content mappings, then counted
        /// bookmark ranges. ReadVersionedDocumentVersionInformations reads records back in this
        /// order.
        /// </summary>
        private static void WriteDocumentVersion(this BinaryWriter writer, BinaryVersionedDocument.VersionInformation versionInformation)
        {
            writer.WriteMetaInformationV1(versionInformation.Id, versionInformation.MetaInformation);
            writer.WriteCounted(versionInformation.Mappings, mapping => mapping.BinaryWrite(writer));
            writer.WriteCounted(versionInformation.BookmarkRanges, br => writer.WriteBookmarkRangeToCodeUnitIndexMappingV1(br));
        }

        /// <summary>
        /// Returns the stored version records in order, followed by one entry built from the
        /// current document. A plain document yields only that entry, and a stream without a
        /// recognized header yields null.
        /// </summary>
        public static IReadOnlyList<BinaryVersionedDocument.VersionInformation> ReadVersionedDocumentVersionInformations(this Stream documentStream)
        {
            Contract.RequiresNotNull(documentStream, nameof(documentStream));
            if (!documentStream.CanRead || !documentStream.CanSeek) throw new ArgumentException("The stream must be readable and seakable.".NlsNeutral(), nameof(documentStream));

            var documentStartPosition = documentStream.Position;
            var versionedDocumentHeader = documentStream.WithBinaryReader(ReadVersionedDocumentHeaderV1);
            // Not versioned: the stream is rewound and read as a plain document.
            if (versionedDocumentHeader == null)
            {
                documentStream.Position = documentStartPosition;
                var header = documentStream.WithBinaryReader(ReadHeaderV1);
                if (header == null) return null;

                documentStream.Position = header.MetaInformationOffset + documentStartPosition;

                var (currentVersionId, currentMetaInformation) = documentStream.WithBinaryReader(ReadMetaInformationV1);

                // Only the text length is needed, in chars. For example, a 10-byte text section
                // gives 5. The text bytes themselves are not read.
                var currentTextLen = (int)(header.AnalyticsDocumentOffset - header.TextOffset) / sizeof(char);
                documentStream.EnsureWithin(header.TextOffset + documentStartPosition, currentTextLen * (long)sizeof(char));
                // EnsureWithin has already checked that the text bytes lie inside the stream. A
                // string of NUL characters of that length is built instead of decoding them.
                var currentText = new String('\0', currentTextLen);

                documentStream.Position = header.AnalyticsDocumentOffset + documentStartPosition;
                var document = documentStream.WithBinaryReader(reader => ReadAnalyticsDocumentV1(reader, currentText, currentVersionId, currentMetaInformation));

                // The current document's entry is built from its analytics data: version id, meta
                // information, bookmark ranges, length and run tables.
                var result2 = new BinaryVersionedDocument.VersionInformation(document.VersionId, document.MetaInformation, document.BookmarkRanges, document.CodeUnitLength, document.CodeUnitIndexContentRunInfos, document.RunToCodeUnitIndexMappings);
                return new BinaryVersionedDocument.VersionInformation[] { result2 };
            }

            // ExtendedHeaderOffset is relative to the document start, like every other header
            // offset.
            documentStream.Position = documentStartPosition + versionedDocumentHeader.ExtendedHeaderOffset;
            var extendedHeader = documentStream.WithBinaryReader(ReadExtendedVersionedDocumentHeader);

            documentStream.Position = documentStartPosition + extendedHeader.DocumentVersionsOffset;
            // Reads exactly DocumentVersionCount records back to back. The count itself is not
            // checked against the stream length here.
            var result = documentStream.WithBinaryReader(reader => {
                var versions = new List<BinaryVersionedDocument.VersionInformation>();
                for (int i = 0; i < extendedHeader.DocumentVersionCount; ++i)
                {
                    var (versionId, metaInformation) = reader.ReadMetaInformationV1();
                    var mappings = reader.ReadCounted(ContentMapping.BinaryRead);
                    var bookmarkRanges = reader.ReadCounted(ReadBookmarkRangeToCodeUnitIndexMappingV1);
                    versions.Add(new BinaryVersionedDocument.VersionInformation(versionId, mappings, metaInformation, bookmarkRanges));
                }
                return versions;
            });

            // After the stored versions, the current document is read as in the plain case and
            // appended last.
            documentStream.Position = versionedDocumentHeader.MetaInformationOffset + documentStartPosition;

            var (versionId2, metaInformation2) = documentStream.WithBinaryReader(ReadMetaInformationV1);

            var textLen = (int)(versionedDocumentHeader.AnalyticsDocumentOffset - versionedDocumentHeader.TextOffset) / sizeof(char);
            documentStream.EnsureWithin(versionedDocumentHeader.TextOffset + documentStartPosition, textLen * (long)sizeof(char));
            var text = new String('\0', textLen);

            documentStream.Position = versionedDocumentHeader.AnalyticsDocumentOffset + documentStartPosition;
            var document2 = documentStream.WithBinaryReader(reader => ReadAnalyticsDocumentV1(reader, text, versionId2, metaInformation2));
            // The current document's entry goes after every stored version, so it is always the
            // last entry in the list.
            result.Add(new BinaryVersionedDocument.VersionInformation(document2.VersionId, document2.MetaInformation, document2.BookmarkRanges, document2.CodeUnitLength, document2.CodeUnitIndexContentRunInfos, document2.RunToCodeUnitIndexMappings));

            return result;
        }
    }
}
