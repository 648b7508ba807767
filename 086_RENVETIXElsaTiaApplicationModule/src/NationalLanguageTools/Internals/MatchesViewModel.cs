/*
 * Holds one named set of search matches and turns it into location contexts. MatchesViewModel
 * stores the matches together with a display name that carries the count and with its proposed
 * code names. Its CreateMatches groups the matches through the base class and builds one context
 * per group. MatchViewModel records a single hit: its source, optional quotation, optional survey
 * text and the ranges derived from the hit. CreateKey decides which group a hit falls into, and
 * Equals decides whether two hits within a group are the same.
 */
using RENVETIX.ElsaTia.BusinessFramework.Text.Surveys;
using RENVETIX.ElsaTia.Common.TextAnalysis;
using RENVETIX.ElsaTia.Model.CoreModel;
using System;
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Pdf.Model;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.UI;
using Range = RENVETIX.ElsaTia.Common.Range;
using TextDocument = RENVETIX.ElsaTia.Common.Text.Analytics.Document;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.NationalLanguageTools.Internals
{
    public class MatchesViewModel : BaseMatchesViewModel
    {
        /// <summary>
        /// Keeps the passed lists without copying them. The display name appends the count; for
        /// example, "Anger" with 3 matches gives "Anger (3)".
        /// </summary>
        public MatchesViewModel(string displayName, List<string> proposedCodeNames, List<MatchViewModel> matches)
        {
            ProposedCodeNames = proposedCodeNames;
            Matches = matches;
            MatchCount = matches.Count;
            DisplayName = $"{displayName} ({MatchCount})".NlsNeutral();
        }

        /// <summary>
        /// Proposes the parent name first and the name second unless the two are equal. For
        /// example, parent "Emotion" with name "Joy" gives [Emotion, Joy], while "Joy" and "Joy"
        /// give [Joy].
        /// </summary>
        public MatchesViewModel(string name, string parentName, string displayName, List<MatchViewModel> matches)
        {
            ProposedCodeNames = [];
            ProposedCodeNames.Add(parentName);
            if (!parentName.Equals(name))
            {
                ProposedCodeNames.Add(name);
            }
            Matches = matches;
            MatchCount = matches.Count;
            DisplayName = $"{displayName} ({MatchCount})".NlsNeutral();
        }

        public override List<LocationContext> CreateMatches(
            ProjectUiSession session,
            Dictionary<Guid, TextDocument> textDocuments,
            Dictionary<Guid, CompactPdfDocument> pdfDocuments)
        {
            List<LocationContext> contexts = [];
            // Uses a fresh dictionary per call, so these groups never mix with those of other
            // sets; the document caches, by contrast, are shared with the caller.
            Dictionary<string, GroupedMatchesViewModel> grouped = new();
            GroupMatches(this, grouped);
            foreach (var group in grouped.Values)
            {
                var context = CreateMatch(session, group, textDocuments, pdfDocuments);
                if (context != null)
                {
                    // Groups that yield no context are dropped, so the result can be shorter than
                    // the number of groups.
                    contexts.Add(context);
                }
            }
            return contexts;
        }
    }

    public class MatchViewModel : IEquatable<MatchViewModel>
    {
        /// <summary>
        /// The containerRange argument is used only when there is a quotation; otherwise both
        /// ranges come from the hit itself.
        /// </summary>
        public MatchViewModel(Source source, Quotation quotation, Range containerRange, TextMatch match, SurveyAnalysisText surveyText = null)
        {
            Source = source;
            Quotation = quotation;
            Match = match;
            SurveyText = surveyText;
            if (quotation == null)
            {
                // Without a parent container, the container and the match span the same absolute
                // range. With one, the match range is relative to the container, and
                // CreateMatchLocation adds the container start back.
                if (match.ParentContainer is null)
                {
                    ContainerRange = match.AbsoluteRange;
                    MatchRange = match.AbsoluteRange;
                }
                else
                {
                    ContainerRange = match.ParentContainer.AbsoluteRange;
                    MatchRange = match.RangeInsideContainer;
                }
            }
            else
            {
                // With a quotation, the match range is the hit's absolute range.
                ContainerRange = containerRange;
                MatchRange = match.AbsoluteRange;
            }

        }

        /// <summary>
        /// Text Match
        /// </summary>
        public TextMatch Match { get; set; }

        /// <summary>
        /// The Ranges of the match
        /// </summary>
        public Range MatchRange { get; private set; }

        /// <summary>
        /// The Range of the container
        /// </summary>
        public Range ContainerRange { get; private set; }

        public Source Source { get; private set; }

        /// <summary>
        /// Quotation, but may be empty
        /// </summary>
        public Quotation Quotation { get; private set; }

        public SurveyAnalysisText SurveyText { get; private set; }

        /// <summary>
        /// A quotation id wins over the source, so all hits in one quotation share a key.
        /// Otherwise, hits share a key when they have the same source and the same container range,
        /// or the same own range when they lack a container.
        /// </summary>
        public string CreateKey()
        {
            if (Quotation == null && Source == null)
            {
                return string.Empty;
            }

            if (Quotation != null)
            {
                return Quotation.Id.ToString();
            }

            var range = Match.AbsoluteRange;
            if (Match.ParentContainer != null)
            {
                range = Match.ParentContainer.AbsoluteRange;
            }

            return $"{Source.Id}-{range}".NlsNeutral();
        }

        #region IEquatable
        /// <summary>
        /// Compares by source, quotation and absolute range. Hits with parent containers count as
        /// equal only when the containers share a DocumentGuid and the absolute ranges match. A hit
        /// with a container never equals a hit without one.
        /// </summary>
        public bool Equals(MatchViewModel other)
        {
            if (other == null)
            {
                return false;
            }
            if (this == other)
            {
                return true;
            }
            if (GetType() != other.GetType())
            {
                return false;
            }
            // Source and quotation are compared with the != operator.
            if (Source != other.Source)
            {
                return false;
            }
            if (Quotation != other.Quotation)
            {
                return false;
            }

            // Shortcut for text blocks where there no text container
            if (Match.ParentContainer == null && other.Match.ParentContainer == null)
            {
                return Match.AbsoluteRange.Equals(other.Match.AbsoluteRange);
            }

            // Ensure parent containers are not null
            if (Match.ParentContainer == null)
            {
                return false;
            }

            if (other.Match.ParentContainer == null)
            {
                return false;
            }

            // If the container text (PDF pages) and the ranges are the same, then the matches are the same
            if (Match.ParentContainer.DocumentGuid.Equals(other.Match.ParentContainer.DocumentGuid))
            {
                return Match.AbsoluteRange.Equals(other.Match.AbsoluteRange);
            }
            else
            {
                return false;
            }
        }
        #endregion
    }

}
