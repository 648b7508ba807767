/*
 * Builds a localized confirmation sentence that says how many documents or codes an analysis
 * covers and roughly how long it will take. Convert takes exactly three bound values: an int
 * count, a uint number of seconds and an OpenAIToolMode. If any value is missing or has another
 * type, it returns null. GetConfrimationText picks one of four sentences from whether the mode
 * analyses documents and whether the count is above one. It then fills in the time text that
 * GetReadableFromSeconds builds from hours and minutes.
 */
using Microsoft.VisualBasic.Logging;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.UI.Services;
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Data;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.OpenAICoding.Internal
{
    public class ConfirmDocumentMinutesStringConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // The type checks are exact on the boxed values, so an int seconds value or a long
            // count fails them and the binding shows nothing instead of a sentence.
            if (values == null ||
                values.Length != 3 ||
                !(values[0] is int numberOfEntities) ||
                !(values[1] is uint approximateTimeInSeconds) ||
                !(values[2] is OpenAIToolMode aiToolMode))
            {
                return null;
            }

            var readableTimeResult = GetConfrimationText(aiToolMode, numberOfEntities, approximateTimeInSeconds);

            return readableTimeResult;
        }

        public static string GetConfrimationText(OpenAIToolMode aiToolMode, int numberOfEntities, uint numberOfSeconds)
        {
            var readableTime = GetReadableFromSeconds(numberOfSeconds);

            // Coding, IntentionalCoding, SentenceAnalysis and MemoAnalysis count documents; every
            // other mode counts codes and gets the code sentences.
            var isDocumentAnalysis = aiToolMode == OpenAIToolMode.Coding ||
                aiToolMode == OpenAIToolMode.IntentionalCoding ||
                aiToolMode == OpenAIToolMode.SentenceAnalysis ||
                aiToolMode == OpenAIToolMode.MemoAnalysis;

            // Counts of one, zero or below all fall through to the singular sentences; for
            // example, Coding with 0 entities and 90 seconds yields the one-document sentence with
            // the two-minute text.
            if (isDocumentAnalysis && numberOfEntities > 1)
            {
                return string.Format((string)UiStrings.ConfirmDocumentMinutesStringConverter__Analyzing_〳0〵_documents_will_take_approximately_〳1〵〳Period〵.UiString(), numberOfEntities, readableTime);
            }
            else if (numberOfEntities > 1)
            {
                return string.Format((string)UiStrings.ConfirmDocumentMinutesStringConverter__Analyzing_〳0〵_codes_will_take_approximately_〳1〵〳Period〵.UiString(), numberOfEntities, readableTime);
            }
            else if (isDocumentAnalysis)
            {
                return string.Format((string)UiStrings.ConfirmDocumentMinutesStringConverter__Analyzing_1_document_will_take_approximately_〳0〵〳Period〵.UiString(), readableTime);
            }

            return string.Format((string)UiStrings.ConfirmDocumentMinutesStringConverter__Analyzing_1_code_will_take_approximately_〳0〵〳Period〵.UiString(), readableTime);
        }

        /// <summary>
        /// Conversion is one-way; a binding that writes back gets NotSupportedException.
        /// </summary>
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        public static string GetReadableFromSeconds(uint seconds)
        {
            string result;

            try
            {
                // Under a minute the exact seconds are shown, with the singular form only for 1,
                // so 0 uses the plural form.
                if (seconds <= 59)
                {
                    result = seconds == 1 ?
                        string.Format((string)UiStrings.ConfirmDocumentMinutesStringConverter__〳0〵_second.UiString(), seconds) :
                        string.Format((string)UiStrings.ConfirmDocumentMinutesStringConverter__〳0〵_seconds.UiString(), seconds);
                    return result;
                }

                var timespan = TimeSpan.FromSeconds(seconds);

                var minutes = timespan.Minutes;
                var hours = timespan.Hours;

                // Leftover seconds round to the nearest minute, with exactly half rounding up: 89
                // seconds gives 1 minute and 90 seconds gives 2 minutes.
                if (timespan.Seconds > 29)
                {
                    minutes++;
                }

                // Carries minutes rounded up to a full hour into the hours, e.g. 3570 s gives 1 hour.
                if (minutes > 59)
                {
                    hours++;
                    minutes = 0;
                }

                // TimeSpan.Hours never exceeds 23, so whole days are added back as hours: 90000
                // seconds gives 25 hours and no minutes.
                if (timespan.Days > 0)
                {
                    hours += timespan.Days * 24;
                }

                var hoursString = string.Empty;
                var minutesString = string.Empty;

                if (hours > 0)
                {
                    hoursString = hours == 1 ?
                        string.Format((string)UiStrings.ConfirmDocumentMinutesStringConverter__〳0〵_hour.UiString(), hours) :
                        string.Format((string)UiStrings.ConfirmDocumentMinutesStringConverter__〳0〵_hours.UiString(), hours);
                }

                if (minutes > 0)
                {
                    minutesString = minutes == 1 ?
                        string.Format((string)UiStrings.ConfirmDocumentMinutesStringConverter__〳0〵_minute.UiString(), minutes) :
                        string.Format((string)UiStrings.ConfirmDocumentMinutesStringConverter__〳0〵_minutes.UiString(), minutes);
                }

                // The separator is joined even when one part is empty, and Trim removes it, so
                // 3600 seconds yields only the one-hour text.
                result = string.Join(" ".NlsNeutral(), hoursString, minutesString).Trim();
            }
            catch
            {
                // If anything in the formatting throws, the raw number of seconds is shown
                // instead.
                result = string.Format((string)UiStrings.ConfirmDocumentMinutesStringConverter__〳0〵_seconds.UiString(), seconds);
            }

            return result;
        }
    }
}
