/*
 * Declares the callback contract a converter reports to, plus enums for embedded object kinds,
 * result codes, verbosity levels and export formats.
 */
namespace RENVETIX.ElsaTia.AsposeExtensions
{
    public interface IConverterCallback
    {
        /// <summary>
        /// Reports a failure as an Exceptions value; the overload below adds a free-text detail
        /// string.
        /// </summary>
        void Exception(Exceptions converterException);
        void Exception(Exceptions converterException, string Info);
        /// <summary>
        /// Sets the upper bound that the counts passed to Done are measured against.
        /// </summary>
        void SetMaxProgress(int max);
        void Done(int done);
        void Url(string urlstring);
        void Status(int status);
        void Output(string message);
        void Warning(string warning);
        void Image(string image);
    }

    public enum OleTypes
    {
        WORD,
        SPREADSHEET,
        PIC
    }

    public enum ReturnCodes
    {
        COMPLETED,
        ISPDFNOW
    }

    public enum RENVETIXVerbosityLevel
    {
        SILENT,
        ERROR,
        INFO,
        TOTAL
    }

    public enum RENVETIXExportFormats
    {
        AHTML,
        SURVEY,
        REPORTEXCEL,
        REPORTWORD,
        REPORTWORDHTML,
        F4,
        CODEBOOK,
        EXCELIMPORT,
        DOCXEXPORT,
        EPUB
    }
}
