/*
 * Holds a binary document that has already been read: its header, full text, style tables,
 * languages, the byte ranges of extra embedded streams, and the built Document, all set once in
 * the constructor. Decoding instructions and finding the highest run id are handed to
 * BinaryHelperV1, which gets this reader as its source. GetText cuts pieces from the stored text.
 * GetAdditionalStream copies one byte range of the shared input stream into a new MemoryStream and
 * then puts the stream position back, so other reads of that stream see no change.
 */
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using RENVETIX.ElsaTia.Common.Text.Analytics;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;

namespace RENVETIX.ElsaTia.Common.Text.Internal.BinaryDocumentFormat;

internal class BinaryDocumentReader : IBinaryDocumentReader
{
    internal readonly Stream InputStream;
    internal readonly long StreamStartPosition;

    internal readonly Header Header;
    public string Text { get; }
    public IReadOnlyList<ParagraphStyle> ParagraphStyles { get; }
    public IReadOnlyList<CharacterStyle> CharacterStyles { get; }
    public IReadOnlyList<TableStyle> TableStyles { get; }
    public IReadOnlyList<TableCellStyle> TableCellStyles { get; }
    public IReadOnlyList<string> Languages { get; }
    public IReadOnlyList<LongRange> AdditionalStreams { get; }

    public Document Document { get; }


    public BinaryDocumentReader(
        Stream stream,
        long streamStartPosition,
        Header header,
        string text,
        IReadOnlyList<string> languages,
        IReadOnlyList<ParagraphStyle> paragraphStyles,
        IReadOnlyList<CharacterStyle> characterStyles,
        IReadOnlyList<TableStyle> tableStyles,
        IReadOnlyList<TableCellStyle> tableCellStyles,
        IReadOnlyList<LongRange> additionalStreams,
        Document document
        )
    {
        InputStream = stream;
        StreamStartPosition = streamStartPosition;

        Header = header;
        Text = text;
        ParagraphStyles = paragraphStyles;
        CharacterStyles = characterStyles;
        TableStyles = tableStyles;
        TableCellStyles = tableCellStyles;
        Languages = languages;
        AdditionalStreams = additionalStreams;

        Document = document;
    }

    /// <summary>
    /// The optional box is passed unchanged to the V1 decoder together with this reader.
    /// </summary>
    public IEnumerable<Instruction> GetInstructions(StrongBox<int> instructionCountReference = null)
        => BinaryHelperV1.DecodeInstructionsV1(this, instructionCountReference);

    /// <summary>
    /// endOffset is exclusive, so offsets 3 and 7 return the 4 characters at indexes 3 to 6.
    /// </summary>
    public string GetText(int startOffset, int endOffset)
    {
        int length = (endOffset - startOffset);
        return Text.Substring(startOffset, length);
    }

    public Stream GetAdditionalStream(int streamIndex)
    {
        // A negative index means there is no stream, so it returns null instead of throwing.
        if (streamIndex < 0)
        {
            return null;
        }
        

        // Queue the position of the current stream
        long queuedStreamPosition = InputStream.Position;

        LongRange streamRange = AdditionalStreams[streamIndex];

        // The range is checked against the whole input length, and the last test subtracts so that
        // Start + Length cannot overflow. For example, Start 100 and Length 50 in a 120-byte
        // stream fail because 50 > 20.
        if (streamRange.Start < 0
            || streamRange.Length < 0
            || streamRange.Length > int.MaxValue
            || streamRange.Start > InputStream.Length
            || streamRange.Length > InputStream.Length - streamRange.Start)
        {
            throw new InvalidDataException("Additional stream range lies outside of the document data.");
        }

        InputStream.Position = streamRange.Start;
        try
        {
            int length = (int)streamRange.Length;
            byte[] buffer = new byte[length];
            // Because throwOnEndOfStream is false, a short read does not throw and leaves the
            // unread tail of the buffer as zeros.
            InputStream.ReadAtLeast(buffer, length, throwOnEndOfStream: false);
            return new MemoryStream(buffer);
        }
        finally
        {
            // restore stream position
            InputStream.Position = queuedStreamPosition;
        }
    }

    public int GetHighestRunId() => BinaryHelperV1.GetHighestRunIdV1(this);
}
