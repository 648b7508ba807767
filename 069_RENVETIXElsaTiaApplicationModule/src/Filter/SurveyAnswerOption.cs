using System;
using System.Globalization;
using RENVETIX.ElsaTia.BusinessFramework.Text.Interchange;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.UI.Filters.PredicateFilter;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Survey.Filter
{
    /// <summary>
    /// One selectable value of an answers filter field: what it is compared as
    /// (the condition's operand) and how a person reads it.
    /// </summary>
    internal sealed class SurveyAnswerOption : IPredicateOption
    {
        /// <summary>The invariant format the value tokens carry dates as.</summary>
        public static string DateValueFormat = "yyyy-MM-dd";

        /// <summary>A textual value, read as itself.</summary>
        internal SurveyAnswerOption(string value)
        {
            Value = value;
            Caption = value;
        }

        private SurveyAnswerOption(string value, string caption)
        {
            Value = value;
            Caption = caption;
        }

        /// <summary>What this value is compared as when chosen.</summary>
        public object Value { get; }

        /// <summary>How a person reads the value.</summary>
        public string Caption { get; }

        /// <summary>
        /// An option for a date: compared in its invariant form, read as the
        /// display culture's short date.
        /// </summary>
        internal static SurveyAnswerOption ForDate(DateTime date)
        {
            // The value uses the invariant culture so it parses back the same under any culture,
            // while the caption follows the display culture.
            return new SurveyAnswerOption(date.ToString(DateValueFormat, CultureInfo.InvariantCulture), CaptionForDate(date));
        }

        internal static string CaptionForDate(DateTime date)
        {
            // The display culture is used when set, and the thread's culture otherwise.
            return date.ToString("d", RegistryHelper.DisplayCulture ?? CultureInfo.CurrentCulture);
        }
    }
}
