/*
 * Reads a PDF file through PdfFactory<PdfiumProvider> and flattens the annotations of every page
 * into PdfAnnotationEntityData records. ExtractAnnotationsFromPDF loads the document and asks each
 * page for its annotations. Each page has already dropped unsupported ones and mapped the rest
 * into clipped logical coordinates. ExtractEntityDataFromAnnotations then copies each model's
 * fields into a record.
 */
using RENVETIX.ElsaTia.Common.Pdf.Provider;
using System.Collections.Generic;
using System.Linq;

namespace RENVETIX.ElsaTia.Common.Pdf;

public class PdfAnnotationHelper
{
    public static List<PdfAnnotationEntityData> ExtractEntityDataFromAnnotations(string filename)
    {
        List<PdfAnnotationEntityData> annotationEntityData = new List<PdfAnnotationEntityData>();
        List<PdfAnnotationModel> pdfAnnotationModels = ExtractAnnotationsFromPDF(filename);

        // A file that fails to load makes the helper return null, and that ends up here as an
        // empty list rather than an exception.
        if (pdfAnnotationModels != null && pdfAnnotationModels.Any())
        {
            foreach (PdfAnnotationModel pdfAnnotationModel in pdfAnnotationModels)
            {
                // A null Content becomes a fresh empty list; otherwise the model's own list
                // instance is passed on, not copied.
                PdfAnnotationEntityData pdfAnnotationEntityData = new PdfAnnotationEntityData(
                   pdfAnnotationModel.AnnotationType, pdfAnnotationModel.MayOverlayText,
                   pdfAnnotationModel.Rectangle, pdfAnnotationModel.ColorValue,
                   pdfAnnotationModel.AnnotationSubject, pdfAnnotationModel.Content == null
                   ? new List<string>() : pdfAnnotationModel.Content);

                annotationEntityData.Add(pdfAnnotationEntityData);
            }
        }

        return annotationEntityData;
    }

    /// <summary>
    /// This is a static method that takes a PDF file name and returns a list of supported PDF annotation models
    /// </summary>
    /// <param name="filename">This parameter is used to locate a Pdf</param>
    /// <returns>A list of pdf annotation models</returns>
    private static List<PdfAnnotationModel> ExtractAnnotationsFromPDF(string filename)
    {
        List<PdfAnnotationModel> supportedAnnotationModels = new List<PdfAnnotationModel>();
        PdfFactory factory = new PdfFactory<PdfiumProvider>();

        IPdfNativeDocument doc = factory.LoadDocument(filename);
        if (doc == null) return null;

        foreach (IPdfNativePage page in doc.GetPages())
        {
            List<PdfAnnotationModel> annotations = page.GetAnnotations();
            if (annotations.Any())
            {
                supportedAnnotationModels.AddRange(annotations);
            }
        }

        return supportedAnnotationModels;
    }
}
