/*
 * Validates a codes entry string for a binding. After trimming, it rejects non-strings, empty
 * input, whitespace just before a semicolon and two semicolons in a row, and it requires at least
 * one letter or digit.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Common.Controls.FocusGroupdataAutoCoding
{
    using System.Globalization;
    using System.Text.RegularExpressions;
    using System.Windows.Controls;
    using global::RENVETIX.ElsaTia.Common;

    public class CodesInputValidationRule : ValidationRule
    {
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            var vs = value as string;
            if (vs == null)
            {
                return new ValidationResult(false, StringExtensions.NlsNeutral("It is not a string."));
            }

            vs = vs.Trim();

            if (string.IsNullOrEmpty(vs))
            {
                return new ValidationResult(false, StringExtensions.NlsNeutral("It's null or empty."));
            }

            // For example "a ;b" fails the first pattern and "a;;b" the second, while "a; b"
            // passes because whitespace after a semicolon is not checked.
            string wsCheckPattern = StringExtensions.NlsNeutral(@"\s;");
            string wsError = StringExtensions.NlsNeutral(";;");
            string codeCheckPattern = StringExtensions.NlsNeutral(@"[\p{L}0-9]+");
            var regexWs = new Regex(wsCheckPattern);
            if (regexWs.Match(vs).Success)
            {
                return new ValidationResult(false, StringExtensions.NlsNeutral("An invalid code has been found."));
            }

            var regexEmpty = new Regex(wsError);
            if (regexEmpty.Match(vs).Success)
            {
                return new ValidationResult(false, StringExtensions.NlsNeutral("An invalid code has been found."));
            }

            // Unanchored match: "-a-" passes because one letter anywhere is enough, but "--"
            // fails.
            var regex = new Regex(codeCheckPattern);
            if (!regex.Match(vs).Success)
            {
                return new ValidationResult(false, StringExtensions.NlsNeutral("No valid code has been found."));
            }

            return new ValidationResult(true, StringExtensions.NlsNeutral("Everything is okay."));
        }
    }
}
