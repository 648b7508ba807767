using Aspose.Diagram;
using System;
using System.IO;

namespace RENVETIX.ElsaTia.AsposeExtensions
{
    public class RENVETIXDrawingToPDFConverter : RENVETIXDocumentToPDFConverter 
    {
        protected override RENVETIXDocumentToPDFResult ConvertToPDF(string importFile, string temp)
        {
            RENVETIXDocumentToPDFResult result = null;
            string pdfFileName = CreatePDFFileName(importFile, temp);

            try
            {
                if (IsLibreOfficeFile(importFile))
                {
                    var drawOptions = new Aspose.Imaging.ImageOptions.OdgRasterizationOptions();

                    using (var image = Aspose.Imaging.Image.Load(importFile))
                    {
                        // set PageSize to draw
                        drawOptions.PageSize = (Aspose.Imaging.SizeF) image.Size;
                        var options = new Aspose.Imaging.ImageOptions.PdfOptions { VectorRasterizationOptions = drawOptions };

                        image.Save(pdfFileName, options);
                    }
                }          
                else
                {
                    using (var image = new Diagram(importFile))
                    {
                        image.Save(pdfFileName, SaveFileFormat.Pdf);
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
        private bool IsLibreOfficeFile(string importFile)
        {
            FileInfo fileInfo = new FileInfo( importFile);
            return fileInfo.Extension.Trim('.').Equals("odg", StringComparison.InvariantCultureIgnoreCase);
        }
    }
}
