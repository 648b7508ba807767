/*
 * Builds a CompactPdfDocument from a PDF file. Each page from the provider's native document goes
 * through its crop box, text, selection rectangles and image rectangles to
 * DocumentBuilder.AddPage. A running absolute character index is carried across pages, and the
 * result can be serialized into a lookup table.
 */
using RENVETIX.ElsaTia.Common.Pdf.LookupTable;
using RENVETIX.ElsaTia.Common.Pdf.Provider;
using System.Linq;

namespace RENVETIX.ElsaTia.Common.Pdf.Model;

public class DocumentExtractor
{
    private readonly DocumentBuilder Builder;
    private readonly PdfFactory PdfProvider;

    public DocumentExtractor(PdfFactory provider)
    {
        PdfProvider = provider;
        Builder = new DocumentBuilder();
    }

    /// <summary>
    /// Null until BeginDocument runs, unless assigned; a document set here beforehand is kept, and
    /// extracted pages are appended to it.
    /// </summary>
    public CompactPdfDocument Document
    {
        get => Builder.Document;
        set => Builder.Document = value;
    }

    public CompactPdfDocument? GetCompactPdfDocument(string filename)
    {
        if (Builder == null)
        {
            return null;
        }
        // The native document is disposed when extraction returns; if loading returned null, the
        // result is a document with no pages.
        using (var nativeDocument = PdfProvider.LoadDocument(filename))
        {
            Builder.BeginDocument();
            var absoluteStartIndex = 0;
            if (nativeDocument != null)
            {
                foreach (var nativePage in nativeDocument.GetPages())
                {
                    nativePage.Load();

                    var bounds = nativePage.CropBox;
                    var text = nativePage.GetText();
                    var characterRectangles = nativePage.GetSelectionRectangles();
                    var imageRectangles = nativePage.GetImageRectangles();

                    // Text-block generation is requested for each page before AddPage and switched
                    // off afterwards.
                    Builder.GenerateTextBlock = true;
                    Builder.AddPage(nativePage.Number, bounds, nativePage.PageInfo.Rotation.ToRotationSegment(), text, characterRectangles.ToArray(), imageRectangles, absoluteStartIndex);

                    if (Builder.CurrentPage != null)
                    {
                        // Advances by the rectangle count of the page as stored, which after
                        // optimization can differ from the count passed in.
                        absoluteStartIndex += Builder.CurrentPage.CharacterRectangles.Length;
                        Builder.GenerateTextBlock = false;
                        nativePage.Unload();
                    }
                }
            }
            Builder.EndDocument();

            return Builder.Document;
        }
    }

    public static byte[] GetSerializedPdfLookupTable(string filename)
    {
        // Always extracts with the Pdfium-backed provider before serializing.
        DocumentExtractor documentExtractor = new DocumentExtractor(new PdfFactory<PdfiumProvider>());
        var compactPdfDocument = documentExtractor.GetCompactPdfDocument(filename);
        byte[] serializedPdfDocument = LookupTableSerializer.SerializeToByteArray(compactPdfDocument!);
        return serializedPdfDocument;
    }
}
