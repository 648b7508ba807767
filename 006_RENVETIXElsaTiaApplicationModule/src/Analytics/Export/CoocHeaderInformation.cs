/*
 * Describes the header of a code co-occurrence export. It supplies the analysis captions for text
 * exports and a localized term for the exported value kind.
 */
using System.Collections.Generic;
using System.Data;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Analytics.Export
{
    public class CoocHeaderInformation : HeaderInformation
    {
        #region CTOR

        public CoocHeaderInformation(DataTable table,ProjectSession session) : base(table,session)
        {
        }

        #endregion

        #region PROPERTIES

        public string Cluster { get; set; }

        #endregion

        #region METHODS

        public override List<string> TextExportLabels()
        {
            return new() { (string)UiStrings.ApplicationPreferences__Code_Co〳Hyphen〵occurrence_Analysis.UiString(), (string)UiStrings.Global__Values.UiString(), (string)UiStrings.Global__Global_Filter.UiString() };
        }

        /// <summary>
        /// Both gives the combined count-and-coefficient term and Count gives the count term. Any
        /// other ExportValue falls through to the coefficient term.
        /// </summary>
        public override string GetExportValueTerm()
        {
            return ExportValue == ExportValue.Both ? (string)UiStrings.CoocHeaderInformation__Count_and_Coefficient.UiString() : 
                ExportValue == ExportValue.Count ? (string)UiStrings.Global__Count.UiString() : (string)UiStrings.CoocHeaderInformation__Coefficient.UiString();
        }

        #endregion
    }
}
