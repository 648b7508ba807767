/*
 * Runs named-entity recognition over the segments of a set of documents and gathers the matches
 * per document. The static Execute walks each culture's text containers and asks the global
 * registry for a subclass fitting that container's parameters. It runs that service and adds the
 * container with its matches to a TextAnalysisResult. Every match passes through EnsureCase, which
 * keeps a dictionary across the whole call so that, once a capitalized spelling is seen,
 * lower-case spellings of the same name are rewritten to it. The constructor registers a
 * maintenance command that runs the same path on one text.
 */
using System.Globalization;
using System.Text.RegularExpressions;
using RENVETIX.ElsaTia.Common.Diagnostics.Maintenance;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Common.Text;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace RENVETIX.ElsaTia.Common.TextAnalysis.RecognitionServices;

public abstract class NamedEntityRecognitionService : ServiceBase<NamedEntityRecognitionService.Parameters, RecognitionServicesResult> {

    public struct Parameters {
        // === Members ===
        public ITextContainer TextContainer { get; set; }
        public CultureInfo CultureInfo { get; set; }
        public List<Label> RequestedLabels { get; set; }
    }

    /// <summary>
    /// Registration is skipped when there is no global maintenance service; otherwise the node
    /// group is fetched or created under a Text Analysis group.
    /// </summary>
    protected NamedEntityRecognitionService() {
        // Register for maintenance
        var maint = IMaintenanceService.Global;
        if(maint is null)
            return;

        var ng = maint.GetOrAddNodeGroup(maint.GetOrAddNodeGroup("🧑‍🏫Text Analysis", null!), "Named Entity Recognition Service", null!);
        // The command wraps the input as one document under a fresh Guid and asks for persons,
        // locations and organizations at paragraph extent. It prints each match as its content
        // followed by its label in brackets, one per line.
        ng.AddCommand("Recognize named entities", inputString => {
            if(inputString is null)
                return "No input";

            var guid = Guid.NewGuid();
            var named = Execute(new NamedEntityRecognitionParameter(ContentExtent.Paragraph, new Dictionary<Guid, string>() { { guid, inputString } },
                new List<Label> { Label.Person, Label.Location, Label.Organization }));

            // If the document has no entry or no containers, the fallback text is returned instead
            // of an empty string.
            return named.DocumentsAndMatches.TryGetValue(guid, out var textContainersWithMatches)
                && textContainersWithMatches.Count > 0
                       ? string.Join(Environment.NewLine, textContainersWithMatches.Select(myTextContainerWithMatches => myTextContainerWithMatches.MatchLocations)
                                                                                    .SelectMany(static textMatches => textMatches).Cast<NamedEntityRecognitionTextMatch>()
                                                                                    .Select(namedEntityRecognitionTextMatch =>
                                                                                                namedEntityRecognitionTextMatch.Content
                                                                                                + $"[{namedEntityRecognitionTextMatch.Label}]"))
                       : "No result from Backend";
        }, ValidValues.NonEmpty);
    }

    /// <summary>
    /// Only the label list is checked here; container and culture are not.
    /// </summary>
    protected override void CheckParameters(Parameters parameters) => Contract.RequiresNotNull(parameters.RequestedLabels, nameof(parameters.RequestedLabels));

    public static TextAnalysisResult Execute(NamedEntityRecognitionParameter parameter) {
        var cancel = false;
        var progressStep = 0.0;
        // Progress starts at zero against MaxProgressValue; later calls pass only the current
        // step.
        parameter.WorkClient?.SetProgress(0, parameter.MaxProgressValue, 0);
        // Shared by all containers of this call, so case unification spans documents and
        // languages.
        var proposedCodeNames = new Dictionary<string, List<NamedEntityRecognitionTextMatch>>();

        var result = new TextAnalysisResult();

        foreach(var (cultureInfo, documentTextSegments) in parameter.GroupedDocumentTextSegments) {
            foreach(var textContainer in documentTextSegments) {
                var nerParameters = new Parameters { TextContainer = textContainer, CultureInfo = cultureInfo, RequestedLabels = parameter.Labels };
                // Containers for which the registry offers no service are skipped without
                // advancing progress.
                var service = ServiceRegistry.Global.GetService<NamedEntityRecognitionService, Parameters>(nerParameters);
                if(service is null)
                    continue;

                // Invariant: service is not null

                if(parameter.WorkClient != null) {
                    // Progress is bumped before the cancel check, so a canceled run still counts
                    // the container it stopped at.
                    parameter.WorkClient.SetProgress(progressStep += 1);
                    if(parameter.WorkClient.IsCanceled) {
                        cancel = true;
                        // On cancel the partial result is emptied and marked unsuccessful, and the
                        // cancel flag then also ends the outer loop.
                        ResetResult(result);
                        break;
                    }
                }

                var namedEntityTextMatches = service.Execute(nerParameters);

                // Results with no entries are skipped; entries holding only empty lists pass here
                // but are caught by the count test below.
                if(!namedEntityTextMatches.Values.Any())
                    continue;

                var matchList = new List<ITextMatch>();
                foreach(var textMatchList in namedEntityTextMatches.Values)
                    foreach(var namedEntityTextMatch in textMatchList) {
                        // EnsureCase may rewrite the Content of this match or of earlier ones,
                        // including matches already stored for earlier containers.
                        EnsureCase(proposedCodeNames, namedEntityTextMatch);
                        matchList.Add(namedEntityTextMatch);
                    }

                if(matchList.Count <= 0)
                    continue;

                ITextContainerWithMatches textContainerWithMatches = new TextContainerWithMatches(textContainer, matchList);
                textContainerWithMatches.CultureInfo = textContainer.CultureInfo;
                var docGuid = textContainer.DocumentGuid;
                result.AddTextContainer(docGuid, textContainerWithMatches);
            }

            if(cancel)
                break;
        }

        return result;
    }

    private static void ResetResult(TextAnalysisResult result) {
        result.Success = false;
        result.DocumentsAndMatches.Clear();
    }

    /// <summary>
    /// For example, "apple" is first stored under its own key. When "Apple" arrives, "apple" is
    /// derived, its matches get Content "Apple" and move with the new match under "Apple". A later
    /// "apple" finds "Apple" through CreateUpperCodeName and is rewritten as well. Matches with
    /// empty content are ignored.
    /// </summary>
    private static void EnsureCase(Dictionary<string, List<NamedEntityRecognitionTextMatch>> proposedCodeNames, NamedEntityRecognitionTextMatch match) {
        if(String.IsNullOrEmpty(match.Content))
            return;

        if(proposedCodeNames.ContainsKey(match.Content)) {
            proposedCodeNames[match.Content].Add(match);
            return;
        }

        // Content starting with any character that is not upper case, digits and symbols included,
        // takes the lower-case branch.
        switch(Char.IsUpper(match.Content.First())) {

        case true: {
            var upperCodeNames = new List<NamedEntityRecognitionTextMatch>();
            var lowerCodeName = CreateLowerCodeName(match.Content);
            if(proposedCodeNames.ContainsKey(lowerCodeName)) {
                foreach(var spot in proposedCodeNames[lowerCodeName]) {
                    spot.ContentToUpperCase(match.Content);
                    upperCodeNames.Add(spot);
                }
                upperCodeNames.Add(match);
                // The lower-case key is dropped, so later lower-case spellings are found only
                // through the capitalized key.
                proposedCodeNames.Remove(lowerCodeName);
                proposedCodeNames[match.Content] = upperCodeNames;
                break;
            }
            upperCodeNames.Add(match);
            proposedCodeNames[match.Content] = upperCodeNames;
            break;
        }

        case false: {
            var upperCodeName = CreateUpperCodeName(match.Content);
            if(proposedCodeNames.ContainsKey(upperCodeName)) {
                // A lower-case match adopts the spelling already stored, e.g. "new york" becomes
                // "New York".
                match.ContentToUpperCase(upperCodeName);
                proposedCodeNames[upperCodeName].Add(match);
                break;
            } else
                proposedCodeNames[match.Content] = new List<NamedEntityRecognitionTextMatch> { match };

            break;
        }

        }
    }

    private static string CreateLowerCodeName(string codeName) {
        if(String.IsNullOrEmpty(codeName))
            return String.Empty;

        var componentSplitList = new List<string>();

        var current = 0;
        // Splits the text into runs of word characters and the gaps before them, e.g. "New York"
        // gives "New", " ", "York".
        foreach(Match myMatch in Regex.Matches(codeName, "\\w+".NlsNeutral(), RegexOptions.IgnoreCase)) {

            if(myMatch.Index != current)
                componentSplitList.Add(codeName.Substring(current, myMatch.Index - current));

            componentSplitList.Add(codeName.Substring(myMatch.Index, myMatch.Length));

            current = myMatch.Index + myMatch.Length;
        }

        // Input with no word characters, such as " " or "-", comes back unchanged, which ends the
        // recursion for separator pieces.
        if(componentSplitList.Count == 0)
            return codeName;

        var newCodeName = String.Empty;

        switch(componentSplitList.Count) {
        case 1:
            // Only the first character changes, so "APPLE" becomes "aPPLE".
            newCodeName = codeName.First().ToString().ToLower();
            newCodeName += codeName.Substring(1);
            break;

        default: {
            var stringWriter = new StringWriter();
            foreach(var component in componentSplitList)
                stringWriter.Write(CreateLowerCodeName(component));

            newCodeName = stringWriter.ToString().Trim();
            break;
        }
        }

        return newCodeName;
    }

    /// <summary>
    /// Mirrors CreateLowerCodeName but raises the first letter of each word, e.g. "new york" gives
    /// "New York"; EnsureCase uses it to look up a capitalized key.
    /// </summary>
    private static string CreateUpperCodeName(string codeName) {
        if(String.IsNullOrEmpty(codeName))
            return " ";

        var componentSplitList = new List<string>();
        var current = 0;
        foreach(Match myMatch in Regex.Matches(codeName, "\\w+".NlsNeutral(), RegexOptions.IgnoreCase)) {

            if(myMatch.Index != current)
                componentSplitList.Add(codeName.Substring(current, myMatch.Index - current));

            componentSplitList.Add(codeName.Substring(myMatch.Index, myMatch.Length));

            current = myMatch.Index + myMatch.Length;
        }

        if(componentSplitList.Count == 0)
            return codeName;

        var newCodeName = String.Empty;

        switch(componentSplitList.Count) {
        case 1:
            newCodeName = codeName.First().ToString().ToUpper();
            newCodeName += codeName.Substring(1);
            break;

        default: {
            var stringWriter = new StringWriter();
            foreach(var component in componentSplitList)
                stringWriter.Write(CreateUpperCodeName(component));

            newCodeName = stringWriter.ToString().Trim();
            break;
        }
        }

        return newCodeName;
    }

}
