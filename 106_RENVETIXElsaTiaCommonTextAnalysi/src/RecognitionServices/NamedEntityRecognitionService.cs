/*
 * Runs named-entity recognition over groups of text containers keyed by culture and collects the
 * matches per document into a TextAnalysisResult. For each container, Execute asks the global
 * registry for a recognition service, reports progress, checks for cancellation through the
 * optional work client, and wraps the service's matches with the container. All matches of one run
 * pass through EnsureCase, which uses one dictionary across every container. A name seen both
 * capitalised and not therefore ends up capitalised everywhere. CreateLowerCodeName and
 * CreateUpperCodeName supply the case variants used as keys.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using RENVETIX.ElsaTia.Common.Services;

namespace RENVETIX.ElsaTia.Common.TextAnalysis.RecognitionServices
{
    public abstract class NamedEntityRecognitionService : ServiceBase<NamedEntityRecognitionService.Parameters, RecognitionServicesResult>
    {
        public struct Parameters
        {
            public ITextContainer TextContainer { get; set; }
            public CultureInfo CultureInfo { get; set; }
            public List<Label> RequestedLabels { get; set; }
        }

        protected override void CheckParameters(Parameters parameters)
        {
            // RequestedLabels must be set; TextContainer and CultureInfo are not checked here.
            Contract.RequiresNotNull(parameters.RequestedLabels, nameof(parameters.RequestedLabels));
        }

        public static TextAnalysisResult Execute(NamedEntityRecognitionParameter parameter)
        {
            var canceled = false;
            var current = 0.0;
            // Progress starts at 0 out of MaxProgressValue and rises by 1 for each container that
            // has a service.
            if (parameter.WorkClient != null) parameter.WorkClient.SetProgress(0.0, parameter.MaxProgressValue, 0.0);

            // Keyed by a match's content, each list holds every match of this run with that
            // spelling. It lives for the whole call, so casing is aligned across all documents and
            // cultures.
            var proposedCodeNames = new Dictionary<string, List<NamedEntityRecognitionTextMatch>>();
            var result = new TextAnalysisResult();
            foreach (var kvp in parameter.GroupedDocumentTextSegments)
            {
                foreach (var container in kvp.Value)
                {
                    var text = container.Content;
                    // The service gets the group's culture key, not the container's own
                    // CultureInfo; the latter is only copied onto the output container.
                    var culture = kvp.Key;

                    var serviceParams = new Parameters
                    {
                        CultureInfo = culture,
                        RequestedLabels = parameter.Labels,
                        TextContainer = container
                    };
                    var service = ServiceRegistry.Global
                        .GetService<NamedEntityRecognitionService, Parameters>(serviceParams);
                    RecognitionServicesResult serviceResult = null;
                    // Containers without a service are skipped and don't advance progress.
                    if (service != null)
                    {
                        if (parameter.WorkClient != null)
                        {
                            parameter.WorkClient.SetProgress(current += 1.0);
                            // Cancellation is checked before each service call. It discards
                            // everything collected so far, marks the result unsuccessful and stops
                            // both loops.
                            if (parameter.WorkClient.IsCanceled)
                            {
                                canceled = true;
                                ResetResult(result);
                                break;
                            }
                        }

                        // A result of any other type becomes null through the as cast, and the
                        // container is skipped.
                        serviceResult = service.Execute(serviceParams) as RecognitionServicesResult;
                    }

                    if (serviceResult == null || !serviceResult.Values.Any()) continue;

                    var matchesForContainer = new List<ITextMatch>();
                    foreach (var code in serviceResult.Values)
                    foreach (var match in code)
                    {
                        // EnsureCase may rewrite the Content of this match or of earlier ones,
                        // including matches already stored with other containers.
                        EnsureCase(proposedCodeNames, match);
                        var localMatch = (ITextMatch)match;
                        matchesForContainer.Add(localMatch);
                    }

                    if (matchesForContainer.Count > 0)
                    {
                        ITextContainerWithMatches localContainer =
                            new TextContainerWithMatches(container, matchesForContainer);
                        localContainer.CultureInfo = container.CultureInfo;
                        var guid = container.DocumentGuid;
                        // Matches are stored under the input container's document Guid.
                        result.AddTextContainer(guid, localContainer);
                    }
                }

                if (canceled) break;
            }

            return result;
        }

        /// <summary>
        /// Clears the collected documents and sets Success to false.
        /// </summary>
        private static void ResetResult(TextAnalysisResult result)
        {
            result.Success = false;
            result.DocumentsAndMatches.Clear();
        }

        /// <summary>
        /// Groups matches by spelling and aligns their capitalisation. An exact spelling is simply
        /// appended. A capitalised spelling adopts any earlier lowered variant, rewriting those
        /// matches and moving them under its key. Any other spelling takes the capitalised form if
        /// that is already known. Example: "apple pie" is stored first, then "Apple Pie" finds
        /// "apple pie", so both become "Apple Pie".
        /// </summary>
        private static void EnsureCase(Dictionary<string, List<NamedEntityRecognitionTextMatch>> proposedCodeNames,
            NamedEntityRecognitionTextMatch match)
        {
            // Empty content can't be grouped and is left untouched.
            if (string.IsNullOrEmpty(match.Content)) return;
            if (proposedCodeNames.ContainsKey(match.Content))
                proposedCodeNames[match.Content].Add(match);
            else if (char.IsUpper(match.Content.First()))
            {
                var newMatches = new List<NamedEntityRecognitionTextMatch>();
                var lower = CreateLowerCodeName(match.Content);
                if (proposedCodeNames.ContainsKey(lower))
                {
                    foreach (var statement in proposedCodeNames[lower])
                    {
                        statement.ContentToUpperCase(match.Content);
                        newMatches.Add(statement);
                    }

                    newMatches.Add(match);
                    proposedCodeNames.Remove(lower);
                    proposedCodeNames[match.Content] = newMatches;
                }
                else
                {
                    newMatches.Add(match);
                    proposedCodeNames[match.Content] = newMatches;
                }
            }
            else
            {
                var upper = CreateUpperCodeName(match.Content);
                if (proposedCodeNames.ContainsKey(upper))
                {
                    match.ContentToUpperCase(upper);
                    proposedCodeNames[upper].Add(match);
                }
                else
                {
                    proposedCodeNames[match.Content] = new List<NamedEntityRecognitionTextMatch> { match };
                }
            }
        }

        /// <summary>
        /// Lowercases the first character of each run of word characters and keeps the text between
        /// runs. "Big-Data" splits into "Big", "-" and "Data"; each part is lowered on its own, and
        /// the joined "big-data" is trimmed. A string with one part or none is handled directly.
        /// </summary>
        private static string CreateLowerCodeName(string codeName)
        {
            if (string.IsNullOrEmpty(codeName))
                return string.Empty;
            var numericWordsAndSymbols = new List<string>();
            var lastIndex = 0;
            var match = Regex.Matches(codeName, @"\w+".NlsNeutral(), RegexOptions.IgnoreCase);
            foreach (Match item in match)
            {
                // Text between the previous run and this one becomes its own part so that it
                // survives the rejoin.
                if (item.Index != lastIndex)
                    numericWordsAndSymbols.Add(codeName.Substring(lastIndex, item.Index - lastIndex));
                numericWordsAndSymbols.Add(codeName.Substring(item.Index, item.Length));
                lastIndex = item.Index + item.Length;
            }

            if (numericWordsAndSymbols.Count == 0) return codeName;
            var result = string.Empty;
            if (numericWordsAndSymbols.Count == 1)
            {
                result = codeName.First().ToString().ToLower();
                result += codeName.Substring(1);
            }
            else
            {
                var sw = new StringWriter();
                foreach (var codeNamePart in numericWordsAndSymbols)
                    sw.Write(CreateLowerCodeName(codeNamePart));
                result = sw.ToString().Trim();
            }

            return result;
        }

        /// <summary>
        /// Mirrors CreateLowerCodeName but uppercases the first character of each word run, so
        /// "big-data" becomes "Big-Data".
        /// </summary>
        private static string CreateUpperCodeName(string codeName)
        {
            if (string.IsNullOrEmpty(codeName)) return " ";
            var numericWordsAndSymbols = new List<string>();
            var lastIndex = 0;
            var match = Regex.Matches(codeName, @"\w+".NlsNeutral(), RegexOptions.IgnoreCase);
            foreach (Match item in match)
            {
                if (item.Index != lastIndex)
                    numericWordsAndSymbols.Add(codeName.Substring(lastIndex, item.Index - lastIndex));
                numericWordsAndSymbols.Add(codeName.Substring(item.Index, item.Length));
                lastIndex = item.Index + item.Length;
            }

            if (numericWordsAndSymbols.Count == 0) return codeName;
            var result = string.Empty;
            if (numericWordsAndSymbols.Count == 1)
            {
                result = codeName.First().ToString().ToUpper();
                result += codeName.Substring(1);
            }
            else
            {
                var sw = new StringWriter();
                foreach (var codeNamePart in numericWordsAndSymbols)
                    sw.Write(CreateUpperCodeName(codeNamePart));
                result = sw.ToString().Trim();
            }

            return result;
        }
    }
}
