/*
 * Searches the text of one medium and groups the matches by the context location of the segment
 * they came from. Segments come from TextEnumerationService for the chosen enumeration type. Each
 * segment's text is matched by the search criterion, and every match range is turned into a
 * location. The result maps each matching segment's context location to its distinct, non-empty
 * text locations or PDF text locations, without expanding them.
 */
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Common;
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
    public sealed class TextRetrivalAction : ProjectBusinessAction<Dictionary<ILocation, IEnumerable<ILocation>>, NoExecuteParameters>
    {
        public Medium Medium { get; }
        public SearchCriterion SearchCriteria { get; }
        public ExpansionType ExpansionType { get; set; }
        public TextEnumerationType EnumerationType { get; set; }

        public TextRetrivalAction(ProjectSession session, Medium medium, SearchCriterion searchCriterion) : base(session)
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

        protected override Dictionary<ILocation, IEnumerable<ILocation>> InternalExecute(BusinessActionExecuteParameters executeParameters)
        {
            TextEnumerationService.Parameters parameters = new TextEnumerationService.Parameters();

            parameters.Medium = Medium;
            parameters.EnumerationType = EnumerationType;
            
            ServiceResult<TextEnumerationService, IEnumerable<TextSegment>> result = TextEnumerationService.Execute(Session, parameters);

            Dictionary<ILocation, IEnumerable<ILocation>> locationMap = new Dictionary<ILocation, IEnumerable<ILocation>>();

            // If the service did not run, the result is an empty map rather than an error.
            if (!result.WasExecuted)
            {
                return locationMap;
            }
         
            foreach (TextSegment segment in result.Result)
            {
                if (segment.Text != null)
                {
                    IEnumerable<Range> ranges = SearchCriteria.Match(segment);

                    // Segments with null or empty match results get no entry. A segment whose
                    // matches all fail to become usable locations still gets an entry with an
                    // empty list.
                    if (ranges != null && ranges.Any())
                    {
                        ILocation unexpandedLocation = segment.GetContextLocation();
                        List<ILocation> locations = new List<ILocation>();
                        foreach (Range range in ranges)
                        {
                            ILocation textLocation = segment.GetLocationFromRange(range);

                            if (textLocation != null)
                            {

                                if (textLocation is ITextLocation)
                                {
                                    // Zero-length text locations are dropped, and Contains keeps
                                    // each equal location only once per segment.
                                    if (((ITextLocation)textLocation).NaturalRange.Length > 0 && !locations.Contains(textLocation))
                                    {
                                        locations.Add(textLocation);
                                    }
                                }

                                // PDF text locations are kept regardless of length. A location of
                                // both kinds that the branch above already added is not added
                                // twice.
                                if (textLocation is IPDFTextLocation && !locations.Contains(textLocation))
                                {
                                    locations.Add(textLocation);
                                }
                            }
                           
                        }

                        // The indexer assignment replaces any list stored earlier for an equal
                        // context location, so when two segments share one, the later segment's
                        // list is kept.
                        locationMap[unexpandedLocation] = locations;
                    }
                }
            }

            return locationMap;
        }

        static readonly Dictionary<ILocation, List<ILocation>> NoLocations = new Dictionary<ILocation, List<ILocation>>();

    }
}
