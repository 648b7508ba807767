/*
 * Combines several match view models into one summary entry, and always reports itself as a
 * summary. Its count is the sum of the members' counts. To build location contexts, it first
 * groups the matches of all members into a single dictionary keyed by string, and each group then
 * yields at most one context.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.UI;
using System;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.NationalLanguageTools.Internals
{
    public class SummaryMatchesViewModel : BaseMatchesViewModel
    {
        public List<IMatchesViewModel> SummaryMatches { get; protected set; }

        public SummaryMatchesViewModel(List<IMatchesViewModel> matches)
        {
            SummaryMatches = matches;

            // base class implementation:
            Matches = new List<MatchViewModel>();
            var matchCount = 0;
            // Each element is cast to MatchesViewModel, so the list must hold only that type or
            // the loop throws.
            foreach (MatchesViewModel m in SummaryMatches)
            {
                matchCount += m.MatchCount;
            }
            // Example: members with counts 3 and 5 give a MatchCount of 8, which the display name
            // below shows.
            MatchCount = matchCount;
            DisplayName = string.Format(global::RENVETIX.ElsaTia.I18N.UiStrings.SummaryMatchesViewModel__All_〳ParenOpen〵〳0〵〳ParenClose〵.UiString(), MatchCount);
            ProposedCodeNames = new List<string>();
        }

        public override bool IsSummary { get { return true; } }

        public override List<LocationContext> CreateMatches(ProjectUiSession session, Dictionary<Guid, RENVETIX.ElsaTia.Common.Text.Analytics.Document> textDocuments, Dictionary<Guid, RENVETIX.ElsaTia.Common.Pdf.Model.CompactPdfDocument> pdfDocuments)
        {
            var matches = new List<LocationContext>();
            var groupedMatches = new Dictionary<string, GroupedMatchesViewModel>();
            foreach (MatchesViewModel matchViewModel in SummaryMatches)
            {
                // Every member feeds the same dictionary, so matches are grouped across all
                // members rather than per member.
                GroupMatches(matchViewModel, groupedMatches);
            }
            foreach (var value in groupedMatches.Values)
            {
                var match = CreateMatch(session, value, textDocuments, pdfDocuments);
                // CreateMatch can return null, and such groups are left out of the result.
                if (match != null)
                {
                    matches.Add(match);
                }
            }
            return matches;
        }

    }
}
