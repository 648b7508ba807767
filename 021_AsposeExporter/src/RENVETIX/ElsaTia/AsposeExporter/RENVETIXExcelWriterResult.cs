/*
 * Holds the outcome of one export: its kind, the target file, and either a caught exception or an
 * integer error code with a description. The constructor that is called decides the kind. HasError
 * is true for either failure kind. None of the constructors sets ExcelFileName.
 */
using System;

namespace RENVETIX.ElsaTia.AsposeExporter {
    public class RENVETIXExcelWriterResult {
        public ResultType Result { get; private set; }

        public string ExcelFileName { get; set; }

        public string ExcelExportFile { get; private set; }

        public Exception RaisedException { get; private set; }

        /// <summary>
        /// This is the callback's enum value cast to int, and it stays 0 unless the Aspose
        /// constructors run.
        /// </summary>
        public int AsposeException { get; private set; }

        public string AsposeErrorDescription { get; private set; }

        public bool HasError {
            get {
                return this.Result == ResultType.AsposeException || this.Result == ResultType.RaisedException;
            }
        }

        /// <summary>
        /// RaisedException and AsposeErrorDescription stay null on success.
        /// </summary>
        public RENVETIXExcelWriterResult(string exportFile) {
            this.Result = ResultType.OK;
            this.ExcelExportFile = exportFile;
        }

        public RENVETIXExcelWriterResult(string exportFile, Exception ex) {
            this.Result = ResultType.RaisedException;
            this.ExcelExportFile = exportFile;
            this.RaisedException = ex;
            this.AsposeErrorDescription = string.Empty;
        }

        /// <summary>
        /// This delegates with an empty description, so AsposeErrorDescription is never null for
        /// this kind.
        /// </summary>
        public RENVETIXExcelWriterResult(string exportFile, RENVETIX.ElsaTia.AsposeExtensions.Exceptions ex) : this(exportFile, ex, string.Empty) {
        }

        public RENVETIXExcelWriterResult(string exportFile, RENVETIX.ElsaTia.AsposeExtensions.Exceptions ex, string info) {
            this.Result = ResultType.AsposeException;
            this.ExcelExportFile = exportFile;
            this.AsposeException = (int)ex;
            this.AsposeErrorDescription = info;
        }
    }
}
