using System;

namespace RENVETIX.ElsaTia.AsposeExtensions
{
    public class RENVETIXDocumentToPDFResult
    {
        /// <summary>
        /// Result type of  document converion.
        /// </summary>
        public RENVETIXDocumentToPDFResultType ResultType { get; set; } = RENVETIXDocumentToPDFResultType.Success;

        /// <summary>
        /// Contains the file name of the result document.
        /// </summary>
        public string PDFFileName { get; set; } = string.Empty;

        /// <summary>
        /// Contains the final exception in the case of conversion error.
        /// </summary>
        public Exception ConversionException { get; set; }

        /// <summary>
        /// Contains a result message if operation failed.
        /// </summary>
        public string FailedMessage { get; set; } = string.Empty;

        #region Construction

        public RENVETIXDocumentToPDFResult()
        {
            this.ResultType = RENVETIXDocumentToPDFResultType.None;
        }
        #endregion

        #region Static Construction

        /// <summary>
        /// Returns an instance for a successfull transformation.
        /// </summary>
        /// <param name="fileName">The file name of the converted file.</param>
        /// <returns></returns>
        public static RENVETIXDocumentToPDFResult Success(string fileName)
        {
            return new RENVETIXDocumentToPDFResult()
            {
                ResultType = RENVETIXDocumentToPDFResultType.Success,
                PDFFileName = fileName
            };
        }

        /// <summary>
        /// Returns an intance with a conversion exception result type
        /// </summary>
        /// <param name="exception">The conversion exception</param>
        /// <returns></returns>
        public static RENVETIXDocumentToPDFResult Error(Exception exception)
        {
            return new RENVETIXDocumentToPDFResult()
            {
                ResultType = RENVETIXDocumentToPDFResultType.Error,
                ConversionException = exception
            };
        }
        #endregion
    }
}
