/*
 * Writes a text document, its layout instructions, style tables, language map and attached binary
 * streams into one seekable binary layout, and reads that layout back. Writing takes two steps.
 * WriteStartDocumentV1 writes a placeholder header and records where the text begins.
 * WriteEndDocumentV1 then appends every other section at 4-byte boundaries and seeks back to
 * overwrite the header with the real section offsets. Every header offset is relative to the
 * stream position where the document starts, so readers add that start back before seeking.
 * GetReader and GetDocument parse the header and jump to each section, while DecodeInstructionsV1
 * replays the instruction list later, resolving out-of-line data from a buffered
 * extended-information section.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using RENVETIX.ElsaTia.Common.Text.Analytics;
using RENVETIX.ElsaTia.Common.Text.Destinations;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;
using RENVETIX.ElsaTia.Common.Text.Internal.BinaryDocumentFormat.Analytics;

namespace RENVETIX.ElsaTia.Common.Text.Internal.BinaryDocumentFormat
{
    /// <summary>
    /// Holds version-1 encoding and decoding. Every section reader mirrors the field order of its
    /// writer, so changing one side without the other shifts every later field.
    /// </summary>
    internal static class BinaryHelperV1
    {
        /// <summary>
        /// We start all records on a 4-byte boundary. So the last two bits of all offsets is zero.
        /// These bits will be used as a flag by various data structures.
        /// </summary>
        public const long BoundaryMask = 3;

        #region Stream

        /// <summary>
        /// Copies the whole of source to the writer's stream, starting from source position 0
        /// whatever its current position. Returns the position where the copy began. Flushing first
        /// makes BaseStream.Position cover every earlier write.
        /// </summary>
        private static long WriteContents(this BinaryWriter writer, Stream source)
        {
            // We prepare source stream to be entirely copied, and write it to writer's stream.
            writer.Flush();
            var originalSourcePosition = writer.BaseStream.Position;
            source.Position = 0;
            source.CopyTo(writer.BaseStream);
            return originalSourcePosition;
        }

        /// <summary>
        /// Adapter for item writers that ignore the BinaryWriter argument, such as closures that
        /// already capture the writer.
        /// </summary>
        private static long WriteCounted<TItem>(
            this BinaryWriter writer, IReadOnlyList<TItem> items, Action<TItem> itemAction)
        {
            return writer.WriteCounted(items, (_, item) => itemAction(item));
        }

        /// <summary>
        /// Writes the list as an Int32 count followed by each item in list order, so the reader
        /// rebuilds items at the same indices. Returns the stream position of the count, from which
        /// callers subtract StreamStartPosition to get a header offset.
        /// </summary>
        private static long WriteCounted<TItem>(
            this BinaryWriter writer, IReadOnlyList<TItem> items, Action<BinaryWriter, TItem> itemAction)
        {
            writer.Flush();
            var originalSourcePosition = writer.BaseStream.Position;
            writer.Write(items.Count);
            foreach (var item in items)
            {
                itemAction(writer, item);
            }
            return originalSourcePosition;
        }

        /// <summary>
        /// Adapter for item factories that take no reader argument.
        /// </summary>
        private static TItem[] ReadCounted<TItem>(this BinaryReader reader, Func<TItem> itemFactory)
        {
            return reader.ReadCounted(_ => itemFactory());
        }

        /// <summary>
        /// Reads an Int32 count, then that many items. The count is rejected when it is negative or
        /// larger than the number of bytes left in the stream, which caps the array allocation for
        /// corrupt input.
        /// </summary>
        private static TItem[] ReadCounted<TItem>(this BinaryReader reader, Func<BinaryReader, TItem> itemFactory)
        {
            var count = reader.ReadInt32().CheckCount(reader.BaseStream.Length - reader.BaseStream.Position);
            var items = new TItem[count];
            for (var i = 0; i < count; i++)
            {
                items[i] = itemFactory(reader);
            }
            return items;
        }

        /// <summary>
        /// Accepts 0 through available inclusive; anything else throws InvalidDataException.
        /// Returns the count so the check can be chained onto a read.
        /// </summary>
        private static int CheckCount(this int count, long available)
        {
            if (count < 0 || count > available) throw new InvalidDataException();
            return count;
        }

        /// <summary>
        /// Sets bit 31 when bit is true, so a flag travels with a non-negative value in one Int32.
        /// A negative input already has bit 31 set, so it is refused. Example: 7 with true gives
        /// 0x80000007, which reads back as a negative int.
        /// </summary>
        private static int WithHighBit(this int self, bool bit)
        {
            if (self < 0) throw new ArgumentOutOfRangeException();
            return bit ? self | int.MinValue : self;
        }

        /// <summary>
        /// Clears bit 31, restoring the value stored by WithHighBit; 0x80000007 becomes 7.
        /// </summary>
        private static int WithoutHighBit(this int self)
        {
            return self & int.MaxValue;
        }

        /// <summary>
        /// Tests bit 31. The int is widened to long before masking with 1 &lt;&lt; 31, so the test
        /// is nonzero exactly when the sign bit is set.
        /// </summary>
        private static bool GetHighBit(this int self)
        {
            return (self & ((long)1 << 31)) != 0;
        }

        /// <summary>
        /// Decodes a little-endian Int32 from a byte buffer. The offset must leave four bytes in
        /// the buffer, or InvalidDataException is thrown. Example: bytes 01 02 00 00 at the offset
        /// give 0x0201, which is 513.
        /// </summary>
        private static int ReadInt32(this byte[] self, int offset)
        {
            if (offset < 0 || offset > self.Length - 4) throw new InvalidDataException();
            return self[offset] | self[offset + 1] << 8 | self[offset + 2] << 16 | self[offset + 3] << 24;
        }

        /// <summary>
        /// Pads with zero bytes until the position is a multiple of 4. Example: at position 13,
        /// three zeros are written and the position becomes 16; at 16 nothing is written.
        /// </summary>
        private static void EnsureAtBoundary(this Stream self)
        {
            while ((self.Position & BoundaryMask) != 0) self.WriteByte(0);
        }

        /// <summary>
        /// Flushes first so the underlying stream's position counts every byte written through this
        /// writer before the padding is computed.
        /// </summary>
        private static void EnsureAtBoundary(this BinaryWriter self)
        {
            self.Flush();
            self.BaseStream.EnsureAtBoundary();
        }

        #endregion

        #region GetReader

        /// <summary>
        /// Opens a document for reading. Returns null when the version identifier is not the
        /// version-1 one or reading it hits the end of the stream. The stream must be readable and
        /// seekable because each section is reached by seeking to the start position plus its
        /// header offset. Instructions are not read here; the returned reader keeps the stream and
        /// header so DecodeInstructionsV1 can read them later.
        /// </summary>
        public static BinaryDocumentReader GetReader(Stream inputStream)
        {
            string text;
            Contract.RequiresNotNull(inputStream, nameof(inputStream));
            if (!inputStream.CanRead || !inputStream.CanSeek) throw new ArgumentOutOfRangeException(nameof(inputStream));
            // Remembered so that the header offsets, which are relative to this point, can be
            // turned into absolute positions.
            var streamStartPosition = inputStream.Position;
            var header = inputStream.WithBinaryReader(ReadHeaderV1);
            if (header == null) return null; 
            {
                // The text occupies every byte from the text offset up to the analytics document
                // offset.
                var textLenInBytes = (int)(header.AnalyticsDocumentOffset - header.TextOffset);
                text = ReadText(inputStream, streamStartPosition, header.TextOffset, textLenInBytes);
            }
            // Each section read is preceded by its own seek, because padding and the skipped
            // instruction area lie between sections.
            inputStream.Position = header.AnalyticsDocumentOffset + streamStartPosition;
            var analyticsDocument = inputStream.WithBinaryReader(r => ReadAnalyticsDocumentV1(r, text));

            inputStream.Position = header.LanguageMapOffset + streamStartPosition;
            var languageMap = inputStream.WithBinaryReader(ReadLanguageMapV1);
            inputStream.Position = header.ParagraphStylesOffset + streamStartPosition;
            var paragraphStyles = inputStream.WithBinaryReader(ReadParagraphStylesV1);
            inputStream.Position = header.CharacterStylesOffset + streamStartPosition;
            var characterStyles = inputStream.WithBinaryReader(ReadCharacterStylesV1);
            inputStream.Position = header.TableStylesOffset + streamStartPosition;
            var tableStyles = inputStream.WithBinaryReader(ReadTableStylesV1);
            inputStream.Position = header.TableCellStylesOffset + streamStartPosition;
            var tableCellStyles = inputStream.WithBinaryReader(ReadTableCellStylesV1);
            inputStream.Position = header.AdditionalStreamsOffset + streamStartPosition;
            // Reads only the length and position of each additional stream, not its bytes.
            var streamOffsets = inputStream.ReadStreamOffsets();
            return new BinaryDocumentReader(
                inputStream, streamStartPosition, header, text, languageMap, paragraphStyles, characterStyles,
                tableStyles, tableCellStyles, streamOffsets, analyticsDocument);
        }

        /// <summary>
        /// Decodes little-endian UTF-16 text from a byte range of the stream. A length under 2
        /// gives an empty string, a trailing pair of zero bytes is dropped as a terminator, and an
        /// odd final byte is ignored. Example: bytes 41 00 42 00 00 00 (length 6) lose the last two
        /// zeros, leaving 4 bytes and so two characters.
        /// </summary>
        public static string ReadText(Stream inputStream, long startPosition, long textOffset, int textLenInBytes)
        {
            string value;
            if (textLenInBytes < 2)
            {
                value = string.Empty;
            }
            else
            {
                // The range must fit inside the stream, measured from the absolute start of the
                // text.
                if (textLenInBytes > inputStream.Length - (textOffset + startPosition)) throw new InvalidDataException();
                var utf16Bytes = new byte[textLenInBytes];
                inputStream.Position = textOffset + startPosition;
                // With throwOnEndOfStream false a short read does not throw, and the steps below
                // work from bytesRead rather than the requested length.
                var bytesRead = inputStream.ReadAtLeast(utf16Bytes, textLenInBytes, throwOnEndOfStream: false);
                if (bytesRead >= 2 && utf16Bytes[bytesRead - 2] == 0 && utf16Bytes[bytesRead - 1] == 0) bytesRead -= 2;
                var utf16 = new char[bytesRead >> 1];
                for (var i = 0; i + 1 < bytesRead; i += 2)
                {
                    // Low byte first, then the high byte shifted by 8, as in UTF-16LE.
                    var char16 = utf16Bytes[i] | (utf16Bytes[i + 1] << 8);
                    utf16[i >> 1] = (char)char16;
                }
                value = new string(utf16);
                utf16Bytes = null;
                utf16 = null;
            }
            return value;
        }

        #endregion

        #region Encode - Yjs

        /// <summary>
        /// Starts a document by writing a placeholder header at the start position, so that the
        /// real header can overwrite it later. Then it aligns the stream to 4 bytes and records
        /// where the text starts. Both headers go through WriteHeaderV1 with the same fields, so
        /// the placeholder reserves the space the final header takes.
        /// </summary>
        public static void WriteStartDocumentV1(this BinaryDocumentDestination self)
        {
            self.WithBinaryWriter(self.StreamStartPosition, writer => writer.WriteHeaderV1(Header.DummyHeader));
            self.OutputStream.EnsureAtBoundary();
            // Relative to StreamStartPosition, like every offset in the header.
            self.Header.TextOffset = self.OutputStream.Position - self.StreamStartPosition;
        }

        /// <summary>
        /// Finishes the document after the text has been written. It appends the analytics
        /// document, the instructions, their extended data, the language map, four style tables and
        /// the additional streams, padding to a 4-byte boundary before the extended data, between
        /// later sections and after the last one. Each write returns its absolute start, which is
        /// stored relative to StreamStartPosition. The header at the start is then overwritten, so
        /// the output stream must be seekable.
        /// </summary>
        public static void WriteEndDocumentV1(this BinaryDocumentDestination self)
        {
            self.Header.Version = VersionHeader.Version1;
            self.WithBinaryWriter(writer =>
            {
                // Written straight after the text with no padding, which is what lets readers
                // compute the text length as this offset minus TextOffset.
                self.Header.AnalyticsDocumentOffset = writer.WriteAnalyticsDocumentV1(self.Document) - self.StreamStartPosition;
                
                // We use a memory stream to store data, and write it at the end.
                // This is because we can do a CopyTo, which is fast.
                var extendedInformation = new MemoryStream();
                var extendedInformationWriter = new BinaryWriter(extendedInformation, Encoding.UTF8, true);
                // Instruction encoders write fixed-size records to the main writer and put
                // variable data into the memory stream, recording offsets counted from the memory
                // stream's start. Those offsets stay valid because the memory stream is copied
                // below as one block.
                self.Header.InstructionsOffset = writer.WriteInstructionsV1(self.Instructions, extendedInformationWriter) -
                    self.StreamStartPosition;
                // Flushed so the memory stream holds every extended byte before it is copied.
                extendedInformationWriter.Flush();
                writer.EnsureAtBoundary();
                // WriteContents resets the memory stream to position 0 before copying, so the
                // whole buffer is written. DecodeInstructionsV1 later reads this section from
                // ExtendedInstructionsOffset up to LanguageMapOffset.
                self.Header.ExtendedInstructionsOffset = writer.WriteContents(extendedInformation) - self.StreamStartPosition;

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
            // Taken after the final padding and stored relative to the start, like the other
            // offsets.
            self.Header.EndOfFileOffset = self.OutputStream.Position - self.StreamStartPosition;
            // Seeks back to the start and overwrites the placeholder with the filled-in header.
            // The stream is left just after the header, not at the end of the document.
            self.WithBinaryWriter(self.StreamStartPosition, writer => writer.WriteHeaderV1(self.Header));
        }

        #endregion

        #region With

        /// <summary>
        /// A position of -1 means the writer starts at the current position.
        /// </summary>
        private static void WithBinaryWriter(this BinaryDocumentDestination self, Action<BinaryWriter> action)
        {
            self.WithBinaryWriter(-1, action);
        }

        /// <summary>
        /// A non-negative position is sought to first. The writer is created with leaveOpen true
        /// and never disposed, so the output stream stays open. The final Flush pushes the action's
        /// bytes into the stream before any caller reads its Position.
        /// </summary>
        private static void WithBinaryWriter(this BinaryDocumentDestination self, long position, Action<BinaryWriter> action)
        {
            if (position >= 0) self.OutputStream.Position = position;
            var writer = new BinaryWriter(self.OutputStream, Encoding.UTF8, true);
            action(writer);
            writer.Flush();
        }

        /// <summary>
        /// Reads from the current position.
        /// </summary>
        private static TResult WithBinaryReader<TResult>(this Stream self, Func<BinaryReader, TResult> action)
        {
            return self.WithBinaryReader(-1, action);
        }

        /// <summary>
        /// Uses the same position rule as the writer version. The reader leaves the stream open,
        /// and after return the stream position is wherever the action stopped reading.
        /// </summary>
        private static TResult WithBinaryReader<TResult>(this Stream self, long position, Func<BinaryReader, TResult> action)
        {
            if (position >= 0) self.Position = position;
            var reader = new BinaryReader(self, Encoding.UTF8, true);
            return action(reader);
        }

        #endregion

        #region Header

        /// <summary>
        /// Writes the version identifier, then eleven Int64 offsets. ReadHeaderV1 reads them in
        /// this same order, so a field added or moved here must be added or moved there too. A
        /// header with no version is written with VersionHeader.Unknown.
        /// </summary>
        private static void WriteHeaderV1(this BinaryWriter writer, Header header)
        {
            writer.WriteVersionHeaderV1(header.Version ?? VersionHeader.Unknown);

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
        /// Returns null when the version identifier is not recognised, without reading any offsets.
        /// The object initializer runs its reads top to bottom, which keeps each offset matched to
        /// its field.
        /// </summary>
        private static Header ReadHeaderV1(this BinaryReader reader)
        {
            var versionHeader = reader.ReadVersionHeaderV1();
            if (versionHeader == null) return null;
            return new Header
            {
                Version = versionHeader,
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

        private static void WriteVersionHeaderV1(this BinaryWriter writer, VersionHeader header)
        {
            writer.Write(header.VersionId);
        }

        /// <summary>
        /// Only the version-1 identifier is accepted. Any other identifier, and a stream too short
        /// to hold one, both give null rather than an exception.
        /// </summary>
        private static VersionHeader ReadVersionHeaderV1(this BinaryReader reader)
        {
            try
            {
                var versionId = reader.ReadGuid();
                if (versionId == VersionHeader.Version1Id) return VersionHeader.Version1;
                return null;
            }
            catch (EndOfStreamException)
            {
                // In the event that BinaryDocumentDestination failed to properly write the stream.
                return null;
            }
        }

        #endregion

        #region Document

        /// <summary>
        /// Handles the header and text the same way as GetReader, but returns only the analytics
        /// document, skipping the styles, language map and stream offsets.
        /// </summary>
        public static Document GetDocument(Stream inputStream)
        {
            string text;
            Contract.RequiresNotNull(inputStream, nameof(inputStream));
            if (!inputStream.CanRead || !inputStream.CanSeek)
                throw new ArgumentOutOfRangeException(nameof(inputStream));
            var streamStartPosition = inputStream.Position;
            var header = inputStream.WithBinaryReader(ReadHeaderV1);
            if (header == null) return null; 
            {
                var textLenInBytes = (int)(header.AnalyticsDocumentOffset - header.TextOffset);
                text = ReadText(inputStream, streamStartPosition, header.TextOffset, textLenInBytes);
            }
            inputStream.Position = header.AnalyticsDocumentOffset + streamStartPosition;
            return inputStream.WithBinaryReader(r => ReadAnalyticsDocumentV1(r, text));
        }

        /// <summary>
        /// Returns the section's start position. The natural length comes first, then five counted
        /// lists in the order ReadAnalyticsDocumentV1 reads them.
        /// </summary>
        private static long WriteAnalyticsDocumentV1(this BinaryWriter writer, Document document)
        {
            writer.Flush();
            var originalSourcePosition = writer.BaseStream.Position;
            writer.Write(document.NaturalLength);
            writer.WriteCounted(document.MultiCodeUnitGraphemeClusters, WriteGraphemeClusterV1);
            writer.WriteCounted(document.CodeUnitIndexContentRunInfos, WriteCodeUnitIndexContentRunInfoV1);
            writer.WriteCounted(document.RunToCodeUnitIndexMappings, WriteRunToCodeUnitIndexMappingV1);
            // Entries may be null, so the null-aware string writer is used, paired with
            // ReadStringOrNull on the read side.
            writer.WriteCounted(document.LanguageMap, StreamExtension.WriteStringOrNull);
            writer.WriteCounted(document.BookmarkRangeToCodeUnitIndexMappings, WriteBookmarkRangeToCodeUnitIndexMappingV1);
            return originalSourcePosition;
        }

        /// <summary>
        /// The text is passed in because it lives in its own section and is not part of these
        /// bytes.
        /// </summary>
        private static Document ReadAnalyticsDocumentV1(this BinaryReader reader, string text)
        {
            var NaturalLength = reader.ReadInt32();
            var MultiCodeUnitGraphemeClusters = reader.ReadCounted(ReadGraphemeClusterV1);
            var CodeUnitIndexContentRunInfos = reader.ReadCounted(ReadCodeUnitIndexContentRunInfoV1);
            var RunToCodeUnitIndexMappings = reader.ReadCounted(ReadRunToCodeUnitIndexMappingV1);
            var LanguageMap = reader.ReadCounted(StreamExtension.ReadStringOrNull);
            var BookmarkRangeToCodeUnitIndexMappings = reader.ReadCounted(ReadBookmarkRangeToCodeUnitIndexMappingV1);
            return new Document(
                text, NaturalLength, MultiCodeUnitGraphemeClusters,
                CodeUnitIndexContentRunInfos, RunToCodeUnitIndexMappings,
                LanguageMap, BookmarkRangeToCodeUnitIndexMappings);
        }

        /// <summary>
        /// Read back as three Int32 values in the order of the GraphemeCluster constructor
        /// arguments.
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
        /// Four values, which the reader reads as Int32s and passes to the constructor in this
        /// order.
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
        /// Three values, read back as Int32s in this order.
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
        /// Same three-value layout as the run mappings: id, start index, length.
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

        #endregion

        #region Instructions

        /// <summary>
        /// Writes the instruction count, then lets each instruction encode itself into the main
        /// writer, with out-of-line data going to extendedInformationWriter. Returns the position
        /// of the count.
        /// </summary>
        private static long WriteInstructionsV1(this BinaryWriter writer, List<Instruction> instructions, BinaryWriter extendedInformationWriter)
        {
            return writer.WriteCounted(instructions, instruction => instruction.EncodeV1(writer, extendedInformationWriter));
        }

        #endregion

        #region AdditionalStreams

        /// <summary>
        /// For each stream, writes its Int64 length followed by its bytes from position 0. No
        /// padding separates the streams, so ReadStreamOffsets can walk them using the lengths
        /// alone.
        /// </summary>
        private static long WriteStreamsV1(this BinaryWriter writer, IReadOnlyList<Stream> streams)
        {
            return writer.WriteCounted(streams, stream =>
            {
                writer.Write(stream.Length);
                writer.WriteContents(stream);
            });
        }

        /// <summary>
        /// Walks the stream table without loading any data. For each entry it reads the Int64
        /// length and records an absolute range starting 8 bytes later. The count is capped at the
        /// remaining bytes divided by 8, since each entry needs at least its length field. Example:
        /// a length of 100 at readingOffset 1000 gives a range from 1008 to 1108, and the next
        /// entry is read at 1108.
        /// </summary>
        private static IReadOnlyList<LongRange> ReadStreamOffsets(this Stream stream)
        {
            var count = stream.WithBinaryReader(reader => reader.ReadInt32()).CheckCount((stream.Length - stream.Position) / 8);
            var streamOffsets = new LongRange[count];
            var readingOffset = stream.Position;
            for (var i = 0; i < count; i++)
            {
                stream.Position = readingOffset;
                var length = stream.WithBinaryReader(r => r.ReadInt64());
                // A negative length, or one that would run past the end of the stream, throws
                // InvalidDataException.
                if (length < 0 || length > stream.Length - readingOffset - 8) throw new InvalidDataException();
                streamOffsets[i] = LongRange.StartLength(readingOffset + 8, length); // 8 for sizeof(Int64)
                readingOffset += length + 8; // 8 for sizeof(Int64)
            }
            return streamOffsets;
        }

        #endregion

        #region LanguageMap

        /// <summary>
        /// The dictionary maps each language to its index. Languages are written in ascending index
        /// order, so their position in the list follows the index. Example: {en: 1, fr: 2} writes a
        /// count of 2, then en, then fr, each as a length-prefixed UTF-8 string.
        /// </summary>
        private static long WriteLanguageMapV1(this BinaryWriter writer, Dictionary<string, int> languageMap)
        {
            var languages = languageMap
                .OrderBy(pair => pair.Value)
                .Select(pair => pair.Key)
                .ToArray();
            writer.Flush();
            var originalSourcePosition = writer.BaseStream.Position;
            writer.Write(languages.Length);
            for (var index = 0; index < languages.Length; index++)
            {
                writer.Write(languages[index]);
            }
            return originalSourcePosition;
        }

        /// <summary>
        /// Rebuilds the list shifted up by one, so the language with index 1 lands in slot 1 when
        /// indices run from 1 without gaps. Example: a count of 2 with en and fr gives [null, en,
        /// fr].
        /// </summary>
        private static IReadOnlyList<string> ReadLanguageMapV1(this BinaryReader reader)
        {
            var count = reader.ReadInt32().CheckCount(reader.BaseStream.Length - reader.BaseStream.Position);
            count++; // Reserve the zero entry.
            var languages = new string[count];
            for (var i = 1; i < count; i++)
            {
                languages[i] = reader.ReadString();
            }
            return languages;
        }

        #endregion

        #region ParagraphStyles

        /// <summary>
        /// Records follow one another after the count with no per-record alignment.
        /// </summary>
        private static long WriteParagraphStylesV1(this BinaryWriter writer, List<ParagraphStyle> styles)
        {
            return writer.WriteCounted(styles, WriteParagraphStyleV1);
        }

        /// <summary>
        /// Field order must match the constructor arguments read in ReadParagraphStyleV1. Tab stops
        /// are nested as their own counted list of twips.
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
            writer.Write(style.SemanticIntent);
        }

        private static IReadOnlyList<ParagraphStyle> ReadParagraphStylesV1(this BinaryReader reader)
        {
            return reader.ReadCounted(ReadParagraphStyleV1);
        }

        /// <summary>
        /// Arguments are evaluated left to right, so the read order is the parameter order of the
        /// constructor.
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
                reader.ReadCounted(ReadTwip),
                reader.ReadDirection(),
                reader.ReadSemanticIntent());
        }

        /// <summary>
        /// A twip is stored as its raw Int32 value.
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
        /// Stored in tenths of a line as an Int32, rounded by MathExtensions.Round. Example: 1.5
        /// lines writes 15, and ReadLineSpacing turns 15 back into 1.5. Finer fractions do not
        /// survive the round trip.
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
        /// Written as two bytes, unlike the other enums in this class, so ReadSemanticIntent must
        /// read a UInt16.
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

        #endregion

        #region CharacterStyles

        private static long WriteCharacterStylesV1(this BinaryWriter writer, List<CharacterStyle> styles)
        {
            return writer.WriteCounted(styles, WriteCharacterStyleV1);
        }

        /// <summary>
        /// Font family, size, style, underline, strikethrough, script, Color and Background, in
        /// that order. ReadCharacterStyleV1 reads them the same way, grouping strikethrough and
        /// script into TextEffects.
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

        private static CharacterStyle ReadCharacterStyleV1(this BinaryReader reader)
        {
            return new CharacterStyle(
                reader.ReadFontFamily(),
                reader.ReadFontSize(),
                reader.ReadFontStyle(),
                reader.ReadUnderline(),
                new TextEffects(
                    reader.ReadStrikeTrough(),
                    reader.ReadScript()),
                reader.ReadColor(),
                reader.ReadColor());
        }

        /// <summary>
        /// The persist-string form may be null, so the null-aware string writer is used.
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
        /// Stored in half points. Example: 10.5 points writes 21, which reads back as 21 / 2.0 =
        /// 10.5.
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
        /// Raw Int32 value, rebuilt with Color.FromValue.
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

        #endregion

        #region TableStyles

        private static long WriteTableStylesV1(this BinaryWriter writer, List<TableStyle> styles)
        {
            return writer.WriteCounted(styles, WriteTableStyleV1);
        }

        /// <summary>
        /// ReadTableStyleV1 reads these as four twips, a horizontal alignment and a direction, in
        /// this order.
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

        private static void Write(this BinaryWriter writer, HorizontalAlignment value)
        {
            writer.Write((int)value);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private static HorizontalAlignment ReadHorizontalAlignment(this BinaryReader reader)
        {
            return (HorizontalAlignment)reader.ReadInt32();
        }

        #endregion

        #region TableCellStyles

        private static long WriteTableCellStylesV1(this BinaryWriter writer, List<TableCellStyle> styles)
        {
            return writer.WriteCounted(styles, WriteTableCellStyleV1);
        }

        /// <summary>
        /// The uniform border and all four explicit borders are written whatever HasExplicitBorder
        /// says, so every record has the same size.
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

        /// <summary>
        /// Every field is read either way, so the next record starts in the right place. When the
        /// flag is set, the four sides are used and the uniform border is dropped; otherwise the
        /// uniform border is used and the sides are dropped.
        /// </summary>
        private static TableCellStyle ReadTableCellStyleV1(this BinaryReader reader)
        {
            var verticalAlignment = reader.ReadVerticalAlignment();
            var hasExplicitBorder = reader.ReadBoolean();
            var border = reader.ReadBorder();
            var left = reader.ReadBorder();
            var top = reader.ReadBorder();
            var right = reader.ReadBorder();
            var bottom = reader.ReadBorder();
            var color = reader.ReadColor();
            return hasExplicitBorder
                ? new TableCellStyle(verticalAlignment, left, top, right, bottom, color)
                : new TableCellStyle(verticalAlignment, border, color);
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
        /// Width as twips, style as Int32, then color, matching ReadBorder.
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
                reader.ReadColor());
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

        #endregion

        #region Instructions

        /// <summary>
        /// Bookmark instructions carry only the bookmark id, which the decoder reads from Value1.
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
        /// Writes the href into the extended information and stores its offset in the instruction,
        /// where the decoder reads it from Value1. The flush makes the memory stream's position
        /// count all earlier extended writes.
        /// </summary>
        public static void EncodeWorkerV1(this StartHyperlink self, BinaryWriter writer, BinaryWriter extendedInformationWriter)
        {
            extendedInformationWriter.Flush();
            var dataOffset = (int)extendedInformationWriter.BaseStream.Position;
            extendedInformationWriter.WriteStringOrNull(self.Href);
            writer.Write(new EncodedInstruction(InstructionType.StartHyperlink, dataOffset));
        }

        public static void EncodeWorkerV1(this EndHyperlink self, BinaryWriter writer)
        {
            writer.Write(new EncodedInstruction(InstructionType.EndHyperlink));
        }

        /// <summary>
        /// Column widths go to the extended information as consecutive 4-byte values with no count,
        /// since the count travels in the instruction. The decoder reads the style index from
        /// Value1, the count from Value2 and the offset from Value3.
        /// </summary>
        public static void EncodeWorkerV1(this StartTable self, BinaryWriter writer, BinaryWriter extendedInformationWriter)
        {
            extendedInformationWriter.Flush();
            var dataOffset = (int)extendedInformationWriter.BaseStream.Position;
            // We could make this a counted list, but we know that ParagraphReader will always contain this data.
            // We save 4 bytes this way.
            for (var columnIndex = 0; columnIndex < self.ColumnDefinitions.Count; columnIndex++)
            {
                extendedInformationWriter.Write(self.ColumnDefinitions[columnIndex].Width.Value);
            }
            writer.Write(new EncodedInstruction(InstructionType.StartTable, self.TableStyleIndex, self.ColumnDefinitions.Count, dataOffset));
        }

        public static void EncodeWorkerV1(this EndTable self, BinaryWriter writer)
        {
            writer.Write(new EncodedInstruction(InstructionType.EndTable));
        }

        public static void EncodeWorkerV1(this StartTableRow self, BinaryWriter writer)
        {
            writer.Write(new EncodedInstruction(InstructionType.StartTableRow));
        }

        public static void EncodeWorkerV1(this StartTableCell self, BinaryWriter writer, BinaryWriter extendedInformationWriter)
        {
            // Style indices above 0x07FFFFFE are stored out of line, and the instruction holds the
            // negated offset instead. The decoder treats a negative Value3 as such an offset and a
            // non-negative one as the index itself.
            if (self.TableCellStyleIndex > 0x07FFFFFE)
            {
                extendedInformationWriter.Flush();
                var dataOffset = (int)extendedInformationWriter.BaseStream.Position;
                extendedInformationWriter.Write(self.TableCellStyleIndex);
                writer.Write(new EncodedInstruction(InstructionType.StartTableCell, self.ColumnSpan, self.RowSpan, -dataOffset));
            }
            else
            {
                writer.Write(new EncodedInstruction(InstructionType.StartTableCell, self.ColumnSpan, self.RowSpan, self.TableCellStyleIndex));
            }
        }

        /// <summary>
        /// Always stored out of line: width, height, image type and stream index are read back as
        /// Int32s at offsets 0, 4, 8 and 12, followed by the URL string at 16, which is null when
        /// Url is null.
        /// </summary>
        public static void EncodeWorkerV1(this ImageRun self, BinaryWriter writer, BinaryWriter extendedInformationWriter)
        {
            extendedInformationWriter.Flush();
            var dataOffset = (int)extendedInformationWriter.BaseStream.Position;
            extendedInformationWriter.Write(self.Width.Value);
            extendedInformationWriter.Write(self.Height.Value);
            extendedInformationWriter.Write((int)self.Type);
            extendedInformationWriter.Write(self.StreamIndex);
            extendedInformationWriter.WriteStringOrNull(self.Url?.AbsoluteUri);
            writer.Write(new EncodedInstruction(InstructionType.ImageRun, self.RunId, dataOffset));
        }

        /// <summary>
        /// Uses one of two encodings. When both indices are below 0x4000 (16384), they are packed
        /// into one UInt32, with the language in the upper bits and the character style in the low
        /// 14 bits. Otherwise they go out of line, and bit 31 of RunId marks that form. In both
        /// forms, bit 31 of TextOffset carries the right-to-left flag. Example: language 3 and
        /// style 5 pack to (3 &lt;&lt; 14) | 5 = 49157.
        /// </summary>
        public static void EncodeWorkerV1(this TextRun self, BinaryWriter writer, BinaryWriter extendedInformationWriter)
        {
            if (self.CharacterStyleIndex < 0x00004000 && // (1 << 14) -1
                self.LanguageIndex < 0x00004000) // (1 << 14) -1
            {
                var characterStyleAndLanguage = (uint)((self.LanguageIndex << 14) | self.CharacterStyleIndex);
                writer.Write(new EncodedInstruction(InstructionType.TextRun, self.RunId, self.TextOffset.WithHighBit(self.IsRightToLeft), characterStyleAndLanguage));
            }
            else
            {
                extendedInformationWriter.Flush();
                var dataOffset = (int)extendedInformationWriter.BaseStream.Position;
                // From this point of reading we do not need to do a CopyTo, because extended information is the
                // stream that goes last, so we can just set the position and read the data as needed.
                extendedInformationWriter.Write(self.CharacterStyleIndex);
                extendedInformationWriter.Write(self.LanguageIndex);
                // WithHighBit refuses negative values, so RunId and TextOffset must be
                // non-negative on both paths.
                writer.Write(new EncodedInstruction(InstructionType.TextRun, self.RunId.WithHighBit(true), self.TextOffset.WithHighBit(self.IsRightToLeft), dataOffset));
            }
        }

        /// <summary>
        /// Always stored out of line. The paragraph style index, list item language index, list
        /// item character style index and list item text offset sit at 0, 4, 8 and 12, then a kind
        /// code at 16 followed by data for that kind. Bit 31 of the list item run id carries the
        /// list item's right-to-left flag.
        /// </summary>
        public static void EncodeWorkerV1(this NewListParagraphRun self, BinaryWriter writer, BinaryWriter extendedInformationWriter)
        {
            extendedInformationWriter.Flush();
            var dataOffset = (int)extendedInformationWriter.BaseStream.Position;
            extendedInformationWriter.Write(self.ParagraphStyleIndex);
            extendedInformationWriter.Write(self.ListItemLanguageIndex);
            extendedInformationWriter.Write(self.ListItemCharacterStyleIndex);
            extendedInformationWriter.Write(self.ListItemTextOffset);
            // Kind 0 is followed by the item text at offset 20. Kind 1 has the style at 20, the
            // value at 24 and the suffix at 28. Any other list item type throws
            // NotImplementedException.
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
                throw new NotImplementedException();
            }
            writer.Write(new EncodedInstruction(InstructionType.NewListParagraphRun, self.RunId, self.ListItemRunId.WithHighBit(self.ListItemIsRightToLeft), dataOffset));
        }

        /// <summary>
        /// Stored entirely inline: the run id and the paragraph style index.
        /// </summary>
        public static void EncodeWorkerV1(this NewParagraphRun self, BinaryWriter writer)
        {
            writer.Write(new EncodedInstruction(InstructionType.NewParagraphRun, self.RunId, self.ParagraphStyleIndex));
        }

        /// <summary>
        /// Replays the instruction list, calling action once per instruction in stored order. One
        /// instance per instruction type is created up front and overwritten each time that type
        /// appears, so an action that keeps a reference will see it change. The
        /// extended-information section is first read whole into a buffer, and offsets inside
        /// instructions index into that buffer from 0.
        /// </summary>
        public static void DecodeInstructionsV1(this BinaryDocumentReader self, Action<Instruction> action)
        {
            var newParagraphRun = new NewParagraphRun();
            var newListParagraphRun = new NewListParagraphRun();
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

            // The section runs from its own offset up to the language map offset, which includes
            // the padding written before the language map. The length must not exceed what the
            // stream still holds from that point.
            var extendedInformationLength = (int)(self.Header.LanguageMapOffset - self.Header.ExtendedInstructionsOffset);
            extendedInformationLength.CheckCount(
                self.InputStream.Length - (self.Header.ExtendedInstructionsOffset + self.StreamStartPosition));
            var extendedInformationBuffer = new byte[extendedInformationLength];
            self.InputStream.Position = self.Header.ExtendedInstructionsOffset + self.StreamStartPosition;
            self.InputStream.ReadAtLeast(extendedInformationBuffer, extendedInformationLength, throwOnEndOfStream: false);
            // Wraps the same buffer so that strings at an offset can be read through BinaryReader,
            // while fixed-size ints are read straight from the array.
            var extendedInformationReader = new MemoryStream(extendedInformationBuffer);
            self.InputStream.Position = self.Header.InstructionsOffset + self.StreamStartPosition;
            // leaveOpen true keeps InputStream open when this reader is disposed.
            using (var reader = new BinaryReader(self.InputStream, Encoding.UTF8, true))
            {
                var count = reader.ReadInt32();
                for (var i = 0; i < count; i++)
                {
                    var encodedInstruction = reader.ReadEncodedInstructionV1();
                    switch (encodedInstruction.InstructionType)
                    {
                        // Paragraph and List with changes in styles
                        case InstructionType.NewParagraphRun:
                            newParagraphRun.RunId = encodedInstruction.Value1;
                            newParagraphRun.ParagraphStyleIndex = encodedInstruction.Value2;
                            action(newParagraphRun);
                            break;
                        case InstructionType.NewListParagraphRun:
                            newListParagraphRun.RunId = encodedInstruction.Value1;
                            // Value2 holds the list item run id, with its right-to-left flag in
                            // bit 31.
                            newListParagraphRun.ListItemRunId = encodedInstruction.Value2.WithoutHighBit();
                            newListParagraphRun.ListItemIsRightToLeft = encodedInstruction.Value2.GetHighBit();
                            var newListParagraphRunDataOffset = encodedInstruction.Value3;
                            newListParagraphRun.ParagraphStyleIndex = extendedInformationBuffer.ReadInt32(newListParagraphRunDataOffset + 0);
                            newListParagraphRun.ListItemLanguageIndex = extendedInformationBuffer.ReadInt32(newListParagraphRunDataOffset + 4);
                            newListParagraphRun.ListItemCharacterStyleIndex = extendedInformationBuffer.ReadInt32(newListParagraphRunDataOffset + 8);
                            newListParagraphRun.ListItemTextOffset = extendedInformationBuffer.ReadInt32(newListParagraphRunDataOffset + 12);
                            var listItemType = extendedInformationBuffer.ReadInt32(newListParagraphRunDataOffset + 16);
                            if (listItemType == 0)
                            {
                                // Variable-length strings are read through the memory stream at
                                // offset 20 rather than with the fixed-offset int reader.
                                newListParagraphRun.ListItem = new UnorderedListItem(extendedInformationReader.WithBinaryReader(newListParagraphRunDataOffset + 20, r => r.ReadStringOrNull()));
                            }
                            else if (listItemType == 1)
                            {
                                var style = (OrderedListStyle)extendedInformationBuffer.ReadInt32(newListParagraphRunDataOffset + 20);
                                var value = extendedInformationBuffer.ReadInt32(newListParagraphRunDataOffset + 24);
                                // The ordered value is clamped for its style before the item is
                                // built.
                                newListParagraphRun.ListItem = new OrderedListItem(style, OrderedListItem.ClampValue(style, value), extendedInformationReader.WithBinaryReader(newListParagraphRunDataOffset + 28, r => r.ReadStringOrNull()));
                            }
                            else
                            {
                                throw new NotImplementedException();
                            }
                            action(newListParagraphRun);
                            break;
                        // TextRuns
                        case InstructionType.TextRun:
                            textRun.RunId = encodedInstruction.Value1.WithoutHighBit();
                            textRun.TextOffset = encodedInstruction.Value2.WithoutHighBit();
                            textRun.IsRightToLeft = encodedInstruction.Value2.GetHighBit();
                            if (encodedInstruction.Value1.GetHighBit()) // Extended
                            {
                                var dataOffset = encodedInstruction.Value3;
                                textRun.CharacterStyleIndex = extendedInformationBuffer.ReadInt32(dataOffset);
                                textRun.LanguageIndex = extendedInformationBuffer.ReadInt32(dataOffset + 4);
                            }
                            else // Packed in Value3
                            {
                                // The low 14 bits are the character style and the rest the
                                // language. Example: 49157 gives 49157 & 0x3FFF = 5 and 49157 >>
                                // 14 = 3.
                                var characterStyleAndLanguage = encodedInstruction.Value3U;
                                textRun.CharacterStyleIndex = (int)(characterStyleAndLanguage & 0x00003FFF); // (1 << 14) -1
                                textRun.LanguageIndex = (int)(characterStyleAndLanguage >> 14);
                            }
                            action(textRun);
                            break;
                        // ImageRuns (always extended)
                        case InstructionType.ImageRun:
                            imageRun.RunId = encodedInstruction.Value1;
                            var imageRunDataOffset = encodedInstruction.Value2;
                            imageRun.Width = new Twip(extendedInformationBuffer.ReadInt32(imageRunDataOffset + 0));
                            imageRun.Height = new Twip(extendedInformationBuffer.ReadInt32(imageRunDataOffset + 4));
                            imageRun.Type = (ImageType)extendedInformationBuffer.ReadInt32(imageRunDataOffset + 8);
                            imageRun.StreamIndex = extendedInformationBuffer.ReadInt32(imageRunDataOffset + 12);
                            var url = extendedInformationReader.WithBinaryReader(imageRunDataOffset + 16, r => r.ReadStringOrNull());
                            // new Uri(string) throws UriFormatException when the stored text is
                            // not an absolute URI.
                            if (url != null) imageRun.Url = new Uri(url); else imageRun.Url = null;
                            action(imageRun);
                            break;
                        // Tables and TableCells
                        case InstructionType.StartTable:
                            var definitionOffset = encodedInstruction.Value3;
                            // The column count is capped at the number of 4-byte widths the buffer
                            // could hold, and each width read checks its own offset.
                            var columnCount = encodedInstruction.Value2.CheckCount(extendedInformationBuffer.Length / 4);
                            var columnDefinitions = new TableColumnDefinition[columnCount];
                            for (var colInd = 0; colInd < columnCount; colInd++)
                                columnDefinitions[colInd] = new TableColumnDefinition(new Twip(extendedInformationBuffer.ReadInt32(definitionOffset + colInd * 4)));
                            startTable.ColumnDefinitions = columnDefinitions;
                            startTable.TableStyleIndex = encodedInstruction.Value1;
                            action(startTable);
                            break;
                        case InstructionType.StartTableCell:
                            var isTableCellStyleIndexExtended = encodedInstruction.Value3;
                            startTableCell.ColumnSpan = encodedInstruction.Value1;
                            startTableCell.RowSpan = encodedInstruction.Value2;
                            // A negative Value3 is the negated offset written for large style
                            // indices. Non-negative values are the index itself.
                            startTableCell.TableCellStyleIndex = isTableCellStyleIndexExtended < 0 ? extendedInformationBuffer.ReadInt32(-isTableCellStyleIndexExtended) : isTableCellStyleIndexExtended;
                            action(startTableCell);
                            break;
                        case InstructionType.StartTableRow:
                            action(startTableRow);
                            break;
                        case InstructionType.EndTable:
                            action(endTable);
                            break;
                        // Hyperlinks
                        case InstructionType.StartHyperlink:
                            startHyperlink.Href = extendedInformationReader.WithBinaryReader(encodedInstruction.Value1, r => r.ReadStringOrNull());
                            action(startHyperlink);
                            break;
                        case InstructionType.EndHyperlink:
                            action(endHyperlink);
                            break;
                        // Bookmarks
                        case InstructionType.StartBookmarkRange:
                            startBookmarkRange.BookmarkId = encodedInstruction.Value1;
                            action(startBookmarkRange);
                            break;
                        case InstructionType.EndBookmarkRange:
                            endBookmarkRange.BookmarkId = encodedInstruction.Value1;
                            action(endBookmarkRange);
                            break;
                        case InstructionType.CollapsedBookmarkRange:
                            collapsedBookmarkRange.BookmarkId = encodedInstruction.Value1;
                            action(collapsedBookmarkRange);
                            break;
                        // Any instruction type not listed above throws NotImplementedException and
                        // ends the replay.
                        default:
                            throw new NotImplementedException();
                    }
                }
            }
        }

        /// <summary>
        /// ReadEncodedInstructionV1 reads these back as one UInt32 and two Int32s in this order, 12
        /// bytes per instruction.
        /// </summary>
        private static void Write(this BinaryWriter writer, EncodedInstruction instruction)
        {
            writer.Write(instruction._Value0);
            writer.Write(instruction.Value1);
            writer.Write(instruction.Value2);
        }

        private static EncodedInstruction ReadEncodedInstructionV1(this BinaryReader reader)
        {
            return new EncodedInstruction { _Value0 = reader.ReadUInt32(), Value1 = reader.ReadInt32(), Value2 = reader.ReadInt32() };
        }

        #endregion
    }
}
