/*
 * Writes a CompactPdfDocument in the lookup-table format: the table header, then each page with
 * its header, rectangles, UTF-8 text and an alignment pad. Length and offset fields are first
 * written as zero placeholders and then patched by seeking back once the following bytes exist, so
 * the target stream must be seekable. LookupTableMaterializer reads the result back.
 */
using System.IO;
using System.Text;
using RENVETIX.ElsaTia.Common.Geometry;
using RENVETIX.ElsaTia.Common.Pdf.Model;
using RENVETIX.ElsaTia.Common.Pdf.Model.PageModel;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.Common.Pdf.LookupTable;

public class LookupTableSerializer
{
    public BinaryWriter Writer { get; }

    public static void Serialize(CompactPdfDocument document, Stream stream)
    {
        Contract.RequiresNotNull(document, nameof(document));
        Contract.RequiresNotNull(stream, nameof(stream));

        var serializer = new LookupTableSerializer(new BinaryWriter(stream));
        serializer.Serialize(document);
    }

    static int ToFlInt(double number)
    {
        return LookupTableFormat.ToFlInt(number);
    }

    /// <summary>
    /// Start of the page written last; after the loop it still points at the final page, so that
    /// page's offset can be replaced by the end marker.
    /// </summary>
    long StartPosition;
    long PageStartPosition;

    LookupTableSerializer(BinaryWriter writer)
    {
        Writer = writer;
    }

    /// <summary>
    /// A null document gives an empty array rather than a header-only table.
    /// </summary>
    public static byte[] SerializeToByteArray(CompactPdfDocument document)
    {
        if (document is null)
        {
            return [];
        }

        using var ms = new MemoryStream();
        Serialize(document, ms);
        return ms.ToArray();
    }

    public void Serialize(CompactPdfDocument document)
    {
        StartPosition = Writer.BaseStream.Position;
        WriteTableHeader();

        // ReSharper disable once InvertIf
        if (document.Pages.Count > 0)
        {
            foreach (PdfModelPage page in document.Pages)
            {
                SerializePage(page);
            }

            // Overwrites the last page's real offset with LastPageOffset so the reader's loop
            // ends; with no pages, only the 12-byte header is written.
            long savedPosition = Writer.BaseStream.Position;

            Writer.BaseStream.Position = PageStartPosition;
            Writer.Write(LookupTableFormat.LastPageOffset);

            Writer.BaseStream.Position = savedPosition;
        }
    }

    void SerializePage(PdfModelPage page)
    {
        PageStartPosition = Writer.BaseStream.Position;
        // Patched at the end of this method with the page's total byte length.
        Writer.Write(0u); // placeholder for next page offset
        
        long pageHeaderLengthPosition = Writer.BaseStream.Position;
        // Patched once the header is complete; the reader requires it to equal 38.
        Writer.Write((ushort)0); // placeholder for page header length

        // Stored as part of the layout, but the reader numbers pages by their order instead.
        Writer.Write((ushort)page.Number);
        // Bounds are written as Left and Top without a flip; their Height later serves as the page
        // height for rectangle flips on both sides.
        WriteRectangleLeftTop(page.Bounds, page);

        WritePageRotation(page.Rotation);
        IReadOnlyList<Rect> characterRectangles = page.CharacterRectangles;
        Writer.Write((uint)characterRectangles.Count);
        IReadOnlyList<Rect> imageRectangles = page.ImageRectangles;
        Writer.Write((uint)imageRectangles.Count);
        // The length written is the UTF-8 byte count, which differs from the character count for
        // non-ASCII text.
        byte[] textBytes = Encoding.UTF8.GetBytes(page.Text);
        Writer.Write((uint)textBytes.Length);

        long postHeaderPosition = Writer.BaseStream.Position;
        long pageHeaderLength = postHeaderPosition - PageStartPosition;
        Writer.BaseStream.Position = pageHeaderLengthPosition;
        Writer.Write((ushort)pageHeaderLength);
        Writer.BaseStream.Position = postHeaderPosition;

        foreach (var rect in characterRectangles)
        {
            WritePDFRectangleLeftBottom(rect, page);
        }

        foreach (var rect in imageRectangles)
        {
            WritePDFRectangleLeftTop(rect, page);
        }

        Writer.Write(textBytes);

        // With two character rectangles and the text "abc" the page is 38 + 32 + 3 = 73 bytes, so
        // one pad byte makes it 74.
        if (textBytes.Length % 2 == 1)
        {
            // align even
            Writer.Write((byte)0);
        }

        long savedPosition = Writer.BaseStream.Position;
        // The offset is measured from the page's own start, matching how the reader adds it to
        // startPosition.
        uint pageOffset = (uint)(savedPosition - PageStartPosition);
        Writer.BaseStream.Position = PageStartPosition;
        Writer.Write(pageOffset);

        Writer.BaseStream.Position = savedPosition;
    }

    void WriteTableHeader()
    {
        LookupTableFormat.WriteTableHeader(Writer);
    }

    void WritePDFRectangleLeftBottom(Rect rect, PdfModelPage page)
    {
        // Stores the bottom edge in bottom-based terms: page height 100, Top 10 and Height 5 give
        // Bottom 15 and a stored y of 85.
        double y = page.Bounds.Height - rect.Bottom;
        Writer.Write(ToFlInt(rect.Left));
        Writer.Write(ToFlInt(y));
        Writer.Write(ToFlInt(rect.Width));
        Writer.Write(ToFlInt(rect.Height));
    }

    void WritePDFRectangleLeftTop(Rect rect, PdfModelPage page)
    {
        // Stores the top edge mirrored: page height 100 and Top 10 give a y of 90.
        double y = page.Bounds.Height - rect.Top;
        Writer.Write(ToFlInt(rect.Left));
        Writer.Write(ToFlInt(y));
        Writer.Write(ToFlInt(rect.Width));
        Writer.Write(ToFlInt(rect.Height));
    }

    void WriteRectangleLeftTop(Rect rect, PdfModelPage page)
    {
        Writer.Write(ToFlInt(rect.Left));
        Writer.Write(ToFlInt(rect.Top));
        Writer.Write(ToFlInt(rect.Width));
        Writer.Write(ToFlInt(rect.Height));
    }

    void WritePageRotation(PdfModelPage.RotationSegment rotation)
    {
        // Unlisted rotation values are written as 0, so they read back as Deg0.
        ushort rotationNumber = 0x00;

        switch (rotation)
        {
            case PdfModelPage.RotationSegment.Deg0:
            {
                rotationNumber = 0x00;
                break;
            }
            case PdfModelPage.RotationSegment.Deg90:
            {
                rotationNumber = 0x01;
                break;
            }
            case PdfModelPage.RotationSegment.Deg180:
            {
                rotationNumber = 0x02;
                break;
            }
            case PdfModelPage.RotationSegment.Deg270:
            {
                rotationNumber = 0x03;
                break;
            }

            default:
            {
                rotationNumber = 0x00;
                break;
            }
        }

        Writer.Write(rotationNumber);
    }
}
