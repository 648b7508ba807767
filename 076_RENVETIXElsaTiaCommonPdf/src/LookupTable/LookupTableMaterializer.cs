/*
 * Builds a CompactPdfDocument from a lookup-table stream. It begins a document on its
 * DocumentBuilder, then reads and checks the table header. When page data follows,
 * LookupTableFormat reads each page and passes it back through AddPage into the builder.
 */
using RENVETIX.ElsaTia.Common.Geometry;
using RENVETIX.ElsaTia.Common.Pdf.Model;
using RENVETIX.ElsaTia.Common.Pdf.Model.PageModel;
using System;
using System.IO;

namespace RENVETIX.ElsaTia.Common.Pdf.LookupTable;

public class LookupTableMaterializer
{
    public static CompactPdfDocument Materialize(Stream stream, Type documentType)
    {
        Contract.RequiresNotNull(stream, nameof(stream));

        // The nested initializer sets DocumentType on the Builder that the constructor created; it
        // does not replace the builder.
        var materializer = new LookupTableMaterializer(new BinaryReader(stream))
        {
            Builder = { DocumentType = documentType }
        };
        return materializer.Materialize();
    }

    public uint UnitMultiplier { get; set; }

    public ushort FormatVersion { get; }

    public BinaryReader Reader { get; }

    public DocumentBuilder Builder { get; private set; }

    internal LookupTableMaterializer(BinaryReader reader)
    {
        Builder = new DocumentBuilder();
        Reader = reader;
    }

    public CompactPdfDocument Materialize()
    {
        Builder ??= new DocumentBuilder();

        Builder.BeginDocument();

        // Throws WrongLUTFormatException on a bad signature or header size; the version is checked
        // later, in ReadDocument.
        LookupTableHeader header = LookupTableFormat.ReadTableHeader(this);

        // Peeks four bytes and rewinds. A table that ends after its header, as the serializer
        // writes for a document with no pages, returns the builder's document with no page read.
        long position = Reader.BaseStream.Position;
        var testBytes = new byte[4];
        if (Reader.BaseStream.Read(testBytes, 0, 4) < 4)
        {
            return Builder.Document;
        }

        Reader.BaseStream.Position = position;

        // ReadDouble divides every stored coordinate by this value, so it must be set before
        // ReadDocument runs.
        UnitMultiplier = header.UnitMultiplier; // important!
        LookupTableFormat.ReadDocument(this, header.FormatVersion);

        return Builder.Document;
    }

    internal void AddPage(
        int number,
        Rect bounds,
        PdfModelPage.RotationSegment rotation,
        string text,
        Rect[] characterRectangles,
        Rect[] imageRectangles,
        int absoluteStartIndex)
    {
        // Pages reach the builder in file order.
        Builder.AddPage(number, bounds, rotation, text, characterRectangles, imageRectangles, absoluteStartIndex);
    }

    byte[] ReadSignature()
    {
        var bytes = new byte[4];
        Reader.Read(bytes, 0, 4);
        return bytes;
    }

    /// <summary>
    /// Exception thrown when the PDF documents is not in a valid lookup table format.
    /// </summary>
    public class WrongLUTFormatException : ApplicationException
    {
        /// <summary>
        /// The WrongLUTFormatException type default constructor.
        /// </summary>
        public WrongLUTFormatException()
        {
        }

        /// <summary>
        /// The WrongLUTFormatException type constructor.
        /// </summary>
        /// <param name="message">Exception message.</param>
        public WrongLUTFormatException(string message) : base(message)
        {
        }

        /// <summary>
        /// The WrongLUTFormatException type constructor.
        /// </summary>
        /// <param name="message">Exception message.</param>
        /// <param name="inner">inner exception.</param>
        public WrongLUTFormatException(string message, Exception inner) : base(message, inner)
        {
        }
    }
}
