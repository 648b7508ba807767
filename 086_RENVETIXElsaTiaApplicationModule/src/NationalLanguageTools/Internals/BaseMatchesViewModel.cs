/*
 * Turns search matches into location contexts for display. GroupMatches folds a set's matches into
 * groups keyed by quotation, or by source and container range, and merges duplicate matches and
 * code-name suggestions. CreateMatch then turns each group into a LocationContext. It loads the
 * text or PDF model of the group's source once and caches it in dictionaries that the caller
 * passes in and keeps across calls. Container and match locations come from text documents first,
 * then survey text, then PDF models that carry locations. Subclasses override CreateMatches to
 * drive this, and the base version returns an empty list.
 */
using RENVETIX.ElsaTia.BusinessFramework.Text.Surveys;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Pdf.Model;
using RENVETIX.ElsaTia.Common.Text.Analytics;
using RENVETIX.ElsaTia.Common.TextAnalysis;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.PDF;
using RENVETIX.ElsaTia.Model.BusinessModel.Surveys;
using RENVETIX.ElsaTia.Model.BusinessModel.Text;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.PDF;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.UI;
using Document = RENVETIX.ElsaTia.Model.CoreModel.Document;
using Range = RENVETIX.ElsaTia.Common.Range;
using TextDocument = RENVETIX.ElsaTia.Common.Text.Analytics.Document;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.NationalLanguageTools.Internals;

/// <summary>
/// Holds the properties the matches view binds to; the setters are protected so only derived
/// classes fill them.
/// </summary>
public class BaseMatchesViewModel : IMatchesViewModel
{
    public List<string> ProposedCodeNames { get; protected set; }

    public string DisplayName { get; protected set; }

    public int MatchCount { get; protected set; }

    public List<MatchViewModel> Matches { get; protected set; }

    public virtual bool IsSummary => false;

    /// <summary>
    /// The base implementation yields no contexts; MatchesViewModel overrides it to group its
    /// matches and build one context per group.
    /// </summary>
    public virtual List<LocationContext> CreateMatches(
        ProjectUiSession session,
        Dictionary<Guid, TextDocument> textDocuments,
        Dictionary<Guid, CompactPdfDocument> pdfDocuments)
    {
        return [];
    }

    /// <summary>
    /// Runs the PDF load action for the document's medium in the work unit taken from the ambient
    /// transaction.
    /// </summary>
    protected CompactPdfDocument CreatePDFModel(ProjectUiSession session, Document document)
    {
        LoadPDFDocumentModelAction action = new(new MediaAccessor(session, document.Medium), session);
        return action.Execute(WorkUnit.FromAmbientTransaction());
    }

    /// <summary>
    /// Builds the location of the whole container. A text document wins over survey text, and
    /// survey text wins over PDF, so only the first non-null source is used. A PDF model that is
    /// not a CompactPdfDocumentWithLocations gives null, which makes CreateMatch drop the group.
    /// </summary>
    protected ILocation CreateContextLocation(
        TextDocument textDocument,
        CompactPdfDocument model,
        SurveyAnalysisText surveyText,
        Range containerRange)
    {
        if (textDocument != null)
        {
            return textDocument.TextLocationCodeUnitRange(containerRange);
        }

        if (surveyText != null)
        {
            return surveyText.ToLocation(containerRange);
        }

        if (model is not CompactPdfDocumentWithLocations pdfModel)
        {
            return null;
        }

        return pdfModel.ToLocation(containerRange);
    }

    /// <summary>
    /// Builds one match's location with the same order of precedence as CreateContextLocation.
    /// </summary>
    protected ILocation CreateMatchLocation(TextDocument textDocument, CompactPdfDocument model, MatchViewModel match)
    {
        if (textDocument != null)
        {
            // Text and survey ranges are absolute, so the match offset is added to the container
            // start. For example, container start 200 with match start 15 and length 6 gives start
            // 215 and length 6.
            var textMatchRange = Range.StartLength(match.ContainerRange.Start + match.MatchRange.Start, match.MatchRange.Length);
            return textDocument.TextLocationCodeUnitRange(textMatchRange);
        }

        if (match.SurveyText != null)
        {
            var surveyMatchRange = Range.StartLength(match.ContainerRange.Start + match.MatchRange.Start, match.MatchRange.Length);
            return match.SurveyText.ToLocation(surveyMatchRange);
        }

        if (model is not CompactPdfDocumentWithLocations pdfModel)
        {
            return null;
        }
        // The PDF model instead takes the container range and the match range separately and
        // resolves the position itself.
        var pdfMatchRange = match.ContainerRange;
        return pdfModel.GetLocationForRetrievalResult(pdfMatchRange, match.MatchRange);
    }

    // The SearchInContentAction might produce the same matches multiple times in the same quotation.
    // The are created, because a highlight is needed for every match individually.
    // But for the analysis its important to know which quotations contains a match (only once).
    protected void GroupMatches(MatchesViewModel matches, Dictionary<string, GroupedMatchesViewModel> grouped)
    {
        // Merges into whatever the dictionary already holds, so a caller can pass the same
        // dictionary for several sets.
        foreach (var match in matches.Matches)
        {
            GroupedMatchesViewModel groupedMatch = null;
            // An empty key means the match has neither a quotation nor a source, so it belongs to
            // no group and is skipped.
            var key = match.CreateKey();
            if (string.IsNullOrEmpty(key))
            {
                continue;
            }

            // A repeated key adds the match only if no equal match is in the group yet, and it
            // appends any code names the group lacks.
            if (grouped.ContainsKey(key))
            {
                groupedMatch = grouped[key];
                groupedMatch.AddMatch(match);
                groupedMatch.UpdateProposedCodeNames(matches.ProposedCodeNames);
            }
            else
            {
                // The first match for a key fixes the group's source, quotation, container range
                // and survey text.
                groupedMatch = new GroupedMatchesViewModel(matches, match, matches.ProposedCodeNames);
                grouped[key] = groupedMatch;
            }
        }
    }

    /// <summary>
    /// Returns null when the group has no source, when no container location can be built, or when
    /// its quotation has no source.
    /// </summary>
    protected LocationContext CreateMatch(
        ProjectUiSession session,
        GroupedMatchesViewModel group,
        Dictionary<Guid, TextDocument> textDocuments,
        Dictionary<Guid, CompactPdfDocument> pdfDocuments)
    {
        List<ILocation> locations = [];
        LocationContext context = null;
        var source = group.Source;
        if(source is null)
        {
            return null;
        }
        TextDocument textDocument = null;
        // Text documents and memos are read as text and cached by source id, so later groups from
        // the same source reuse the loaded document instead of fetching it again.
        if ((source is Document document && document.IsTextDocument) || source is Memo)
        {
            if (textDocuments.ContainsKey(source.Id))
            {
                textDocument = textDocuments[source.Id];
            }
            else
            {
                textDocument = session.GetTextDocument(source.Medium);
                textDocuments[source.Id] = textDocument;
            }
        }
        CompactPdfDocument pdfDocument = null;
        // PDF documents get their model the same way, cached by document id.
        if (source is Document doc && doc.IsPDFDocument)
        {
            if (pdfDocuments.ContainsKey(doc.Id))
            {
                pdfDocument = pdfDocuments[doc.Id];
            }
            else
            {
                pdfDocument = CreatePDFModel(session, doc);
                pdfDocuments[doc.Id] = pdfDocument;
            }
        }
        // Without a quotation, the container location comes from the group's range, and each match
        // must pass CorrectContainerRange before it is located.
        if (group.Quotation == null)
        {
            var container = CreateContextLocation(textDocument, pdfDocument, group.SurveyText, group.ContainerRange);
            if (container == null)
            {
                return null;
            }

            foreach (var match in group.Matches)
            {
                try
                {
                    if (CorrectContainerRange(match))
                    {
                        var location = CreateMatchLocation(textDocument, pdfDocument, match);
                        if (location != null)
                        {
                            locations.Add(location);
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
            // Code names are copied into an array, so later merges into the group do not change
            // this context.
            context = new LocationContext(source, container, locations, group.CodeNameSugestions.ToArray());
            context.ResolveQuotation(false);
        }
        else
        {
            // the quotation provides the container
            foreach (var match in group.Matches)
            {
                // Matches in this branch skip CorrectContainerRange and are located as they stand.
                var location = CreateMatchLocation(textDocument, pdfDocument, match);
                if (location != null)
                {
                    locations.Add(location);
                }
            }
            // A quotation without a source yields no context, even when locations were found.
            if (group.Quotation.Source == null)
            {
                context = null;
            }
            else
            {
                context = new LocationContext(group.Quotation, locations, group.CodeNameSugestions.ToArray());
            }
        }

        return context;
    }

    /// <summary>
    /// Decides whether a match can still be located within its container, and replaces the match
    /// with a shorter one when it runs past the container end.
    /// </summary>
    private bool CorrectContainerRange(MatchViewModel match)
    {
        // After a search for "Video" the highlight is shifted by 3 or 4 for every occurance
        // until the engine reaches the end of the video object. This in theory does not happen in a text document.
        // Unfortunately the match.Match.AbsoluteRange is a live object and when it's changed the match.ContainerRange
        // changes as well. Therefore only one of these values can be changed.
        if (match.Match.AbsoluteRange.End <= match.ContainerRange.End)
        {
            return true;
        }
        else
        {
            // Example: container end 100 and match 95 to 104. The start lies inside, so a new
            // match of length 100 - 95 = 5 is built. A match starting at 100 or later returns
            // false and is left out.
            var newEnd = match.ContainerRange.End;
            var newLength = match.ContainerRange.End - match.Match.AbsoluteRange.Start;
            if (match.Match.AbsoluteRange.Start < newEnd)
            {
                // The new range starts at the parent container's RangeInsideContainer start and
                // keeps the old match's parent and content, so this path reads the parent
                // container.
                var newRanges = Range.StartLength(match.Match.ParentContainer.RangeInsideContainer.Start, newLength);
                TextMatch newMatch = new (match.Match.ParentContainer, newRanges, match.Match.Content);
                match.Match = newMatch;
            }
            else
            {
                return false;
            }
        }
        return true;
    }
}

/// <summary>
/// One group of matches that share a location key, together with the code names suggested for it.
/// </summary>
public class GroupedMatchesViewModel
{
    public List<MatchViewModel> Matches { get; private set; }

    public string LocationKey { get; private set; }

    public List<string> CodeNameSugestions { get; private set; }

    public Source Source { get; private set; }

    public Quotation Quotation { get; private set; }

    public Range ContainerRange { get; private set; }

    public SurveyAnalysisText SurveyText { get; private set; }
    /// <summary>
    /// Seeds the group from its first match, and that match's key becomes the LocationKey.
    /// </summary>
    public GroupedMatchesViewModel(MatchesViewModel matches, MatchViewModel match, List<string> proposedMatches)
    {
        Matches = [match];
        LocationKey = match.CreateKey();
        Source = match.Source;
        Quotation = match.Quotation;
        ContainerRange = match.ContainerRange;
        SurveyText = match.SurveyText;
        // Holds a copy of the caller's list, so merging code names later leaves that list and the
        // set's other groups as they are.
        CodeNameSugestions = [.. proposedMatches];
    }

    internal void AddMatch(MatchViewModel match)
    {
        // Equality is MatchViewModel.Equals, so a second hit on the same range of the same source
        // and quotation is not added; the search is linear in the group size.
        var m = Matches.FirstOrDefault(m => m.Equals(match));
        if (m == null)
        {
            Matches.Add(match);
        }
    }

    internal void UpdateProposedCodeNames(List<string> proposedCodeNames)
    {
        // Appends unseen names in order and keeps earlier ones first; for example, [A, B] merged
        // with [B, C] gives [A, B, C].
        foreach (var name in proposedCodeNames)
        {
            if (!CodeNameSugestions.Contains(name))
            {
                CodeNameSugestions.Add(name);
            }
        }
    }
}
