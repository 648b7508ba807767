using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;

namespace RENVETIX.ElsaTia.Common
{
    public static partial class StringExtensions
    {
        /// <summary>
        /// A file extension given with or without its dot, returned with it: "txt" and ".txt" give
        /// ".txt". Null or an empty string is returned unchanged.
        /// </summary>
        public static string FileExtensionWithDot(this string s)
        {
            if (string.IsNullOrEmpty(s) || s[0] == '.')
                return s;

            return "." + s;
        }

        /// <summary>
        /// Returns null or an empty string unchanged when there is no extension. For example
        /// "a.txt" gives "txt".
        /// </summary>
        public static string FileExtensionWithoutDot(this string s)
        {
            string ext = Path.GetExtension(s);
            if (string.IsNullOrEmpty(ext))
                return ext;

            if (!ext[0].Equals('.'))
                return ext;

            return ext.Substring(1);
        }

        /// <summary>
        /// Checks to see if a file path has the extensions passed in.
        /// </summary>
        /// <param name="s"></param>
        /// <param name="extensions"></param>
        /// <returns></returns>
        public static bool FilePathHasExtension(this string s, IReadOnlyCollection<string> extensions)
        {
            // The extensions must include the dot, since Path.GetExtension returns ".txt". The
            // comparison ignores case.
            if (string.IsNullOrEmpty(s)) return false;
            string fileExt = Path.GetExtension(s);
            if (string.IsNullOrEmpty(fileExt)) return false;
            return extensions.Any(ext => ext.Equals(fileExt, StringComparison.InvariantCultureIgnoreCase));
        }

        public static string TruncateAtWord(this string value, int maxLength)
        {
            return TruncateAtWord(value, maxLength, string.Empty);
        }

        /// <summary>
        /// The break search uses the trimmed string, but the cut is made on the original. Without a
        /// break, the text is hard-cut at maxLength minus the ellipsis length.
        /// </summary>
        public static string TruncateAtWord(this string value, int maxLength, string ellipse)
        {
            if (value == null || value.Trim().Length <= maxLength || ellipse == null)
                return value;

            char[] chars = { ' ', ',', '.', '!', '?', ';', '¿', '¡' };
            int lastSpace = value.Trim().LastIndexOfAny(chars, maxLength);

            if (lastSpace < 0)
                return value.Substring(0, maxLength - ellipse.Length) + ellipse;

            // Moves back to earlier break characters until the text plus the ellipsis fits within
            // maxLength.
            while (lastSpace + ellipse.Length > maxLength)
                lastSpace = value.Substring(0, lastSpace).Trim().LastIndexOfAny(chars);

            if (lastSpace > 0)
                return value.Substring(0, lastSpace) + ellipse;

            return value.Substring(0, maxLength - ellipse.Length) + ellipse;
        }

        /// <summary>
        /// It's like "nameof()" for strings: use to make absolutely sure the keys in .resx file match the NLS keys (used only for XAML files).
        /// </summary>
        /// <param name="self"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static string NlsPropertyPath(this string self)
        {
            return self;
        }

        /// <summary>
        /// Clean source by removing invalid XML Chars.
        /// Offending characters are replaced with empty string.
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static string RemoveInvalidXmlChars(this string text)
        {
            // Works per UTF-16 char, so both halves of a surrogate pair are removed.
            return new String(text.Where(ch => XmlConvert.IsXmlChar(ch)).ToArray());
        }

        // Determines if a string is composed exclusively of valid xml characters.
        public static bool IsValidXmlString(this string text)
        {
            try
            {
                XmlConvert.VerifyXmlChars(text);
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
