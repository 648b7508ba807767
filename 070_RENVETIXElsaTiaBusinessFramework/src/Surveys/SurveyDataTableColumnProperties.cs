namespace RENVETIX.ElsaTia.BusinessFramework.Text.Surveys
{
    /// <summary>
    /// Constants for dynamically added <see cref="System.Data.DataColumn"/> properties in a survey <see cref="System.Data.DataTable"/>.
    /// </summary>
    public static class SurveyDataTableColumnProperties
    {
        /// <summary>
        /// Key for a <see cref="SurveyColumnType"/> enumeration, stored in the <see cref="System.Data.DataColumn.ExtendedProperties"/>
        /// </summary>
        public const string ColumnTypeKey = "SurveyColumnType"; // data column extended property key

        /// <summary>
        /// Key for a <see cref="System.Collections.Generic.IList{T}"/> value containing distinct <see cref="string"/> values for the column.  The list is sorted
        /// using the current OS/culture collation rules.
        /// </summary>
        public const string DistinctValuesKey = "SurveyDistinctValues"; // data column extended property key
    }
}
