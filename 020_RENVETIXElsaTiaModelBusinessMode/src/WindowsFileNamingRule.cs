/*
 * Makes names usable as file names. The constructor passes false and a 200-character limit to the
 * base rule. Conforming runs the base conforming first, then replaces each control or reserved
 * file-name character with an underscore, then formats the result with EntityNameFormatter at the
 * maximum length. A text iterator source is rewound, read to its end, and conformed the same way.
 */
using RENVETIX.ElsaTia.Model.Text;
using System.Linq;
using System.Text;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.TextualContentIteration;
using static RENVETIX.ElsaTia.Common.CollectionExtensions;
using static RENVETIX.ElsaTia.Common.FileHelper;

namespace RENVETIX.ElsaTia.Model.BusinessModel
{
    public class WindowsFileNamingRule : NamingRule
    {
        private const int DefaultMaxFilenameLength = 200;

        private readonly char ReplaceCharacter = '_';

        public WindowsFileNamingRule()
            : base(false, DefaultMaxFilenameLength)
        {
        }

        protected override string ConformName(string name)
        {
            var conformedName = base.ConformName(name);
            // A null or empty result from the base step is returned as it is, without replacement
            // or formatting.
            if (string.IsNullOrEmpty(conformedName)) return conformedName;

            // Replacement keeps the length: each reserved character becomes one underscore, so a
            // tab in "a\tb" gives "a_b".
            var stripedName = StripCharacters(conformedName, ReplaceCharacter);
            var result = new EntityNameFormatter(MaxLength).Conform(stripedName);
            return result.FormattedString;
        }

        protected override string ConformName(ITextualContentIterator source)
        {
            Contract.RequiresNotNull(source, nameof(source));
            // Reset makes sure the whole content is read, even if the iterator was advanced
            // earlier.
            source.Reset();

            return ConformName(source.UpToEnd());
        }

        /// <summary>
        /// Control characters are always replaced, whether or not they appear in
        /// FileNameReservedCharacters.
        /// </summary>
        private static bool IsReserved(char c) => char.IsControl(c) || FileNameReservedCharacters.Contains(c);

        private static string StripCharacters(string source, char replaceCharacter)
        {
            var conformedNameBuilder = new StringBuilder();

            for (var i = 0; i < source.Length; i++)
            {
                var c = source[i];
                if (IsReserved(c))
                    conformedNameBuilder.Append(replaceCharacter);
                else
                    conformedNameBuilder.Append(c);
            }

            return conformedNameBuilder.ToString();
        }
    }
}
