using System.Text;

namespace RENVETIX.ElsaTia.Model.Text
{
    /// <summary>
    /// Brings text into the form of an entity name (a code, a memo, a quotation's plain text, a
    /// word of a word list): control characters such as line breaks and tabs become spaces, and
    /// characters that show nothing or are no valid text (soft hyphens and zero-width characters
    /// that PDF text carries, unpaired surrogates, noncharacters) are left out. A formatter with a
    /// maximum length also cuts the result to that length.
    /// </summary>
    public class EntityNameFormatter
    {
        /// <summary>
        /// The result of <see cref="Conform"/>: the formatted text and whether it was cut.
        /// </summary>
        public sealed class Result
        {
            internal Result(string formattedString, bool isAbbreviated)
            {
                FormattedString = formattedString;
                IsAbbreviated = isAbbreviated;
            }

            public string FormattedString { get; }

            /// <summary>
            /// True when the text was longer than the maximum length and has been cut.
            /// </summary>
            public bool IsAbbreviated { get; }
        }

        /// <param name="maxLength">The maximum length of a result; a negative length means no limit.</param>
        public EntityNameFormatter(int maxLength)
        {
            MaxLength = maxLength;
        }

        public int MaxLength { get; }

        /// <summary>
        /// Replaces and strips the characters as <see cref="ReplaceAndStripCharacters"/> does and
        /// cuts the result to <see cref="MaxLength"/>; trailing white space left by the cut goes.
        /// Null stays null.
        /// </summary>
        public Result Conform(string text)
        {
            var formatted = ReplaceAndStripCharacters(text);
            if (formatted == null || MaxLength < 0 || formatted.Length <= MaxLength)
            {
                return new Result(formatted, false);
            }

            var length = MaxLength;
            // A cut between the two halves of a surrogate pair would leave half a character.
            if (length > 0 && char.IsHighSurrogate(formatted[length - 1]))
            {
                length--;
            }
            return new Result(formatted.Substring(0, length).TrimEnd(), true);
        }

        /// <summary>
        /// The text in entity name form, at most <paramref name="maxLength"/> characters long
        /// (a negative length means no limit).
        /// </summary>
        public static string ConformName(string text, int maxLength)
        {
            return new EntityNameFormatter(maxLength).Conform(text).FormattedString;
        }

        /// <summary>
        /// Control characters become spaces (a CR LF pair one space); soft hyphens, zero-width
        /// characters, byte order marks, unpaired surrogates and noncharacters are left out. Other
        /// characters are kept as they are, so a name without such characters comes back equal.
        /// Null and empty text come back unchanged.
        /// </summary>
        public static string ReplaceAndStripCharacters(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return text;
            }

            var builder = new StringBuilder(text.Length);
            for (var i = 0; i < text.Length; i++)
            {
                var c = text[i];

                if (char.IsHighSurrogate(c))
                {
                    if (i + 1 < text.Length && char.IsLowSurrogate(text[i + 1]))
                    {
                        var codePoint = char.ConvertToUtf32(c, text[i + 1]);
                        // Noncharacters end every plane (U+1FFFE, U+1FFFF...).
                        if ((codePoint & 0xFFFE) != 0xFFFE)
                        {
                            builder.Append(c).Append(text[i + 1]);
                        }
                        i++;
                    }
                    continue;
                }

                if (char.IsLowSurrogate(c) || IsStripped(c))
                {
                    continue;
                }

                if (char.IsControl(c))
                {
                    if (c == '\r' && i + 1 < text.Length && text[i + 1] == '\n')
                    {
                        i++;
                    }
                    builder.Append(' ');
                    continue;
                }

                builder.Append(c);
            }

            return builder.ToString();
        }

        private static bool IsStripped(char c)
        {
            switch (c)
            {
                case '\u00AD': // soft hyphen
                case '\u200B': // zero width space
                case '\u2060': // word joiner
                case '\uFEFF': // zero width no-break space, byte order mark
                case '\uFFFE':
                case '\uFFFF':
                    return true;
                default:
                    return c >= '\uFDD0' && c <= '\uFDEF';
            }
        }
    }
}
