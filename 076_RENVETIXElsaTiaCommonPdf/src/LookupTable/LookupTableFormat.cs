/*
 * Defines the binary lookup-table layout shared by the serializer, materializer and validator. The
 * layout is a 12-byte table header, then pages, each with a 38-byte header, 16-byte rectangles
 * stored as integer thousandths, UTF-8 text and an even-alignment pad. ReadDocument walks the
 * pages by following each page's next-offset field until it meets LastPageOffset, turns the
 * rectangles back into top-down coordinates and hands each page to the materializer.
 */
using System.Linq;
using System.Text;
using RENVETIX.ElsaTia.Common.Geometry;
using RENVETIX.ElsaTia.Common.Pdf.Model.PageModel;
using System;
using System.IO;

namespace RENVETIX.ElsaTia.Common.Pdf.LookupTable;

public static class LookupTableFormat
{
    /// <summary>
    /// Compared byte for byte in ValidatedReadTableHeader; a mismatch yields WrongSignature.
    /// </summary>
    static readonly byte[] Signature = { 0x50, 0x4C, 0x55, 0x54 };
    static readonly ushort Version = 3;
    /// <summary>
    /// Coordinates are stored as integers times this factor, so 12.345 is written as 12345.
    /// </summary>
    static readonly uint UnitMultiplier = 1000;

    /// <summary>
    /// Twelve bytes: four for the signature, two for the header size, two for the version and four
    /// for the unit multiplier.
    /// </summary>
    public static readonly ushort HeaderSize = 4 + 2 + 2 + 4;

    /// <summary>
    /// Written into the last page's next-offset field so the read loop stops there.
    /// </summary>
    public static readonly uint LastPageOffset = 0xFFFFFFFF;

    public static void WriteTableHeader(BinaryWriter writer)
    {
        writer.Write(Signature);
        writer.Write(HeaderSize);
        writer.Write(Version);
        writer.Write(UnitMultiplier);
    }

    /// <summary>
    /// Versions 2 and 3 share one page layout; any other version throws before a page is read.
    /// </summary>
    public static void ReadDocument(LookupTableMaterializer materializer, ushort version)
    {
        switch (version)
        {
            case 2:
            case 3:
                ReadDocument_2(materializer);
                break;
            default:
                throw new LookupTableMaterializer.WrongLUTFormatException("Wrong Format Version");
        }
    }

    static void ReadDocument_2(LookupTableMaterializer materializer)
    {
        BinaryReader reader = materializer.Reader;
        ushort pageNumber = 0;
        int absoluteStartIndex = 0;
        uint nextPageOffset;
        do
        {
            pageNumber++;
            long startPosition = reader.BaseStream.Position;

            nextPageOffset = reader.ReadUInt32(); // next page offset
            ushort pageHeaderLength = reader.ReadUInt16(); // page header length
            // Skips the stored page number; pages are numbered by their order instead, counting
            // from 1 in pageNumber.
            reader.ReadUInt16();
            Rect bounds = ReadRectangleLeftTop(materializer);
            double pageHeight = bounds.Height;
            PdfModelPage.RotationSegment pageRotation = ToPageRotation(reader.ReadUInt16());
            uint characterRectanglesCount = reader.ReadUInt32();
            uint imageRectanglesCount = reader.ReadUInt32();

            uint textLength = reader.ReadUInt32();

            // The header read so far is 4+2+2+16+2+4+4+4 = 38 bytes, so any other stored length
            // means a layout this reader does not handle.
            if (reader.BaseStream.Position - startPosition != pageHeaderLength)
            {
                throw new LookupTableMaterializer.WrongLUTFormatException("Wrong page header size");
            }

            // Counts are widened to long before multiplying so two large uint counts cannot wrap.
            // Counts that are too large fail here, before any array is allocated.
            EnsureAvailable(
                reader,
                ((long)characterRectanglesCount + imageRectanglesCount) * RectangleSize + textLength);

            // Character rectangles are stored with a bottom-based y and flipped on read; image
            // rectangles use the top-based variant.
            var characterRectangles = new Rect[characterRectanglesCount];
            for (int i = 0; i < characterRectanglesCount; i++)
            {
                characterRectangles[i] = ReadPDFRectangleLeftBottom(materializer, pageHeight);
            }

            var imageRectangles = new Rect[imageRectanglesCount];
            for (int i = 0; i < imageRectanglesCount; i++)
            {
                imageRectangles[i] = ReadPDFRectangleLeftTop(materializer, pageHeight);
            }

            var textBytes = new byte[textLength];
            reader.Read(textBytes, 0, (int)textLength);
            // textLength counts UTF-8 bytes, so the string can be shorter; for example, the three
            // bytes of "aé" decode to two characters.
            string text = Encoding.UTF8.GetString(textBytes);

            materializer.AddPage(
                pageNumber,
                bounds,
                pageRotation,
                text,
                characterRectangles,
                imageRectangles,
                absoluteStartIndex);
            // Each page's global text start is the running sum of the UTF-16 lengths before it:
            // pages of 120 and 80 characters put a third page at 200.
            absoluteStartIndex += text.Length;

            if (nextPageOffset != LastPageOffset)
            {
                // Skips whatever lies between the bytes consumed and the page's declared end, such
                // as the pad byte after odd-length text: an offset of 74 with 73 bytes read skips
                // 1.
                long remainingPageSize = startPosition + nextPageOffset - reader.BaseStream.Position;
                EnsureAvailable(reader, remainingPageSize);
                reader.ReadBytes((int)remainingPageSize);
            }
        } while (nextPageOffset != LastPageOffset);
    }

    const int RectangleSize = 4 * sizeof(int);

    static void EnsureAvailable(BinaryReader reader, long byteCount)
    {
        // A negative count comes from an offset shorter than the bytes already consumed; both
        // cases throw the format exception.
        if (byteCount < 0 || byteCount > reader.BaseStream.Length - reader.BaseStream.Position)
        {
            throw new LookupTableMaterializer.WrongLUTFormatException("Page data exceeds table size");
        }
    }

    /// <summary>
    /// Unrecognised values fall back to Deg0 rather than throwing.
    /// </summary>
    internal static PdfModelPage.RotationSegment ToPageRotation(
        ushort rotationNumber)
    {
        PdfModelPage.RotationSegment result = PdfModelPage.RotationSegment.Deg0;
        switch (rotationNumber)
        {
            case 0x00:
                result = PdfModelPage.RotationSegment.Deg0;
                break;
            case 0x01:
                result = PdfModelPage.RotationSegment.Deg90;
                break;
            case 0x02:
                result = PdfModelPage.RotationSegment.Deg180;
                break;
            case 0x03:
                result = PdfModelPage.RotationSegment.Deg270;
                break;
        }

        return result;
    }

    static double ReadDouble(LookupTableMaterializer materializer)
    {
        // Divides by the materializer's UnitMultiplier, which must be set before pages are read:
        // 12345 with a multiplier of 1000 gives 12.345.
        return Convert.ToDouble(materializer.Reader.ReadInt32()) / materializer.UnitMultiplier;
    }

    /// <summary>
    /// Turns a stored bottom-based y back into a top-based one: pageHeight 100, stored y 85 and
    /// height 5 give Y = 100 - (85 + 5) = 10.
    /// </summary>
    internal static Rect ReadPDFRectangleLeftBottom(LookupTableMaterializer materialize, double pageHeight)
    {
        var x = ReadDouble(materialize);
        var y = ReadDouble(materialize);
        var width = ReadDouble(materialize);
        var height = ReadDouble(materialize);
        Rect normalizedRect = TransformNegativeSize(x, y, width, height);
        normalizedRect.Y += normalizedRect.Height;
        normalizedRect.Y = pageHeight - normalizedRect.Y;
        return normalizedRect;
    }

    /// <summary>
    /// Only Y is mirrored: pageHeight 100 and stored y 90 give Y = 10, matching the serializer's
    /// pageHeight - Top.
    /// </summary>
    internal static Rect ReadPDFRectangleLeftTop(LookupTableMaterializer materialize, double pageHeight)
    {
        var x = ReadDouble(materialize);
        var y = ReadDouble(materialize);
        var width = ReadDouble(materialize);
        var height = ReadDouble(materialize);
        Rect normalizedRect = TransformNegativeSize(x, y, width, height);
        normalizedRect.Y = pageHeight - normalizedRect.Y;
        return normalizedRect;
    }

    internal static Rect ReadRectangleLeftTop(LookupTableMaterializer materialize)
    {
        var x = ReadDouble(materialize);
        var y = ReadDouble(materialize);
        var width = ReadDouble(materialize);
        var height = ReadDouble(materialize);
        Rect normalizedRect = TransformNegativeSize(x, y, width, height);
        return normalizedRect;
    }

    /// <summary>
    /// A negative extent moves the origin back and keeps the magnitude: x 20 with width -5 becomes
    /// X 15 with Width 5.
    /// </summary>
    static Rect TransformNegativeSize(double x, double y, double width, double height)
    {
        Rect result = new Rect();
        if (width < 0)
        {
            result.X = x + width;
            result.Width = MathExtensions.Abs(width);
        }
        else
        {
            result.X = x;
            result.Width = width;
        }

        if (height < 0)
        {
            result.Y = y + height;
            result.Height = MathExtensions.Abs(height);
        }
        else
        {
            result.Y = y;
            result.Height = height;
        }

        return result;
    }

    /// <summary>
    /// NaN becomes 0 and out-of-range products clamp to the int limits. Otherwise Convert.ToInt32
    /// rounds to nearest with ties to even, so 12.3456 becomes 12346.
    /// </summary>
    internal static int ToFlInt(double number)
    {
        if (double.IsNaN(number))
        {
            return 0;
        }
        double doubleValue = number * UnitMultiplier;
        if (doubleValue < int.MinValue)
        {
            return int.MinValue;
        }
        if (doubleValue > int.MaxValue)
        {
            return int.MaxValue;
        }
        return Convert.ToInt32(doubleValue);
    }

    /// <summary>
    /// Throws on signature and header-size failures; the version is left for ReadDocument to check.
    /// </summary>
    public static LookupTableHeader ReadTableHeader(LookupTableMaterializer materializer)
    {
        var header = new LookupTableHeader();
        LookupTableValidationResult result = ValidatedReadTableHeader(materializer, out header);
        if (result == LookupTableValidationResult.WrongSignature)
        {
            throw new LookupTableMaterializer.WrongLUTFormatException("Wrong LUT Signature");
        }
        if (result == LookupTableValidationResult.WrongHeaderSize)
            throw new LookupTableMaterializer.WrongLUTFormatException("Wrong header size");

        return header;
    }

    /// <summary>
    /// Stops at the first failing field, so on failure the header holds only the fields read so far
    /// and the stream is left mid-header.
    /// </summary>
    public static LookupTableValidationResult ValidatedReadTableHeader(
        LookupTableMaterializer materializer,
        out LookupTableHeader header)
    {
        header = new LookupTableHeader();
        var signature = new byte[4];
        materializer.Reader.Read(signature, 0, 4);
        header.Signature = signature;
        if (!Signature.SequenceEqual(header.Signature))
        {
            return LookupTableValidationResult.WrongSignature;
        }

        header.HeaderSize = materializer.Reader.ReadUInt16();
        if (header.HeaderSize != HeaderSize)
            return LookupTableValidationResult.WrongHeaderSize;

        header.FormatVersion = materializer.Reader.ReadUInt16();
        header.UnitMultiplier = materializer.Reader.ReadUInt32();

        return LookupTableValidationResult.Valid;
    }
}
