using System.Globalization;

namespace RENVETIX.ElsaTia.ProjectTransfer
{
    /// <summary>
    /// Formatting helpers that the transfer code calls on format strings.
    /// </summary>
    internal static class StringFormatExtensions
    {
        /// <summary>
        /// Formats with the invariant culture, for text that is written into a bundle.
        /// </summary>
        public static string InvariantFormat(this string format, params object[] args)
            => string.Format(CultureInfo.InvariantCulture, format, args);

        /// <summary>
        /// Formats with the current culture (<see cref="string.Format(string, object[])"/>).
        /// </summary>
        public static string Fmt(this string format, params object[] args) => string.Format(format, args);

        /// <summary>
        /// Formats with the current culture (<see cref="string.Format(string, object[])"/>).
        /// </summary>
        public static string FormatString(this string format, params object[] args) => string.Format(format, args);
    }
}
