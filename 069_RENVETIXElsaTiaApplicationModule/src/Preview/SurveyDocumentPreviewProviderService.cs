/*
 * Adds two survey preview providers on each request: the table provider and the location provider.
 * The location provider is built in limited-size mode only when the preference is LimitedSize. The
 * merit is Normal for any parameters.
 */
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.UI.Documents.Preview;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Survey.Preview
{
    internal class SurveyDocumentPreviewProviderService : DocumentPreviewProviderService
    {
        protected override void InternalExecute(Parameters parameters)
        {
            parameters.AddProvider(new SurveyTablePreviewProvider());
            parameters.AddProvider(new SurveyLocationPreviewProvider(parameters.PreviewPreference == PreviewPreference.LimitedSize));
        }

        protected override ServiceMerit InternalQueryMerit(Parameters parameters)
        {
            return ServiceMerit.Normal;
        }
    }
}
