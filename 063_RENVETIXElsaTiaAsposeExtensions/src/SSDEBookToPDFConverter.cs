using Aspose.Pdf.Plugins;
using System;
using System.IO;

namespace RENVETIX.ElsaTia.AsposeExtensions
{
    public class SSDEBookToPDFConverter : RENVETIXDocumentToPDFConverter 
    {

        protected override RENVETIXDocumentToPDFResult ConvertToPDF(string importFile, string temp)
        {
            RENVETIXDocumentToPDFResult result = null;

            string pdfFileName = CreatePDFFileName(importFile, temp);

            try
            {
                // See if we need to use the Words API for MOBI files.
                if (IsMobiFile(importFile))
                {
                    Aspose.Words.Document doc = new Aspose.Words.Document(importFile);
                    doc.Save(pdfFileName);
                }
                else
                {
                    // Convert EPUB to PDF.
                    Aspose.Pdf.EpubLoadOptions epubLoadOptions = new Aspose.Pdf.EpubLoadOptions();
                  
                    using (Aspose.Pdf.Document pdfDocument = new Aspose.Pdf.Document(importFile, epubLoadOptions))
                    {
                        pdfDocument.Save(pdfFileName);
                    }
                }
                result = RENVETIXDocumentToPDFResult.Success(pdfFileName);
            }
            catch (Exception ex)
            {
                Log.Error(ex, ex.Message);
                result = RENVETIXDocumentToPDFResult.Error(ex);
            }
            return result;
        }

        private bool IsMobiFile(string importFile)
        {
            FileInfo fileInfo = new FileInfo(importFile);
            return fileInfo.Extension.Trim('.').Equals("mobi", StringComparison.InvariantCultureIgnoreCase);
        }
    }
}
