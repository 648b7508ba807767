/*
 * Searches the text of one medium and returns a flat list of matching locations, each optionally
 * widened by ExpansionType. It enumerates text segments through TextEnumerationService, matches
 * each segment's text against the search criterion and turns every match range into a location.
 * Each location is then passed through ExpandLocation. Distinct, non-empty text locations and PDF
 * text locations are kept in the order they were matched.
 */
using System.Collections.Generic;
using NLog;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Content;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.Services.Text;
using TextEnumerationType = RENVETIX.ElsaTia.Model.Services.Text.TextEnumerationType;
using RENVETIX.ElsaTia.Model.Services.Text.SearchCriteria;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Coding
{
    public sealed class TextualContentSearchAction : ProjectBusinessAction<IEnumerable<ILocation>, NoExecuteParameters>
    {
        /// <summary>
        /// Shared empty array returned when the enumeration service did not run, so callers always
        /// get a non-null sequence.
        /// </summary>
        private static readonly ILocation[] NoLocations = { };

        public Medium Medium { get; }
        public SearchCriterion SearchCriteria { get; }
        public ExpansionType ExpansionType { get; set; }
        public TextEnumerationType EnumerationType { get; set; }
        
        public TextualContentSearchAction(ProjectSession session, Medium medium, SearchCriterion searchCriterion) : base(session)
        {
            Contract.RequiresNotNull(medium, "medium");
            Contract.RequiresNotNull(searchCriterion, "searchCriterion");

            Medium = medium;
            SearchCriteria = searchCriterion;
        }

        protected override TransactionRequirementEnum TransactionRequirement
        {
            get { return TransactionRequirementEnum.Supports; }
        }

        protected override IEnumerable<ILocation> InternalExecute(BusinessActionExecuteParameters executeParameters)
        {
            TextEnumerationService.Parameters parameters = new TextEnumerationService.Parameters();

            parameters.Medium = Medium;
            parameters.EnumerationType = EnumerationType;

            ServiceResult<TextEnumerationService, IEnumerable<TextSegment>> result = TextEnumerationService.Execute(Session, parameters);

            // A service that did not run yields no locations rather than an error.
            if (!result.WasExecuted)
            {
                return NoLocations;
            }

            List<ILocation> locations = new List<ILocation>();
            foreach (TextSegment segment in result.Result)
            {
                if (segment.Text != null)
                {
                    IEnumerable<Range> ranges = SearchCriteria.Match(segment);

                    // A null match result is skipped; an empty one simply adds nothing.
                    if (ranges != null)
                    {
                        foreach (Range range in ranges)
                        {
                            ILocation textLocation = segment.GetLocationFromRange(range);
                            if (textLocation != null)
                            {
                                // Expansion happens before the duplicate check, so two matches
                                // that widen to an equal location are kept only once.
                                ILocation expandedlocation = ExpandLocation(textLocation);

                                // A null expansion result drops that match.
                                if (expandedlocation != null)
                                {
                                    if (expandedlocation is ITextLocation)
                                    {
                                        // Expanded text locations with a zero-length natural range
                                        // are discarded.
                                        if (((ITextLocation)expandedlocation).NaturalRange.Length > 0 && !locations.Contains(expandedlocation))
                                        {
                                            locations.Add(expandedlocation);
                                        }
                                    }

                                    // PDF text locations are kept regardless of length. One that
                                    // also passed the text branch above is not added a second
                                    // time.
                                    if ((expandedlocation is IPDFTextLocation && !locations.Contains(expandedlocation)))
                                    {
                                        locations.Add(expandedlocation);
                                    }
                                }
                            }

                        }
                    }
                }
            }

            return locations;
        }

        /// <summary>
        /// Returns the location unchanged for ExpansionType.NoLocation or when the expansion
        /// service did not run. Otherwise it returns the service's result, which may be null; the
        /// caller then skips it.
        /// </summary>
        private ILocation ExpandLocation(ILocation location)
        {
            if (ExpansionType == ExpansionType.NoLocation)
            {
                return location;
            }

            TextualLocationExpansionService.Parameters parameters = new TextualLocationExpansionService.Parameters();

            parameters.Medium = Medium;
            parameters.ExpansionType = ExpansionType;
            parameters.Location = location;

            ServiceResult<TextualLocationExpansionService, ILocation> expandedLocation = TextualLocationExpansionService.Execute(Session, parameters);

            if (!expandedLocation.WasExecuted)
            {
                return location;
            }

            return expandedLocation.Result;
        }
    }
}
