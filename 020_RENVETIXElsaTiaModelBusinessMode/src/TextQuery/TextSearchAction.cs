/*
 * Runs a search criterion over the text of one medium and returns one result per match, each with
 * its location and a context snippet. GetContent supplies the segments: from the survey analysis
 * text for survey media, and from the paragraph enumeration service otherwise. A null segment
 * source yields the shared empty NoResult array. Matching goes either word by word or over whole
 * segments. Each segment's ranges go to a fresh TextMatchEnvironment that appends to one shared
 * result list.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using RENVETIX.ElsaTia.BusinessFramework.Text.Surveys;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Model.BusinessModel.Surveys;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Services.Text;
using TextEnumerationType = RENVETIX.ElsaTia.Model.Services.Text.TextEnumerationType;
using RENVETIX.ElsaTia.Model.Services.Text.SearchCriteria;

namespace RENVETIX.ElsaTia.Model.BusinessModel.TextQuery
{
    public class TextSearchAction : ProjectBusinessAction<IEnumerable<TextSearchResult>, NoExecuteParameters>
    {
        #region Fields

        /// <summary>
        /// Total context length around each hit in UTF-16 code units, 400 unless changed before
        /// execution; every TextMatchEnvironment receives it.
        /// </summary>
        public int EnvironmentLength { get; set; }

        public Medium Medium { get; }

        public SearchCriterion SearchCriteria { get; }

        #endregion

        #region Properties

        /// <summary>
        /// Words switches to per-word matching; any other value, including the default, matches
        /// whole segments.
        /// </summary>
        public TextEnumerationType EnumerationType { get; set; }

        #endregion

        #region Construction

        public TextSearchAction(ProjectSession session, Medium medium, SearchCriterion searchCriterion)
            : base(session)
        {
            Contract.RequiresNotNull(medium, nameof(medium));
            Contract.RequiresNotNull(searchCriterion, nameof(searchCriterion));

            Medium = medium;
            SearchCriteria = searchCriterion;
            EnvironmentLength = 400;
        }

        #endregion

        #region Overrides

        protected override TransactionRequirementEnum TransactionRequirement =>
            TransactionRequirementEnum.Supports;

        #endregion

        #region BusinessAction support

        protected override IEnumerable<TextSearchResult> InternalExecute(BusinessActionExecuteParameters executeParameters)
        {
            IEnumerable<TextSegment> segments = GetContent();

            if (segments == null)
                return NoResult;

            if (EnumerationType == TextEnumerationType.Words)
                return SearchWords(segments);

            return SearchContent(segments);

        }

        private IEnumerable<TextSearchResult> SearchWords(IEnumerable<TextSegment> segments)
        {
            List<TextSearchResult> result = new List<TextSearchResult>();
            foreach (TextSegment textSegment in segments)
            {
                if (textSegment.Text == null)
                    continue;

                List<Range> rangeList = new List<Range>();

                // Each word is matched alone as its own PlainTextSegment, so the criterion only
                // sees one word at a time. A positive match marks the whole word range within the
                // segment text, not the ranges the criterion returned.
                foreach (Range wordRange in TextEnumerationService.GetTextRangesUsingICU(textSegment.Text, true, TextEnumerationType.Words).ToArray())
                {
                    PlainTextSegment subSegment = new PlainTextSegment(textSegment.Text.Substring(wordRange.Start, wordRange.Length));

                    if (SearchCriteria.Match(subSegment).Any())
                        rangeList.Add(wordRange);
                }

                if (rangeList != null)
                {
                    TextMatchEnvironment textEnvironment = new TextMatchEnvironment(this.EnvironmentLength);
                    textEnvironment.CreateResults(rangeList, textSegment, result);
                }
            }
            return result;
        }

        private IEnumerable<TextSearchResult> SearchContent(IEnumerable<TextSegment> segments)
        {
            List<TextSearchResult> result = new List<TextSearchResult>();

            foreach (TextSegment textSegment in segments)
            {
                if (textSegment.Text == null)
                    continue;

                // Here the criterion's own ranges are used directly, so hits can span word
                // boundaries and mark only the matched part.
                IEnumerable<Range> rangeList = SearchCriteria.Match(textSegment);

                if (rangeList != null && rangeList.Any())
                {
                    TextMatchEnvironment te = new TextMatchEnvironment(this.EnvironmentLength);
                    te.CreateResults(rangeList, textSegment, result);
                }
            }
            return result;
        }

        private IEnumerable<TextSegment> GetContent()
        {
            if (Medium.MediaType == MediaModel.MediaContentType.Survey)
                return this.GetSurveyContent();

            var param = new TextEnumerationService.Parameters { Medium = Medium, EnumerationType = TextEnumerationType.Paragraphs };

            var textSegmentService = TextEnumerationService.Execute(Session, param);

            // When the enumeration service did not run, null is returned and InternalExecute
            // answers with NoResult.
            if (!textSegmentService.WasExecuted)
                return null;

            return textSegmentService.Result;
        }

        private IEnumerable<TextSegment> GetSurveyContent()
        {

            SurveyAnalysisText analysisText = SurveyAnalysisTextProvider.ForMedium(Session, Medium, SurveyAnalysisTextOptions.ForAnalysis);

            if (analysisText == null)
                return null;

            // One SurveyTextSegment per analysis segment, each covering its TextStart and Length
            // in the shared analysis text; ToList creates them all at once.
            return analysisText.Segments.Select(segment => new SurveyTextSegment(analysisText, Range.StartLength(segment.TextStart, segment.Length))).ToList();

        }

        #endregion

        #region Local support
        private static readonly TextSearchResult[] NoResult = new TextSearchResult[] { };
        
        #endregion

    }
}
