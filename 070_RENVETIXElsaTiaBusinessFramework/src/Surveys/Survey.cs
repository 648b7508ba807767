/*
 * Holds a survey's cases after merging codes whose names match ignoring case, and builds lookups
 * from codes and document groups to the cases that use them. The constructor rewrites each case's
 * links in place so all links to a merged name share one new Code. That shared Code is also what
 * keys CodesToCases.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.BusinessFramework.Text.Interchange;

namespace RENVETIX.ElsaTia.BusinessFramework.Text.Surveys
{
    public class Survey
    {
        public List<SurveyCase> Cases { get; }

        public Survey(IList<SurveyCase> cases)
        {
            Cases = CasesWithDeduplicatedCodes(cases);
        }

        /// <summary>
        /// Groups the codes of all links by name, ignoring case. Any name with two or more distinct
        /// codes, by Code's equality, is replaced by a new Code whose comment joins theirs. For
        /// example, "Cost" with comment A and "cost" with comment B become one Code named "Cost",
        /// with both comments separated by a blank line. The passed cases are changed in place, and
        /// the returned list holds those same case objects.
        /// </summary>
        private static List<SurveyCase> CasesWithDeduplicatedCodes(IList<SurveyCase> cases)
        {
            var occurences = new Dictionary<string, ISet<Code>>(StringComparer.InvariantCultureIgnoreCase);

            foreach (var surveyCase in cases)
            {
                foreach (var code in surveyCase.Links.Select(link => link.Code))
                {
                    if (!occurences.TryGetValue(code.Name, out var set))
                    {
                        set = new HashSet<Code>();
                        occurences[code.Name] = set;
                    }
                    set.Add(code);
                }
            }

            var reducedCodes = new Dictionary<string, Code>(StringComparer.InvariantCultureIgnoreCase);
            foreach (var kvp in occurences)
            {
                var codes = kvp.Value;
                if (codes.Count < 2)
                {
                    continue;
                }

                // Use the comment data of both codes
                var unifiedComment = string.Join("\n\n", codes.Select(code => code.Comment));
                // The key is the spelling seen first, so that is the merged code's name.
                var name = kvp.Key;
                var unified = new Code(name, unifiedComment);
                reducedCodes[name] = unified;
            }

            foreach (var surveyCase in cases)
            {
                var copy = new List<Link>();

                foreach (var link in surveyCase.Links)
                {
                    var code = link.Code;
                    if (!reducedCodes.TryGetValue(code.Name, out var replacement))
                    {
                        copy.Add(link);
                        continue;
                    }

                    var quotation = link.Quotation;
                    var newLink = new Link(replacement, quotation);
                    copy.Add(newLink);
                }
                // Link order and quotations are kept; only the code of a merged name is swapped.
                surveyCase.Links.Clear();
                surveyCase.Links.AddRange(copy);
            }

            return cases.ToList();
        }

        /// <summary>
        /// Rebuilt on each access. A case is added once per link to a code, so it appears twice
        /// under a code it links twice.
        /// </summary>
        public IDictionary<Code, IList<SurveyCase>> CodesToCases
        {
            get
            {
                var result = new Dictionary<Code, IList<SurveyCase>>();
                foreach (var surveyCase in Cases)
                {
                    var codes = surveyCase.Links.Select(link => link.Code);
                    foreach (var code in codes)
                    {
                        var c = !result.ContainsKey(code) ? new List<SurveyCase>() : result[code];
                        c.Add(surveyCase);
                        result[code] = c;
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// Rebuilt on each access; each case is listed under every document group it belongs to.
        /// </summary>
        public IDictionary<DocumentGroup, IList<SurveyCase>> DocumentGroupsToCases
        {
            get
            {
                var result = new Dictionary<DocumentGroup, IList<SurveyCase>>();
                foreach (var surveyCase in Cases)
                {
                    foreach (var documentGroup in surveyCase.DocumentGroups)
                    {
                        IList<SurveyCase> set;
                        if (result.ContainsKey(documentGroup))
                        {
                            set = result[documentGroup];
                        }
                        else
                        {
                            set = new List<SurveyCase>();
                            result[documentGroup] = set;
                        }
                        set.Add(surveyCase);
                    }
                }
                return result;
            }
        }
    }
}
