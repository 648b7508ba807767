/*
 * Turns each regex match in a text into a lookup entry built from its named groups. GetMatchGroups
 * skips groups whose names are all digits (tested with RegexGroupName) and groups with blank
 * values. It concatenates the remaining group names into the key and joins their trimmed values
 * with ": ", and ToLookup gathers these entries across all matches. Null or empty content gets the
 * shared empty lookup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace RENVETIX.ElsaTia.Common
{
    public static partial class StringRegexExtensions
    {
        public static readonly ILookup<string, string> EmptyResponse =
            new Dictionary<string, string>().ToLookup(x => x.Key, x => x.Value);

        private static IEnumerable<Tuple<string, string>> GetMatchGroups(Regex regex, Match match, string valueSeparator = ": ")
        {
            var groupNames = regex.GetGroupNames().Where(x => !RegexGroupName().IsMatch(x)).ToList();
            var names = new StringBuilder();
            var values = new StringBuilder();
            foreach (var groupName in groupNames)
            {
                var group = match.Groups[groupName];
                // Example: groups host and port matching " a " and "80" give key "hostport" and
                // value "a: 80"; if host were blank, the key would be just "port".
                if (group.Success && group.Value.Trim().Length > 0)
                {
                    names.Append(groupName);
                    if (values.Length > 0)
                    {
                        values.Append(valueSeparator);
                    }

                    values.Append(group.Value.Trim());
                }
            }

            // A match with no non-blank named group adds nothing.
            if (values.Length > 0)
            {
                yield return new Tuple<string, string>(names.ToString(), values.ToString());
            }
        }

        private static ILookup<string, string> ToLookup(Regex regex, string content)
        {
            return regex.Matches(content)
                .Select(match => GetMatchGroups(regex, match))
                .SelectMany(x => x)
                .ToLookup(tuple => tuple.Item1, tuple => tuple.Item2);
        }

        public static ILookup<string, string> ToLookup(this string content, Regex regex)
        {
            if (!string.IsNullOrEmpty(content))
            {
                return ToLookup(regex, content);
            }

            return EmptyResponse;
        }

        [GeneratedRegex(@"^\d+$", RegexOptions.Compiled | RegexOptions.Singleline)]
        private static partial Regex RegexGroupName();
    }
}
