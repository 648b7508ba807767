using System;
using System.Globalization;

namespace RENVETIX.ElsaTia.BootstrapperApp.Utilities
{
    /// <summary>
    /// Reads the attribute values of the engine's manifest (BootstrapperApplicationData.xml) and of
    /// the command line. A missing or unreadable value gives null (or Guid.Empty).
    /// </summary>
    public static class XmlUtils
    {
        /// <summary>
        /// "yes", "true" and "1" are true, "no", "false" and "0" false, ignoring case.
        /// </summary>
        public static bool? ToBool(string value)
        {
            if (value == null)
                return null;

            switch (value.Trim().ToLowerInvariant())
            {
                case "yes":
                case "true":
                case "1":
                    return true;
                case "no":
                case "false":
                case "0":
                    return false;
                default:
                    return null;
            }
        }

        public static int? ToInt32(string value)
        {
            if (int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out var result))
                return result;
            return null;
        }

        public static Guid ToGuid(string value)
        {
            return Guid.TryParse(value, out var result) ? result : Guid.Empty;
        }
    }
}
