/*
 * Matches text segments with a .NET regular expression built from a pattern written in another
 * syntax. At construction, \< and \> become \b, and POSIX class names such as [:digit:] are
 * replaced through ReplaceClass with explicit character ranges. Each Match normalizes the
 * converted pattern the way the segment does and runs Regex.Matches, case-insensitive when
 * SearchCaseSensitive is false. Every match becomes an index and length range, and any exception
 * is swallowed, returning the ranges collected so far.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using RENVETIX.ElsaTia.Common;
using Range = RENVETIX.ElsaTia.Common.Range;
using PosixClasses = RENVETIX.ElsaTia.Common.TextAnalysis.SearchServices.RegularExpressionSearchCriterion;

namespace RENVETIX.ElsaTia.Model.Services.Text.SearchCriteria
{
    public class RegularExpressionSearchCriterion : SearchCriterion
    {
        public string Find { get; set; }

        public RegularExpressionSearchCriterion (string searchTerm, bool caseSensitive)
        {
            SearchCaseSensitive = caseSensitive;
            Find = ConvertPattern(searchTerm);
        }
        
        public override IEnumerable<Range> Match(TextSegment segment)
        {
            // The pattern goes through the segment's own normalization so its form agrees with the
            // segment text it is matched against.
            string term = segment.NormalizeString(Find);
            MatchCollection matches;
			List<Range> result = new List<Range> ();
			
			try
			{
				if (SearchCaseSensitive)
				{
					matches = Regex.Matches (segment.Text, term);
				}
				else
				{
					matches = Regex.Matches (segment.Text, term, RegexOptions.IgnoreCase);
				}

				// Reading Count makes the match collection evaluate, so a failure during matching
				// surfaces inside the try block.
				if (matches.Count > 0)
				{
					foreach (Match m in matches)
					{
						if (m.Success)
						{
							// A match at index 5 with length 3 becomes the range starting at 5
							// with length 3.
							result.Add (RangeExtensions.RangeWithLength (m.Index, m.Length));
						}
					}
				}
			}
			catch (Exception)
			{
			}
			return result;
		}

		/// <summary>
		/// convert the new pattern back to the regex format
		/// </summary>
		private string ConvertPattern(string patternText) {

			// Both the start and the end word markers map to \b, so "\<cat\>" becomes "\bcat\b".
			string convertedPattern = patternText.Replace("\\<", "\\b");
			convertedPattern = convertedPattern.Replace("\\>", "\\b");

			// Each IndexOf test skips the ReplaceClass call when that class name does not appear
			// in the pattern.
			if (convertedPattern.IndexOf("[:alnum:]") != -1) {
				convertedPattern = PosixClasses.ReplaceClass(convertedPattern, "[:alnum:]", "A-Za-z0-9");
			}
			if (convertedPattern.IndexOf("[:alpha:]") != -1) {
				convertedPattern = PosixClasses.ReplaceClass(convertedPattern, "[:alpha:]", "A-Za-z");
			}
			if (convertedPattern.IndexOf("[:cntrl:]") != -1) {
				convertedPattern = PosixClasses.ReplaceClass(convertedPattern, "[:cntrl:]", "\x00-\x1F\x7F");
			}
			if (convertedPattern.IndexOf("[:digit:]") != -1) {
				convertedPattern = PosixClasses.ReplaceClass(convertedPattern, "[:digit:]", "0-9");
			}
			if (convertedPattern.IndexOf("[:graph:]") != -1) {
				convertedPattern = PosixClasses.ReplaceClass(convertedPattern, "[:graph:]", "!-~");
			}
			if (convertedPattern.IndexOf("[:lower:]") != -1) {
				convertedPattern = PosixClasses.ReplaceClass(convertedPattern, "[:lower:]", "a-z");
			}
			if (convertedPattern.IndexOf("[:punct:]") != -1) {
				// ], [, ^ and - are escaped so they stay literal inside a bracket class.
				convertedPattern = PosixClasses.ReplaceClass(convertedPattern, "[:punct:]", "\\]\\[!\"#$%&'()*+,./:;<=>?@\\^_`{|}~\\-");
			}
			if (convertedPattern.IndexOf("[:lower:]") != -1) {
				convertedPattern = PosixClasses.ReplaceClass(convertedPattern, "[:lower:]", "a-z");
			}
			if (convertedPattern.IndexOf("[:space:]") != -1) {
				convertedPattern = PosixClasses.ReplaceClass(convertedPattern, "[:space:]", " \\t\\r\\n\\v\\f");
			}
			if (convertedPattern.IndexOf("[:upper:]") != -1) {
				convertedPattern = PosixClasses.ReplaceClass(convertedPattern, "[:upper:]", "A-Z");
			}

			return convertedPattern;
		}

    }
}
