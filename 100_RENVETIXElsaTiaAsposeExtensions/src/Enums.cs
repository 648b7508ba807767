/*
 * Shared enumerations for the converters: cell roles for survey import, error and return codes
 * sent through IConverterCallback, selectors for document, export and spreadsheet formats, and
 * cell, date, time and text parser values.
 */
namespace RENVETIX.ElsaTia.AsposeExtensions
{
    /// <summary>
    /// Header roles set by RENVETIXSurveyImporter from the first character of a header cell. Empty
    /// text or '&lt;' gives IGNORE, '!' gives PDNAME, '^' gives PDAUTHOR, '&amp;' gives PDDATE, '~'
    /// gives PDCOMMENT, '.' gives DICHOFAMILY, ':' gives FIELDCELLFAMILY and '#' gives MULTIFAMILY.
    /// Any other first character gives CODE.
    /// </summary>
    public enum CellType
    {
        IGNORE = 0,
        PDNAME = 1,
        PDAUTHOR = 2,
        PDDATE = 3,
        PDCOMMENT = 4,
        DICHOFAMILY = 5,
        FIELDCELLFAMILY = 6,
        MULTIFAMILY = 7,
        COMMENT = 8,
        CODE = 9
    }

    public enum DateFormat
    {
        Default = 14,
        Short = 15,
        DayMonth = 16,
        MonthDay = 17
    }

    /// <summary>
    /// Codes passed to IConverterCallback.Exception. The survey importer sends PROTECTED, and the
    /// Word writer sends XMLMALFORMED, OUTOFMEMORY and FINALIZEERROR.
    /// </summary>
    public enum Exceptions
    {
        PRE97 = 0,
        UNKNOWNFORMAT = 1,
        CANTPARSE = 2,
        ASSETERROR = 3,
        FINALIZEERROR = 4,
        SOMEIMAGES = 5,
        ALLIMAGES = 6,
        XMLMALFORMED = 7,
        PROTECTED = 8,
        CONTAINSMULTIMEDIA = 9,
        CONTAINSPDF = 10,
        CONTAINSMEDIAANDPDF = 11,
        OUTOFMEMORY = 12,
        CHANGEDDOCUMENT = 13,
        /// <summary>
        /// WorkbookNotRead has the same value as CANTPARSE, so the two compare equal.
        /// </summary>
        WorkbookNotRead = CANTPARSE
    }

    public enum HorizontalOrientation
    {
        Left = 0,
        Center = 1,
        Right = 2
    }

    public enum OleTypes
    {
        WORD = 0,
        SPREADSHEET = 1,
        PIC = 2
    }

    /// <summary>
    /// Sent as int through IConverterCallback.Status. COMPLETED (0) closes a successful conversion.
    /// </summary>
    public enum ReturnCodes
    {
        COMPLETED = 0,
        ISPDFNOW = 1
    }

    public enum RENVETIXDocFormats
    {
        REPORTDOC = 0,
        REPORTDOCX = 1,
        REPORTPDF = 2,
        REPORTOPENOFFICE = 3,
        REPORTHTML = 4,
        /// <summary>
        /// DOC, DOCX and HTML share values with the REPORT members, so ExportWord handles each pair
        /// identically.
        /// </summary>
        DOC = REPORTDOC,
        DOCX = REPORTDOCX,
        HTML = REPORTHTML,
        /// <summary>
        /// RTF and TXT have no case of their own in RENVETIXWordWriter.ExportWord, which writes
        /// them as DOC.
        /// </summary>
        RTF = 5,
        TXT = 6
    }

    public enum RENVETIXExportFormats
    {
        AHTML = 0,
        SURVEY = 1,
        REPORTEXCEL = 2,
        REPORTWORD = 3,
        REPORTWORDHTML = 4,
        F4 = 5,
        CODEBOOK = 6,
        DOCUMENTGROUPS = 7,
        EXCELIMPORT = 8,
        DOCXEXPORT = 9,
        EPUB = 10
    }

    public enum SpreadSheetCellTypes
    {
        CellTypeString = 0,
        CellTypeInteger = 1,
        CellTypeFloat = 4,
        CellTypeDate = 15,
        CellTypeCurrency = 6,
        CellTypePercentage = 9
    }

    /// <summary>
    /// EXCELXML is written as .xlsx, EXCEL as legacy .xls, OPENOFFICE as .ods. The other names are
    /// the ones callers use for the same formats.
    /// </summary>
    public enum SpreadSheetFormats
    {
        EXCELXML = 0,
        EXCEL = 1,
        CSV = 2,
        OPENOFFICE = 3,
        Xlsx = EXCELXML,
        XLSX = EXCELXML,
        ss_xlsx = EXCELXML,
        SpreadsheetML = EXCELXML,
        StandardExcelFormat = EXCELXML,
        /// <summary>
        /// An unknown format is written as .xlsx, the default for a missing or unknown extension.
        /// </summary>
        SpreadSheetUnknown = EXCELXML,
        ss_xls = EXCEL,
        Excels95To2003 = EXCEL,
        Csv = CSV,
        ss_ods = OPENOFFICE
    }

    public enum TextParserStates
    {
        NORMAL = 0,
        TAGBEGIN = 1,
        TAGATTRIBUTE = 2,
        TAGEND = 3,
        OPENTAGBEGIN = 4,
        CLOSETAGBEGIN = 5,
        IMAGETAG = 6,
        SRCATTRIBUTE = 7,
        WIDTHATTRIBUTE = 8,
        HEIGHTATTRIBUTE = 9,
        UNWANTEDOPEN = 10,
        SRCURL = 11,
        SPANTAG = 12,
        STYLEATTRIBUTE = 13
    }

    public enum TimeFormat
    {
        HalfDay = 18,
        HalfDaySeconds = 19,
        FullDay = 20,
        FullDaySeconds = 21,
        DateTime = 22
    }
}
