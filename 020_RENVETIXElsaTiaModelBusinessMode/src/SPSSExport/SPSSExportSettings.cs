using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Model.BusinessModel.SPSSExport
{
    /// <summary>
    /// Provides settings for <see cref="SPSSExporter"/> instance.
    /// </summary>
    public class SPSSExportSettings
    {
        /// <summary>
        /// If true, a seperate .dat datafile with quotation ID 
        /// shared in exported sav files will be created.
        /// </summary>
        public bool UseSeperateDataFile { get; set; }

        /// <summary>
        /// If true, code output data will be deleted prior exporting. If the
        /// property <see cref="UseSeperateDataFile"/> is set to true, this value
        /// will be overwritten by true.
        /// </summary>
        public bool CreateFreshDataFile { get; set; }

        /// <summary>
        /// If true and <see cref="UseSeperateDataFile"/> is set to true too, the 
        /// quotation author will be included in dataset.
        /// </summary>
        public bool IncludeQuotationsAuthor { get; set; }

        /// <summary>
        /// If true, task section will be created in output sps file.
        /// </summary>
        public bool CreateTaskSection { get; set; }

        /// <summary>
        /// If true, save output path will be appended to output sps file.
        /// </summary>
        public bool CreateSaveOutFile { get; set; }

        /// <summary>
        /// Gets or sets the value seperator used by datafile (%).
        /// </summary>
        public string ValueSeperator { get; set; }

        /// <summary>
        /// Contains the datalist filename holding your defined varialbe structure.
        /// </summary>
        public string DataListFile { get; set; }

        /// <summary>
        /// Gets or sets the export mode. 
        /// </summary>
        public ExportModes Mode { get; set; }

        /// <summary>
        /// Gets or sets the SPSS export target folder.
        /// </summary>
        public string SPSSOutputFolder { get; set; }

        /// <summary>
        /// Gets or sets the filename of SPSS exported files.
        /// </summary>
        public string ExportFilename { get; set; }
        /// <summary>
        /// Amounts of columns for Case number.
        /// </summary>
        public int ColumnsForCaseNumber { get; }
        /// <summary>
        /// Amount of columns for Document number.
        /// </summary>
        public int ColumnsForDocumentNumber { get; }
        /// <summary>
        /// Amount of columns for Quotation number.
        /// </summary>
        public int ColumnsForQuotationNumber { get; }
        /// <summary>
        /// Amount of columns for Coordinates.
        /// </summary>
        public int ColumnsForCoordinates { get; }
        /// <summary>
        /// Amount of columns for Date.
        /// </summary>
        public int ColumnsForDate { get; }


        /// <summary>
        /// Initializes a settings instance whose flags are all off and whose separator defaults to
        /// "%". The column widths are get-only, so the values set here stay fixed for the
        /// instance's lifetime.
        /// </summary>
        public SPSSExportSettings()
        {
            // CreateFreshDataFile starts as false. Callers setting UseSeperateDataFile should
            // expect its documented override, because this setter does not enforce it.
            CreateFreshDataFile = false;
            CreateSaveOutFile = false;
            CreateTaskSection = false;
            IncludeQuotationsAuthor = false;
            UseSeperateDataFile = false;
            // The separator is marked with NlsNeutral so the "%" literal is treated as
            // language-neutral rather than as translatable text.
            ValueSeperator = "%".NlsNeutral();
            // An empty string, not null, means no datalist file has been chosen. Callers can then
            // test its length without a null check.
            DataListFile = string.Empty;

            // Fixed widths for case, document and quotation numbers. Six columns holds identifiers
            // up to 999999, and anything longer would not fit the field.
            ColumnsForCaseNumber = 6;
            ColumnsForDocumentNumber = 6;
            ColumnsForQuotationNumber = 6;
            ColumnsForCoordinates = 8;
            // Ten columns fits a date written with separators, such as 2024-01-31 at 10
            // characters.
            ColumnsForDate = 10;
        }
    }
}
