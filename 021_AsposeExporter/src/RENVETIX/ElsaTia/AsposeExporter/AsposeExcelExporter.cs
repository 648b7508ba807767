/*
 * Runs one spreadsheet export from an XML data file into an output file and records how it ended
 * in Result, which stays null until Export runs. Export gives the writer a callback bound to this
 * exporter. Errors the writer reports through that callback come back into SetExporterError and
 * set Result while ExportExcel is still running. Only when nothing has set Result by then is a
 * success result created. A thrown exception replaces any earlier result. All other callback
 * notifications are ignored.
 */
using System;
using System.IO;

namespace RENVETIX.ElsaTia.AsposeExporter {
    public class AsposeExcelExporter {
        private string ExcelExportFile;
        private string XMLDataFile;

        public RENVETIXExcelWriterResult Result { get; private set; }

        private AsposeExtensions.SpreadSheetFormats Format;

        public AsposeExcelExporter(string inFile, string outFile, AsposeExtensions.SpreadSheetFormats format = AsposeExtensions.SpreadSheetFormats.ss_xlsx) {
            this.ExcelExportFile = outFile;
            this.XMLDataFile = inFile;
            this.Format = format;
        }

        /// <summary>
        /// The extension is compared without regard to case, so "Report.XLS" gives ss_xls. Any
        /// extension other than .xls or .ods gives ss_xlsx, and so do a null path, an empty path
        /// and a path with no extension.
        /// </summary>
        public static AsposeExtensions.SpreadSheetFormats FormatForFile(string filePath) {
            string ext = System.IO.Path.GetExtension(filePath ?? string.Empty);
            if (string.Equals(ext, ".xls", StringComparison.OrdinalIgnoreCase))
                return AsposeExtensions.SpreadSheetFormats.ss_xls;
            if (string.Equals(ext, ".ods", StringComparison.OrdinalIgnoreCase))
                return AsposeExtensions.SpreadSheetFormats.ss_ods;
            return AsposeExtensions.SpreadSheetFormats.ss_xlsx;
        }

        public void Export() {
            try {
                RENVETIX.ElsaTia.AsposeExtensions.RENVETIXExcelWriter excelWriter =
                    new RENVETIX.ElsaTia.AsposeExtensions.RENVETIXExcelWriter(new ExcelExportCallback(this));

                excelWriter.ExportExcel(this.XMLDataFile, this.ExcelExportFile, this.Format, ';');

                // This check keeps an error already reported through the callback from being
                // overwritten with a success result.
                if (this.Result == null)
                    this.Result = new RENVETIXExcelWriterResult(this.ExcelExportFile);
            }
            catch (Exception exception) {
                // Anything thrown by building the writer or by the export itself ends up here, so
                // Export does not let exceptions escape.
                this.Result = new RENVETIXExcelWriterResult(this.ExcelExportFile, exception);
            }
        }

        internal void SetExporterError(RENVETIX.ElsaTia.AsposeExtensions.Exceptions converterException) {
            this.Result = new RENVETIXExcelWriterResult(this.ExcelExportFile, converterException);
        }

        internal void SetExporterError(RENVETIX.ElsaTia.AsposeExtensions.Exceptions converterException, string info) {
            this.Result = new RENVETIXExcelWriterResult(this.ExcelExportFile, converterException, info);
        }
    }

    /// <summary>
    /// Only the two Exception overloads pass anything on to the exporter; the other notifications
    /// are empty methods.
    /// </summary>
    public class ExcelExportCallback : RENVETIX.ElsaTia.AsposeExtensions.IConverterCallback {
        private AsposeExcelExporter Exporter;

        public ExcelExportCallback(AsposeExcelExporter exporter) {
            this.Exporter = exporter;
        }

        public void Done(int done) {
        }

        public void Exception(RENVETIX.ElsaTia.AsposeExtensions.Exceptions converterException) {
            this.Exporter.SetExporterError(converterException);
        }

        public void Exception(RENVETIX.ElsaTia.AsposeExtensions.Exceptions converterException, string info) {
            this.Exporter.SetExporterError(converterException, info);
        }

        public void Image(string image) {
        }

        public void Output(string message) {
        }

        public void SetMaxProgress(int max) {
        }

        public void Status(int status) {
        }

        public void URL(string urlstring) {
        }

        public void Warning(string warning) {
        }
    }
}
