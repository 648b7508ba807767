/*
 * Runs a regular-expression criterion over a container. The constructor translates the term once:
 * the word-boundary markers \< and \> become \b, and POSIX bracket classes such as [:digit:]
 * become explicit character ranges. Match then normalises the pattern to form C and runs it with
 * or without IgnoreCase. Hits are reported as ranges, placed in a new sub-container when the
 * searched container has no parent.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using RENVETIX.ElsaTia.Common.Text;

namespace RENVETIX.ElsaTia.Common.TextAnalysis.SearchServices
{
    public class RegularExpressionSearchCriterion : ISearchCriterion
    {
        private string SearchTerm;
        private bool IgnoreCase;

        public RegularExpressionSearchCriterion(string searchTerm, bool ignoreCase = false)
        {
            IgnoreCase = ignoreCase;
            // The pattern is translated once here, and Match reuses the converted pattern for
            // every container.
            SearchTerm = ConvertPattern(searchTerm);
        }

        public IReadOnlyList<ITextMatch> Match(ITextContainer textContainer)
        {
            var matches = new List<ITextMatch>();
            // Only the pattern is normalised; the content is searched exactly as given.
            var searchText = SearchTerm.Normalize(NormalizationForm.FormC);
            // Any exception, for example from an invalid pattern, is swallowed, and the matches
            // collected up to that point are returned. A pattern that cannot be parsed therefore
            // yields an empty result rather than an error.
            try
            {
                MatchCollection reMatches = null;
                if (IgnoreCase)
                {
                    reMatches = Regex.Matches(textContainer.Content, searchText, RegexOptions.IgnoreCase);
                }
                else
                {
                    reMatches = Regex.Matches(textContainer.Content, searchText);
                }

                if (reMatches.Count > 0)
                {
                    foreach (Match match in reMatches)
                    {
                        if (match.Success)
                        {
                            var range = match.Index.RangeWithLength(match.Length);
                            // A container without a parent gets a sub-container covering the hit,
                            // with a match from 0 over its full length; otherwise the match range
                            // refers to the container itself.
                            if (textContainer.ParentContainer == null)
                            {
                                var newTextContainer = new TextContainer(textContainer, range);
                                matches.Add(new TextMatch(newTextContainer, 0.RangeWithLength(match.Length)));
                            }
                            else
                            {
                                matches.Add(new TextMatch(textContainer, range));
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }

            return matches;
        }

        private string ConvertPattern(string patternText)
        {
            // Both \< and \> become \b, so word start and word end are not told apart.
            string form = patternText.Replace("\\<".NlsNeutral(), "\\b".NlsNeutral());
            form = form.Replace("\\>".NlsNeutral(), "\\b".NlsNeutral());

            // Each class is replaced only if it occurs. The replacement ranges are ASCII only; for
            // example, [:alpha:] covers A-Z and a-z and nothing beyond.
            if (form.IndexOf("[:alnum:]".NlsNeutral()) != -1)
            {
                form = ReplaceClass(form, "[:alnum:]".NlsNeutral(), "A-Za-z0-9".NlsNeutral());
            }

            if (form.IndexOf("[:alpha:]".NlsNeutral()) != -1)
            {
                form = ReplaceClass(form, "[:alpha:]".NlsNeutral(), "A-Za-z".NlsNeutral());
            }

            if (form.IndexOf("[:cntrl:]".NlsNeutral()) != -1)
            {
                form = ReplaceClass(form, "[:cntrl:]".NlsNeutral(), "\x0000-\x001F\x007F".NlsNeutral());
            }

            if (form.IndexOf("[:digit:]".NlsNeutral()) != -1)
            {
                form = ReplaceClass(form, "[:digit:]".NlsNeutral(), "0-9".NlsNeutral());
            }

            if (form.IndexOf("[:graph:]".NlsNeutral()) != -1)
            {
                form = ReplaceClass(form, "[:graph:]".NlsNeutral(), "!-~".NlsNeutral());
            }

            if (form.IndexOf("[:lower:]".NlsNeutral()) != -1)
            {
                form = ReplaceClass(form, "[:lower:]".NlsNeutral(), "a-z".NlsNeutral());
            }

            if (form.IndexOf("[:punct:]".NlsNeutral()) != -1)
            {
                // The brackets, caret and hyphen are escaped so that the list can sit inside a
                // bracket expression without closing it or forming a range.
                form = ReplaceClass(form, "[:punct:]".NlsNeutral(), "\\]\\[!\"#$%&'()*+,./:;<=>?@\\^_`{|}~\\-".NlsNeutral());
            }

            if (form.IndexOf("[:lower:]".NlsNeutral()) != -1)
            {
                form = ReplaceClass(form, "[:lower:]".NlsNeutral(), "a-z".NlsNeutral());
            }

            if (form.IndexOf("[:space:]".NlsNeutral()) != -1)
            {
                // The escapes are kept as backslash sequences, which the regex engine interprets
                // inside the bracket.
                form = ReplaceClass(form, "[:space:]".NlsNeutral(), " \\t\\r\\n\\v\\f".NlsNeutral());
            }

            if (form.IndexOf("[:upper:]".NlsNeutral()) != -1)
            {
                form = ReplaceClass(form, "[:upper:]".NlsNeutral(), "A-Z".NlsNeutral());
            }

            return form;
        }

        /// <summary>
        /// A class inside a larger bracket adds its ranges to that bracket; a class on its own
        /// becomes a bracket of its own.
        /// </summary>
        internal static string ReplaceClass(string patternText, string posixClass, string classBody)
        {
            var builder = new StringBuilder();
            var insideBracket = false;
            var index = 0;
            while (index < patternText.Length)
            {
                // Compares ordinally at the current position. A matching class is emitted bare
                // inside an open bracket and wrapped in its own brackets otherwise. Example:
                // [[:digit:]x] becomes [0-9x], while [:digit:]+ becomes [0-9]+.
                if (string.CompareOrdinal(patternText, index, posixClass, 0, posixClass.Length) == 0)
                {
                    builder.Append(insideBracket ? classBody : '[' + classBody + ']');
                    index += posixClass.Length;
                    continue;
                }

                var current = patternText[index];
                // An escaped character is copied together with its backslash and skipped, so \[ or
                // \] does not change the bracket state.
                if (current == '\\' && index + 1 < patternText.Length)
                {
                    builder.Append(current).Append(patternText[index + 1]);
                    index += 2;
                    continue;
                }

                // Another class inside the bracket, not yet replaced, keeps the bracket open.
                var classEnd = insideBracket && string.CompareOrdinal(patternText, index, "[:".NlsNeutral(), 0, 2) == 0 ? patternText.IndexOf(":]".NlsNeutral(), index + 2, StringComparison.Ordinal) : -1;
                if (classEnd != -1)
                {
                    builder.Append(patternText, index, classEnd + 2 - index);
                    index = classEnd + 2;
                    continue;
                }

                // Bracket state is a single flag: an unescaped [ sets it and the next unescaped ]
                // clears it.
                if (current == '[')
                {
                    insideBracket = true;
                }
                else if (current == ']')
                {
                    insideBracket = false;
                }

                builder.Append(current);
                index++;
            }

            return builder.ToString();
        }
    }
}
