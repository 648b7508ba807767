/*
 * Supports AI coding of documents by turning coded analysis units into anchored results, mapping
 * server error messages to localized text, comparing located text with expected content, and
 * showing dialogs when AI is blocked. In CreateContextLocations a caller's delegate supplies code
 * names for each unit, and a location is built from the text or PDF model. For survey documents,
 * units are instead merged into one result per survey cell through SurveyAnchorBuilder. The
 * location helpers catch exceptions and return null, so a unit that fails is skipped instead of
 * stopping the batch.
 */
using RENVETIX.ElsaTia.ApplicationModules.Common;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Pdf.Model;
using RENVETIX.ElsaTia.Common.Text.Analytics;
using RENVETIX.ElsaTia.Common.TextAnalysis;
using RENVETIX.ElsaTia.Common.TextAnalysis.RecognitionServices;
using RENVETIX.ElsaTia.Common.Licensing.Model;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.PDF;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.Services.Documents;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.Model.TextualContentIteration;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.BusinessFramework.Text.Surveys;
using Range = RENVETIX.ElsaTia.Common.Range;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.OpenAI;

public static partial class AIHelper
{
    /// <summary>
    /// Builds an iterator over the text of the context's location in its source medium, and blocks
    /// the caller until the service task finishes by reading Result.
    /// </summary>
    public static ITextualContentIterator GetContentIterator(LocationContext context, ProjectSession session)
    {
        var parameters = new TextualContentIteratorService.Parameters()
        {
            LimitingLocation = context.Location,
            Medium = context.Source.Medium
        };

        return TextualContentIteratorService.Execute( session, parameters ).Result;
    }

    /// <summary>
    /// Pairs a location to be coded with the code names to apply there and the analysis unit it
    /// came from.
    /// </summary>
    public sealed class AICodingResult
    {
        public AICodingResult(ILocation location, List<string> codeNames, ITextContainerWithMatches unit)
        {
            Location = location;
            CodeNames = codeNames;
            Unit = unit;
        }

        public ILocation Location { get; }
        public List<string> CodeNames { get; }
        public ITextContainerWithMatches Unit { get; }
    }

    /// <summary>
    /// Collects the distinct, non-empty codes of a unit's code matches, ordered by where each code
    /// first appears. Matches of other kinds, and matches without codes, are ignored. Example: a
    /// match at 10 with A and B and a match at 3 with B and an empty code give B, A.
    /// </summary>
    public static List<string> GetCodeNames(ITextContainerWithMatches contextMatch)
    {
        List<string> list = new List<string>();

        foreach (ITextMatch textMatch in contextMatch.MatchLocations.OrderBy(m => m.AbsoluteRange.Start))
        {
            if (textMatch is not CodeTextMatch codeTextMatch) continue;
            if (codeTextMatch.Codes == null || !codeTextMatch.Codes.Any())
            {
                continue;
            }
            foreach (string code in codeTextMatch.Codes)
            {
                if (string.IsNullOrEmpty(code))
                {
                    continue;
                }
                if (!list.Contains(code))
                {
                    list.Add(code);
                }
            }
        }

        return list;
    }

    /// <summary>
    /// Maps a server message to localized text, and returns true only for the trial limit. Checks
    /// are exact and case-sensitive, except for the unspecified-limit message, which is matched as
    /// a prefix. Four known errors are inserted into unknownErrorFormat as localized reasons; any
    /// other message is inserted as it is. The message must not be null, because it reaches
    /// StartsWith.
    /// </summary>
    public static (UiString, bool) ProcessErrorCodes(string message, UiString unknownErrorFormat)
    {
        bool limitReached = false;

        if (message == "Trial limit reached")
        {
            limitReached = true;
            return (global::RENVETIX.ElsaTia.I18N.UiStrings.LoaderControlViewModel__You_have_reached_the_trial_usage_limit〳Period〵_Please_visit.UiString(), limitReached);
        }
        if (message == "User limit reached")
        {
            return (global::RENVETIX.ElsaTia.I18N.UiStrings.AIHelper__Your_AI_usage_limit_has_been_reached〳Period〵_Please_contact.UiString(), limitReached);
        }
        if (message == "Company limit reached" || message == "Too many requests to OpenAI")
        {
            return (global::RENVETIX.ElsaTia.I18N.UiStrings.LoaderControlViewModel__AI_functionality_is_currently_experiencing_high_load〳Period〵_Please_wait.UiString(), limitReached);
        }
        if (message.StartsWith("Unspecified usage limit reached"))
        {
            return (global::RENVETIX.ElsaTia.I18N.UiStrings.LoaderControlViewModel__This_is_a_beta_feature〳Period〵_Please_try_again_later〳Period〵.UiString(), limitReached);
        }
        if (message == "Malformed request")
        {
            return (((string)unknownErrorFormat).UiString(UiStrings.LoaderControlViewModel__Malformed_request.UiString()), limitReached);
        }
        if (message == "Account not authorized for AI")
        {
            return (((string)unknownErrorFormat).UiString(UiStrings.LoaderControlViewModel__Account_not_authorized_for_AI.UiString()), limitReached);
        }
        if (message == "Internal server error")
        {
            return (((string)unknownErrorFormat).UiString(UiStrings.LoaderControlViewModel__Internal_server_error.UiString()), limitReached);
        }
        if (message == "Try again later")
        {
            return (((string)unknownErrorFormat).UiString(UiStrings.LoaderControlViewModel__Try_again_later.UiString()), limitReached);
        }
        return (((string)unknownErrorFormat).UiString(message.ToString()), limitReached);
    }

    /// <summary>
    /// Builds a text location from the range of the unit's first match, but only when that match is
    /// a code match. A null document, another kind of match, or any exception gives null.
    /// </summary>
    public static ILocation CreateContextLocationForAText(RENVETIX.ElsaTia.Common.Text.Analytics.Document textDocument, ITextContainerWithMatches contextMatch)
    {
        try
        {
            if (textDocument != null)
            {
                CodeTextMatch codeTextMatch = contextMatch.MatchLocations.FirstOrDefault() as CodeTextMatch;
                if (codeTextMatch != null)
                {
                    var range = codeTextMatch.RangeInsideContainer.Start.RangeWithLength(codeTextMatch.RangeInsideContainer.Length);

                    return textDocument.TextLocationCodeUnitRange(range);
                }
            }
            return null;
        }
        catch
        {
            return null;
        }
    }

    /// <summary>
    /// Unlike the text variant, this maps the unit's whole container range to a PDF location, not
    /// its first match. A null model or any exception gives null.
    /// </summary>
    public static ILocation CreateContextLocationForPDF(CompactPdfDocumentWithLocations model, ITextContainerWithMatches contextMatch)
    {
        try
        {
            if (model != null)
            {
                var range = contextMatch.RangeInsideContainer.Start.RangeWithLength(contextMatch.RangeInsideContainer.Length);
                return model.ToLocation(range);
            }
            return null;
        }
        catch
        {
            return null;
        }
    }

    // The document's content that the AI will use to code
    public static IReadOnlyList<AICodingResult> CreateContextLocations(RENVETIX.ElsaTia.Model.CoreModel.Document document, IEnumerable<ITextContainerWithMatches> units, RENVETIX.ElsaTia.Common.Text.Analytics.Document textDocument, CompactPdfDocument pdfModel, SurveyAnalysisText surveyAnalysisText, Func<ITextContainerWithMatches, List<string>> codeNamesOf)
    {
        var results = new List<AICodingResult>();
        // A null document or unit list gives an empty list. Units without code names, and units
        // whose location cannot be built, are dropped, so the results keep unit order but may be
        // shorter.
        if (document == null || units == null)
        {
            return results;
        }

        if (document.IsSurveyDocument)
        {
            return CreateSurveyResults(surveyAnalysisText, units, codeNamesOf);
        }

        foreach (var unit in units)
        {
            var codeNames = codeNamesOf(unit);
            if (codeNames == null || codeNames.Count == 0) continue;

            // A PDF model of another type becomes null through the cast, so each unit then gets no
            // location and is skipped.
            var location = document.IsTextDocument
                ? CreateContextLocationForAText(textDocument, unit)
                : CreateContextLocationForPDF(pdfModel as CompactPdfDocumentWithLocations, unit);

            if (location != null)
            {
                results.Add(new AICodingResult(location, codeNames, unit));
            }
        }

        return results;
    }

    /// <summary>
    /// Merges units into one result per survey cell, keyed by row and column. The first unit whose
    /// range touches a cell becomes its anchor, and the code names of every unit touching it are
    /// merged without duplicates. Example: U1 with A spans cells (1,2) and (1,3), and U2 with B and
    /// A spans (1,3). Cell (1,2) gets A and cell (1,3) gets A then B, both anchored on U1.
    /// </summary>
    private static List<AICodingResult> CreateSurveyResults(SurveyAnalysisText surveyAnalysisText, IEnumerable<ITextContainerWithMatches> units, Func<ITextContainerWithMatches, List<string>> codeNamesOf)
    {
        var results = new List<AICodingResult>();
        if (surveyAnalysisText == null)
        {
            return results;
        }

        var candidates = new Dictionary<(int row, int column), SurveyAnchorBuilder>();
        foreach (var unit in units)
        {
            var codeNames = codeNamesOf(unit);
            if (codeNames == null || codeNames.Count == 0) continue;

            Range analysisUnitRange;
            // A unit whose range cannot be computed is skipped rather than failing the whole
            // survey.
            try { analysisUnitRange = AnalysisUnitRange(unit); }
            catch { continue; }

            foreach (var sr in surveyAnalysisText.SegmentsIntersecting(analysisUnitRange))
            {
                if (!candidates.TryGetValue((sr.Row, sr.Column), out var builder))
                {
                    // A cell whose segment is not found is not cached, so a later unit touching it
                    // retries the lookup.
                    if (!surveyAnalysisText.TryGetSegment(sr.Row, sr.Column, out var segment)) continue;
                    builder = new SurveyAnchorBuilder(segment, unit);
                    candidates[(sr.Row, sr.Column)] = builder;
                }
                builder.Add(codeNames);
            }
        }

        // Results follow each builder's TextStart, not the order in which cells were first met.
        foreach (var builder in candidates.Values.OrderBy(candidate => candidate.TextStart))
        {
            results.Add(builder.Build());
        }

        return results;
    }

    private sealed partial class SurveyAnchorBuilder
    {
        /// <summary>
        /// The segment looked up for this cell's row and column.
        /// </summary>
        private readonly SurveyOffsetSegment _segment;
        /// <summary>
        /// The first unit that touched the cell; later units only add code names.
        /// </summary>
        private readonly ITextContainerWithMatches _firstUnit;
        /// <summary>
        /// Merged code names in first-seen order, with no empty names or duplicates.
        /// </summary>
        private readonly List<string> _codeNames = new List<string>();

        public SurveyAnchorBuilder(SurveyOffsetSegment segment, ITextContainerWithMatches unit)
        {
            _segment = segment;
            _firstUnit = unit;
        }

        public void Add(List<string> codeNames)
        {
            foreach (var code in codeNames)
            {
                if (!string.IsNullOrEmpty(code) && !_codeNames.Contains(code))
                {
                    _codeNames.Add(code);
                }
            }
        }
    }

    /// <summary>
    /// Uses the range of the unit's first match when that match is a code match, and otherwise the
    /// unit's whole container range. This range is used to find the survey cells it intersects.
    /// </summary>
    private static Range AnalysisUnitRange(ITextContainerWithMatches contextMatch)
    {
        var fullRange = contextMatch.RangeInsideContainer;
        if (contextMatch.MatchLocations.FirstOrDefault() is CodeTextMatch codeTextMatch)
        {
            return codeTextMatch.RangeInsideContainer.Start.RangeWithLength(codeTextMatch.RangeInsideContainer.Length);
        }

        return fullRange.Start.RangeWithLength(fullRange.Length);
    }

    // Check if the the location matches the search match text
    public static bool MatchLocationTextInSurvey(SurveyAnalysisText surveyAnalysisText, ILocation location, string currentContent)
    {
        // Only survey locations with non-empty expected content and a known cell are compared.
        if (surveyAnalysisText == null || String.IsNullOrEmpty(currentContent) || location is not SurveyLocation surveyLocation)
        {
            return false;
        }

        if (!surveyAnalysisText.TryGetSegment(surveyLocation.Row, surveyLocation.Column, out var segment))
        {
            return false;
        }

        // Indexes are relative to the cell, and LastIndex is exclusive. Example: for a cell
        // starting at 100 with FirstIndex 5 and LastIndex 12, the 7 characters from 105 are
        // compared, with ordinal case. An empty or negative span, or one outside the cell's
        // TextStart to TextEnd, gives false before Substring is reached.
        var absStart = segment.TextStart + surveyLocation.FirstIndex;
        var length = surveyLocation.LastIndex - surveyLocation.FirstIndex;
        if (length <= 0 || absStart < segment.TextStart || absStart + length > segment.TextEnd)
        {
            return false;
        }

        return string.Equals(surveyAnalysisText.Text.Substring(absStart, length), currentContent, StringComparison.Ordinal);
    }

    // Check if the the location matches the search match text
    public static bool MatchLocationText(ITextContainerWithMatches contextMatch, string content)
    {
        // Only check the content of the first match. 
        var textMatch = contextMatch.MatchLocations.FirstOrDefault();
        // A unit without matches never matches; otherwise only the first match's content is
        // compared, by ordinal string equality.
        if (textMatch == null)
        {
            return false;
        }

        return content == textMatch.Content;
    }

    // Show a dialog informing the AI features are disabled
    public static bool CheckAndShowAIFeaturesDisabledDialog(ProjectUiSession session)
    {
        // AI counts as blocked under a limited-UI lease or when the registry flag is off, the same
        // test as IsAiBlocked. The method returns true after showing the dialog, and false when
        // nothing is shown.
        if (session.ApplicationSession.License.Lease.OperatingMode == LeaseOperatingMode.LimitedUI || !RegistryHelper.AIFeaturesEnabled)
        {
            var bvm = new ButtonsViewModel( new ButtonsConfiguration() { IsModal = true, ButtonsType = MessageButtons.OK, OKButtonContent = UiStrings.Global__OK.UiString() } );

            var aiBlocked = session.ApplicationSession.License.Lease.OperatingMode == LeaseOperatingMode.LimitedUI;
            // The administrator title is used only in the license case; a feature disabled in the
            // registry gets the general title.
            var title = aiBlocked ? UiStrings.Global__AI_Features_Disabled_by_Administrator.UiString() : UiStrings.AIHelper__AI_Features_Disabled.UiString();
            var dialog = AtlasDialog.ModalDialog( new EnableDisableAIFeatureDialog(aiBlocked, true), title, bvm );
			session.UiService.ShowDialog(dialog);
            return true;
		}
        return false;
	}

    /// <summary>
    /// Shows the restricted-mode notice without any check. The body is Markdown in a scroll viewer
    /// whose links open in the browser.
    /// </summary>
    public static void ShowRestrictedModeDialog(IUiService uiService)
    {
        var bvm = new ButtonsViewModel(new ButtonsConfiguration() { IsModal = true, ButtonsType = MessageButtons.OK, OKButtonContent = UiStrings.Global__OK.UiString() });
        var title = UiStrings.OpenAIToolServiceImplementation__AI_features_not_available.UiString();
        var body = global::RENVETIX.ElsaTia.I18N.UiStrings.OpenAIToolServiceImplementation__This_feature_requires_a_valid_ElsaTia_license〳Period〵_Please_visit.UiString();
        var content = new MdXaml.MarkdownScrollViewer
        {
            ClickAction = MdXaml.ClickAction.OpenBrowser,
            VerticalScrollBarVisibility = System.Windows.Controls.ScrollBarVisibility.Auto,
            Markdown = body
        };
        var dialog = AtlasDialog.ModalDialog(content, title, bvm);
        uiService.ShowDialog(dialog);
    }
}
