/*
 * Fits survey media into the textual-content-iteration framework. The merit check accepts a medium
 * only when it exists, has content and is of survey type. Execution then decodes that medium into
 * a replaying iterator and, when given a survey location as the limit, narrows the iterator to it.
 */
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.Services.Documents;
using RENVETIX.ElsaTia.Model.TextualContentIteration;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Surveys;

/// <summary> Supplies a <see cref="SurveyContentIterator"/> for survey media that have content. </summary>
public class SurveyTextualContentIteratorService : TextualContentIteratorService
{
    public SurveyTextualContentIteratorService(ProjectSession session) : base(session)
    {
    }

    protected override ServiceMerit InternalQueryMerit(Parameters parameters)
    {
        if(parameters.Medium == null)
            return ServiceMerit.Uncapable;

        if(!parameters.Medium.HasContent)
            return ServiceMerit.Uncapable;

        if(parameters.Medium.MediaType != MediaContentType.Survey)
            return ServiceMerit.Uncapable;

        return ServiceMerit.Normal;
    }

    protected override ITextualContentIterator InternalExecute(Parameters parameters)
    {
        var iterator = SurveyContentIterator.ForMedium(Session, parameters.Medium);
        // ForMedium returns null when the medium has no content handle or its XML yields no table,
        // so execution can still produce no iterator after a positive merit check.
        if(iterator == null)
            return null;

        //A survey location as limiting location restricts the iterator to that stretch of the answer.
        if(parameters.LimitingLocation is SurveyLocation)
            iterator.Reset(parameters.LimitingLocation);

        // The result of Reset is not checked, so a location that no longer resolves to an answer
        // leaves the iterator unrestricted.
        return iterator;
    }
}
