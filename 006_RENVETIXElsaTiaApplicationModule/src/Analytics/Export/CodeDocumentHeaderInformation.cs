/*
 * Describes the header of a code-document analysis export. It turns the cell-content settings into
 * localized text: CellContentCount and the CellContentType flags pick the term for the exported
 * values, and ExportSource picks the name of the counted unit. The other properties are only set
 * and read by callers. TextExportLabels supplies the fixed captions for text exports.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Analytics.Export
{
    public class CodeDocumentHeaderInformation : HeaderInformation
    {
        #region CTOR

        public CodeDocumentHeaderInformation
            (DataTable table,ProjectSession session) : base(table,session)
        {
        }

        #endregion

        #region PROPERTIES

        public CompositeCellDataCount CellContentCount { get; set; }

        public CompositeCellDataType CellContentType { get; set; }

        public RelativeBase RelativeBase { get; set; }

        public ExportSource ExportSource { get; set; }
        
        public bool IsNormalized { get; set; }
        
        public bool IsBinarized { get; set; }

        #endregion

        #region METHODS

        /// <summary>
        /// For a single value per cell, the flags are tested in the order Count, row-relative,
        /// column-relative, and the first match wins. If none of these is set, the table-relative
        /// term is returned, even with no flag set at all. Example: Single with Count and
        /// RowRelativeFrequency both set gives the absolute-frequency term.
        /// </summary>
        public override string GetExportValueTerm()
        {
            if (CellContentCount == CompositeCellDataCount.Single)
            {
                if (CellContentType.HasFlag(CompositeCellDataType.Count))
                    return (string)UiStrings.CodeDocumentHeaderInformation__Absolute_frequency.UiString();

                if (CellContentType.HasFlag(CompositeCellDataType.RowRelativeFrequency))
                    return (string)UiStrings.CodeDocumentHeaderInformation__Row〳Hyphen〵relative_frequency.UiString();

                if (CellContentType.HasFlag(CompositeCellDataType.ColumnRelativeFrequency))
                    return (string)UiStrings.CodeDocumentHeaderInformation__Column〳Hyphen〵relative_frequency.UiString();

                return (string)UiStrings.CodeDocumentHeaderInformation__Table〳Hyphen〵relative_frequency.UiString();
            }
            
            // With more than one value per cell, each set flag adds its adjective in a fixed
            // order. Example: Count and ColumnRelativeFrequency give the two-item format, roughly
            // "absolute and column-relative frequencies".
            List<string> discriminators = new();
            if (CellContentType.HasFlag(CompositeCellDataType.Count)) discriminators.Add((string)UiStrings.Global__Absolute.UiString());
            if (CellContentType.HasFlag(CompositeCellDataType.RowRelativeFrequency)) discriminators.Add((string)UiStrings.Global__Row〳Hyphen〵relative.UiString());
            if (CellContentType.HasFlag(CompositeCellDataType.ColumnRelativeFrequency)) discriminators.Add((string)UiStrings.Global__Column〳Hyphen〵relative.UiString());
            if (CellContentType.HasFlag(CompositeCellDataType.TableRelativeFrequency)) discriminators.Add((string)UiStrings.Global__Table〳Hyphen〵relative.UiString());

            // Only four flags are tested, so the count runs from 0 to 4. With no flags set, the
            // method returns this empty string.
            string output = string.Empty;
            if (discriminators.Any())
            {
                switch (discriminators.Count)
                {
                    case 1:
                        output = discriminators.First();
                        break;
                    case 2:
                        output = string.Format(UiStrings.CodeDocumentHeaderInformation__〳0〵_and_〳1〵_frequencies, discriminators[0], discriminators[1]);
                        break;
                    case 3:
                        output = string.Format(UiStrings.CodeDocumentHeaderInformation__〳0〵〳Comma〵_〳1〵_and_〳2〵_frequencies, discriminators[0], discriminators[1], discriminators[2]);
                        break;
                    case 4:
                        output = string.Format(UiStrings.CodeDocumentHeaderInformation__〳0〵〳Comma〵_〳1〵〳Comma〵_〳2〵_and_〳3〵_frequencies, discriminators[0], discriminators[1], discriminators[2], discriminators[3]);
                        break;
                }
            }
            
            return output;
        }

        /// <summary>
        /// Code sources are counted in quotations; every other ExportSource value is counted in
        /// words.
        /// </summary>
        public string GetFrequencyCountTerm()
        {
            return this.ExportSource switch
            {
                ExportSource.Code => (string)UiStrings.Global__Quotations.UiString(),
                _ => (string)UiStrings.Global__Words.UiString(),
            };
        }

        /// <summary>
        /// Returns five captions in a fixed order: analysis name, values, count, normalize, global
        /// filter.
        /// </summary>
        public override List<string> TextExportLabels()
        {
            return new() {
                (string)UiStrings.ApplicationPreferences__Code〳Hyphen〵Document_Analysis.UiString(),
                (string)UiStrings.Global__Values.UiString(),
                (string)UiStrings.Global__Count.UiString(),
                (string)UiStrings.Global__Normalize.UiString(),
                (string)UiStrings.Global__Global_Filter.UiString()
            };
        }

        #endregion
    }
}
