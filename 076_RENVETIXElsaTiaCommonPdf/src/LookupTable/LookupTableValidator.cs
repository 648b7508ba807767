/*
 * Checks a lookup-table stream without building a document. It validates the header, then walks
 * the pages the same way the format reader does and applies ValidatePage to each one. It returns
 * the first result that is not Valid, or Valid after the page marked with LastPageOffset. A wrong
 * page header length comes back as a result code, while out-of-range counts or offsets throw
 * EndOfStreamException.
 */
using System.Text;
using RENVETIX.ElsaTia.Common.Geometry;
using RENVETIX.ElsaTia.Common.Pdf.Model.PageModel;
using System.IO;

namespace RENVETIX.ElsaTia.Common.Pdf.LookupTable;

public class LookupTableValidator
{
    public LookupTableMaterializer Materializer { get; }

    BinaryReader Reader => Materializer.Reader;

    public LookupTableValidator(LookupTableMaterializer materializer)
    {
        Materializer = materializer;
    }

    /// <summary>
    /// The materializer here only supplies the reader; Materialize is never called on it.
    /// </summary>
    public static LookupTableValidationResult Validate(Stream stream)
    {
        var validator = new LookupTableValidator(new LookupTableMaterializer(new BinaryReader(stream)));
        return validator.Validate();
    }

    public static LookupTableValidationResult ValidateLookupTable(string lookupTableFilePath)
    {
        // The file stream is disposed when the method returns, whatever the result.
        using var stream = new FileStream(lookupTableFilePath, FileMode.Open, FileAccess.Read);
        return Validate(stream);
    }

    /// <summary>
    /// A header result other than Valid is returned unchanged, so a signature or size mismatch ends
    /// validation at once.
    /// </summary>
    LookupTableValidationResult Validate()
    {
        LookupTableValidationResult result =
            LookupTableFormat.ValidatedReadTableHeader(Materializer, out LookupTableHeader header);
        if (result != LookupTableValidationResult.Valid)
        {
            return result;
        }

        long position = Reader.BaseStream.Position;
        var testBytes = new byte[4];
        // Unlike the materializer, which returns a document with no pages here, this method
        // reports a table that ends after its header as InvalidHeaderLength.
        if (Reader.BaseStream.Read(testBytes, 0, 4) < 4)
        {
            return LookupTableValidationResult.InvalidHeaderLength;
        }

        Reader.BaseStream.Position = position;

        ushort pageNumber = 0;
        int absoluteStartIndex = 0;
        uint nextPageOffset;
        BinaryReader reader = Materializer.Reader;
        
        do
        {
            pageNumber++;
            long startPosition = reader.BaseStream.Position;

            nextPageOffset = reader.ReadUInt32();
            ushort pageHeaderLength = reader.ReadUInt16();
            reader.ReadUInt16();
            Rect bounds = LookupTableFormat.ReadRectangleLeftTop(Materializer);
            double pageHeight = bounds.Height;
            PdfModelPage.RotationSegment pageRotation =
                LookupTableFormat.ToPageRotation(reader.ReadUInt16());
            uint characterRectanglesCount = reader.ReadUInt32();
            uint imageRectanglesCount = reader.ReadUInt32();
            uint textLength = reader.ReadUInt32();

            // Same 38-byte page header rule as the reader, but returned as a code instead of
            // thrown.
            if (reader.BaseStream.Position - startPosition != pageHeaderLength)
                return LookupTableValidationResult.WrongPageHeaderSize;

            // Counts beyond the remaining stream throw here rather than producing a result code.
            EnsureAvailable(
                reader,
                ((long)characterRectanglesCount + imageRectanglesCount) * RectangleSize + textLength);

            var characterRectangles = new Rect[characterRectanglesCount];
            for (int i = 0; i < characterRectanglesCount; i++)
            {
                characterRectangles[i] =
                    LookupTableFormat.ReadPDFRectangleLeftBottom(Materializer, pageHeight);
            }

            var imageRectangles = new Rect[imageRectanglesCount];
            for (int i = 0; i < imageRectanglesCount; i++)
            {
                imageRectangles[i] =
                    LookupTableFormat.ReadPDFRectangleLeftTop(Materializer, pageHeight);
            }

            var textBytes = new byte[textLength];
            reader.Read(textBytes, 0, (int)textLength);
            string text = Encoding.UTF8.GetString(textBytes);

            result = ValidatePage(
                pageNumber,
                bounds,
                pageRotation,
                text,
                characterRectangles,
                imageRectangles,
                absoluteStartIndex);
            
            if (result != LookupTableValidationResult.Valid)
            {
                return result;
            }
            
            absoluteStartIndex += text.Length;

            if (nextPageOffset != LookupTableFormat.LastPageOffset)
            {
                // Skips the pad byte and any other bytes up to the declared page end before
                // reading the next page.
                long remainingPageSize = startPosition + nextPageOffset - reader.BaseStream.Position;
                EnsureAvailable(reader, remainingPageSize);
                reader.ReadBytes((int)remainingPageSize);
            }
        } while (nextPageOffset != LookupTableFormat.LastPageOffset);

        return LookupTableValidationResult.Valid;
    }

    const int RectangleSize = 4 * sizeof(int);

    static void EnsureAvailable(BinaryReader reader, long byteCount)
    {
        // A negative count arises from an offset shorter than the bytes already read.
        if (byteCount < 0 || byteCount > reader.BaseStream.Length - reader.BaseStream.Position)
        {
            throw new EndOfStreamException("Page data exceeds table size");
        }
    }

    public LookupTableValidationResult ValidatePage(
        int number,
        Rect bounds,
        PdfModelPage.RotationSegment rotation,
        string text,
        Rect[] characterRectangles,
        Rect[] imageRectangles,
        int absoluteStartIndex)
    {
        // A page passes only when the text is not null and its character count equals the number
        // of character rectangles. "ab" with two rectangles passes and with three fails; null text
        // fails whatever the count.
        if (text is null && characterRectangles.Length != 0 || text?.Length != characterRectangles.Length)
        {
            return LookupTableValidationResult.TextLengthDoesNotMatchTextRectanglesLength;
        }

        return LookupTableValidationResult.Valid;
    }
}
