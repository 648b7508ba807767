/*
 * Converts a presentation to a PDF/A-2b file with Aspose.Slides. It returns a Success result with
 * the output path, or logs the failure and returns an Error result holding the exception.
 */
using System;
using Aspose.Slides;
using Aspose.Slides.Export;
using NLog;

namespace RENVETIX.ElsaTia.AsposeExtensions;

public class RENVETIXPresentationToPDFConverter : RENVETIXDocumentToPDFConverter
{
    protected override RENVETIXDocumentToPDFResult ConvertToPDF(string importFile, string temp)
    {
        RENVETIXDocumentToPDFResult result = null;
        
        // Computed outside the try, so a failure here propagates instead of becoming an Error
        // result.
        var outFile = CreatePDFFileName(importFile, temp);
        try
        {
            using (var pres = new Presentation(importFile))
            {
                PdfOptions pdfOptions = new PdfOptions();
                pdfOptions.Compliance = PdfCompliance.PdfA2b;
                pres.Save(outFile, SaveFormat.Pdf, pdfOptions);
                result = RENVETIXDocumentToPDFResult.Success(outFile);
            }
        }
        catch(Exception exception)
        {
            Log.Fatal(exception, "Could not convert {InputFile} to PDF", importFile);
            result = RENVETIXDocumentToPDFResult.Error(exception);
        }

        return (result);
    }
}
