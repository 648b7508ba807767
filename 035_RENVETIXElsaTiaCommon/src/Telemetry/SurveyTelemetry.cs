/*
 * Names the telemetry events, metrics and property values for survey import and open, and turns a
 * survey size into the metric dictionary.
 */
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.Common.Telemetry
{
    /// <summary>
    /// Telemetry helpers for the structured-survey lifecycle.
    /// <see cref="OutcomeProperty"/> carries the outcome, <see cref="StageProperty"/> the
    /// flow stage.
    /// </summary>
    public static class SurveyTelemetry
    {
        public const string ImportEventKey = "Feature.Survey.Import";
        public const string OpenEventKey = "Feature.Survey.Open";

        /// <summary>
        /// These are the keys of the dictionary built by SizeMetrics.
        /// </summary>
        public const string RowCountMetric = "RowCount";
        public const string ColumnCountMetric = "ColumnCount";
        public const string CodableColumnCountMetric = "CodableColumnCount";

        public const string OutcomeProperty = "Outcome";
        public const string OutcomeCompleted = "completed";
        public const string OutcomeCancelled = "cancelled";
        public const string OutcomeFailed = "failed";

        public const string StageProperty = "Stage";
        public const string StageDialog = "dialog";
        public const string StageWork = "work";

        /// <summary>
        /// Each call builds a new dictionary with the three counts as doubles; e.g. 120 rows, 8
        /// columns and 3 codable columns give RowCount 120, ColumnCount 8 and CodableColumnCount 3.
        /// </summary>
        public static IDictionary<string, double> SizeMetrics(SurveySize size)
        {
            return new Dictionary<string, double>
            {
                [RowCountMetric] = size.RowCount,
                [ColumnCountMetric] = size.ColumnCount,
                [CodableColumnCountMetric] = size.CodableColumnCount
            };
        }
    }
}
