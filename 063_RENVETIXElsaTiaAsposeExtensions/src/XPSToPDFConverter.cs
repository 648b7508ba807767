/*
 * Converts an XPS file to PDF with Aspose.Pdf in one static call. It returns a Success result with
 * the PDF path, or logs the exception and returns an Error result.
 */
using System;
using Aspose.Pdf;
using RENVETIX.ElsaTia.Common;
using NLog;

namespace RENVETIX.ElsaTia.AsposeExtensions
{
    public class XPSToPDFConverter
    {

        public static RENVETIXDocumentToPDFResult ConvertXPSToPDF(string xpsFilename, string pdfFilename)
        {
            Contract.RequiresNotNull(xpsFilename, "ImportFile"); 
            Contract.RequiresNotNull(pdfFilename, "Temporary Directory"); 
            
            var result = new RENVETIXDocumentToPDFResult();
            
            try
            {
                XpsLoadOptions loadOptions = new XpsLoadOptions();
                Document document = new Document(xpsFilename, loadOptions);
                // Save with only a path writes PDF, Aspose.Pdf's default format. pdfFilename is
                // the full output file path.
                document.Save(pdfFilename);
                return RENVETIXDocumentToPDFResult.Success(pdfFilename);
            }
            catch(Exception exception)
            {
                Log.Error(exception, exception.Message);
                return RENVETIXDocumentToPDFResult.Error(exception);
            }
        }
        
        protected static readonly NLog.Logger Log = LogManager.GetCurrentClassLogger();


    }
}
