using System;
using System.Collections.Generic;
using System.IO;
using CoreNLog = NLog;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.AsposeExtensions
{
    public class RENVETIXDocumentToPDFConverter
    {

        #region Construction
        protected static readonly CoreNLog.Logger Log = CoreNLog.LogManager.GetCurrentClassLogger();
        #endregion

        #region Public Members 

        /// <summary>
        /// Gets the file extensions that can be converted to PDF.
        /// </summary>
        public static List<string> SupportedDocumentTypes
        {
            get { return new List<string>(RegisteredPDFConversionExtensions.Keys); }
        }

        /// <summary>
        /// Registers the converters for the supported file extensions.
        /// </summary>
        public static void RegisterExtensions()
        {
                  
            //reg ext New...
            RegisteredPDFConversionExtensions ["epub"] = new SSDEBookToPDFConverter();
            RegisteredPDFConversionExtensions ["mobi"] = new SSDEBookToPDFConverter();

            RegisteredPDFConversionExtensions ["ppt"] = new RENVETIXPresentationToPDFConverter();
            RegisteredPDFConversionExtensions ["pptx"] = new RENVETIXPresentationToPDFConverter();
            RegisteredPDFConversionExtensions ["odp"] = new RENVETIXPresentationToPDFConverter();

            RegisteredPDFConversionExtensions ["xls"] = new RENVETIXExcelToPDFConverter();
            RegisteredPDFConversionExtensions ["xlsx"] = new RENVETIXExcelToPDFConverter();
            RegisteredPDFConversionExtensions ["ods"] = new RENVETIXExcelToPDFConverter();

            RegisteredPDFConversionExtensions ["vsd"] = new RENVETIXDrawingToPDFConverter();
            RegisteredPDFConversionExtensions ["vsdx"] = new RENVETIXDrawingToPDFConverter();
            RegisteredPDFConversionExtensions ["odg"] = new RENVETIXDrawingToPDFConverter();

            // Add Maintenance Node
            var maintenance = ElsaTia.Common.Diagnostics.Maintenance.IMaintenanceService.Global;
            if (maintenance != null)
            {
                var pdfExtensions = maintenance.GetOrAddNodeGroup("📷Aspose").AddNodeGroup("PDF Conversion Extensions");
                foreach (var keyValue in RegisteredPDFConversionExtensions)
                {
                    pdfExtensions?.AddProperty(keyValue.Key, () => { return keyValue.Value.GetType().Name; });
                }
            }
        }

        public static RENVETIXDocumentToPDFResult ConvertDocumentToPDF(string importFile, string temp)
        {

            Contract.RequiresNotNull(importFile, "ImportFile");            
            Contract.RequiresNotNull(temp, "Temporary Directory");       

            var converter = DetermineConverter(importFile);

            // If there is no converter at all return no result at all,
            // this could be information for the caller that the file type cound not be converted.
            if (converter == null)
            {
                return new RENVETIXDocumentToPDFResult();
            }

            return converter.ConvertToPDF(importFile, temp);
        }

        #endregion

        #region Protected and internal Members 

        public static Dictionary<string, RENVETIXDocumentToPDFConverter > RegisteredPDFConversionExtensions = new Dictionary<string, RENVETIXDocumentToPDFConverter >();

  
        private static RENVETIXDocumentToPDFConverter  DetermineConverter(string importFile)
        {
            string extension = Path.GetExtension(importFile).Trim(new char[] { '.' }).ToLower();
            if (RegisteredPDFConversionExtensions.ContainsKey(extension))
            {
                return RegisteredPDFConversionExtensions[extension];
            }
            else
            {
                return null;
            }
        }

        protected virtual RENVETIXDocumentToPDFResult ConvertToPDF(string importFile, string temp)
        {
            return new RENVETIXDocumentToPDFResult();
        }

        protected string CreatePDFFileName(string importFilename, string tempFolderName)
        {
            var filePrefix = Path.GetFileNameWithoutExtension(importFilename);
            return Path.Combine(tempFolderName, filePrefix + ".pdf");
        }
        #endregion
    }
}
