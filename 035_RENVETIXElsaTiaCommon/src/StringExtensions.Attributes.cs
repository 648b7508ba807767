using System;

namespace RENVETIX.ElsaTia.Common
{
    public static partial class StringExtensions
    {
        /// <summary>
        /// Reads a boolean attribute value as written in XML: "true"/"1" give true, "false"/"0"
        /// give false (case and surrounding white space ignored); null, empty or any other text
        /// gives null.
        /// </summary>
        public static bool? GetBoolAttributeValue(this string value)
        {
            if (string.IsNullOrWhiteSpace(value))
                return null;

            string trimmed = value.Trim();
            if (trimmed == "1")
                return true;
            if (trimmed == "0")
                return false;

            return bool.TryParse(trimmed, out bool result) ? result : null;
        }
    }
}
