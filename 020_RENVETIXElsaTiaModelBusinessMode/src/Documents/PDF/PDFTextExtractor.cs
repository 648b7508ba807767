/*
 * Turns a PDF file into a compact document model. DocumentExtractor loads the file through the
 * supplied factory and passes each page's crop box, rotation, text and selection and image
 * rectangles to one DocumentBuilder, between BeginDocument and EndDocument. It then returns the
 * builder's Document. The builder is a field that every call reuses. Extension maps the PDF
 * library's page rotation onto the model's rotation segment.
 */
using System.Windows;
using RENVETIX.ElsaTia.PDF;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.PDF
{
	internal static class Extension
	{
		/// <summary>
		/// Zero and any rotation value not listed map to Zero.
		/// </summary>
		internal static Model.PDF.PageModel.Page.RotationSegment ToRotationSegment(this PdfPageRotation orientation)
		{
			switch (orientation)
			{
				case PdfPageRotation.OneEighty:
					return Model.PDF.PageModel.Page.RotationSegment.OneEighty;
				case PdfPageRotation.Ninety:
					return Model.PDF.PageModel.Page.RotationSegment.Ninety;
				case PdfPageRotation.TwoSeventy:
					return Model.PDF.PageModel.Page.RotationSegment.TwoSeventy;
				case PdfPageRotation.Zero:
				default:
					return Model.PDF.PageModel.Page.RotationSegment.Zero;
			}
		}
	}

	public class DocumentExtractor
	{
		private readonly RENVETIX.ElsaTia.Model.PDF.DocumentBuilder Builder;
		private readonly RENVETIX.ElsaTia.PDF.PdfFactory PdfProvider;

		public DocumentExtractor(RENVETIX.ElsaTia.PDF.PdfFactory provider)
		{
			this.PdfProvider = provider;
			this.Builder = new RENVETIX.ElsaTia.Model.PDF.DocumentBuilder();
		}

		public RENVETIX.ElsaTia.Model.PDF.CompactPdfDocument GetCompactPdfDocument(string filename)
		{
			Model.PDF.CompactPdfDocument doc;
			using (IPdfDocument pdf = PdfProvider.LoadDocument(filename))
			{
                this.Builder.BeginDocument();
                // This is a running character offset, so each page's text starts where the earlier
                // pages' text ended. For example, pages of 120 and 80 characters get offsets 0 and
                // 120, and a third page gets 200.
                int offset = 0;
                foreach (var page in pdf.GetPages())
                {
                    page.Load();
                    Rect cropbox = page.CropBox;
                    string text = page.GetText();
                    Rect[] selectionRects = page.GetSelectionRectangles();
                    Rect[] imageRects = page.GetImageRectangles();
                    // Text block generation is switched on only around the AddPage call for this
                    // page and is switched off again straight after.
                    this.Builder.GenerateTextBlock = true;
                    this.Builder.AddPage(page.Number, cropbox, page.PageInfo.Rotation.ToRotationSegment(), text, selectionRects, imageRects, offset);
                    offset += text.Length;
                    this.Builder.GenerateTextBlock = false;
                    // Each page is unloaded once its data is handed to the builder, before the
                    // next page is loaded.
                    page.Unload();
                }
                this.Builder.EndDocument();
                // The document is taken from the builder while the PDF is still open, and it is
                // returned after the using block has disposed the PDF.
                doc = this.Builder.Document;
            }
			return doc;
		}
	}
}
