using System.Linq;

namespace RENVETIX.ElsaTia.Common
{
    /// <summary>
    /// Work sheet names for Excel workbooks.
    /// </summary>
    public static class WorkSheetNameExtensions
    {
        /// <summary>
        /// The longest name that Excel accepts for a work sheet.
        /// </summary>
        public const int MaxWorkSheetNameLength = 31;

        private static readonly char[] InvalidWorkSheetNameChars = { '[', ']', ':', '*', '?', '/', '\\' };

        /// <summary>
        /// Makes a name that Excel accepts for a work sheet: the characters [ ] : * ? / \ become '_',
        /// and the name is cut to 31 characters.
        /// </summary>
        public static string ValidWorkSheetName(this string name)
        {
            var Valid = new string((name ?? string.Empty).Select(c => InvalidWorkSheetNameChars.Contains(c) ? '_' : c).ToArray());
            return Valid.Length > MaxWorkSheetNameLength ? Valid.Substring(0, MaxWorkSheetNameLength) : Valid;
        }
    }
}
