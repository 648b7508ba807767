using Aspose.Diagram;
using System;

namespace RENVETIX.ElsaTia.AsposeExtensions
{
    public class RENVETIXExcelToPDFConverter : RENVETIXDocumentToPDFConverter
    {
        protected override RENVETIXDocumentToPDFResult ConvertToPDF(string importFile, string temp)
        {

            RENVETIXDocumentToPDFResult result = null;
            string pdfFileName = CreatePDFFileName(importFile, temp);

            try
            {
                using (var workbook = new Aspose.Cells.Workbook(importFile))
                {
                    workbook.Save(pdfFileName, Aspose.Cells.SaveFormat.Pdf);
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
    }
}
