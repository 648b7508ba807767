/*
 * Registers the GIS preview provider and reports how suitable this service is for each preview
 * preference: Normal for the two "more" preferences and Uncapable for all others, including list
 * previews.
 */
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Documents.Preview;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.GIS.Preview
{
	class GISDocumentPreviewProviderService : DocumentPreviewProviderService
	{
		protected override void InternalExecute(Parameters parameters)
		{
			parameters.AddProvider(new GISDocumentPreviewControl.GISDocumentPreviewProvider(parameters));
		}

		protected override ServiceMerit InternalQueryMerit(Parameters parameters)
		{
			// Every switch branch reassigns the merit, so this Fallback value is never returned.
			var merit = ServiceMerit.Fallback;
			switch (parameters.PreviewPreference)
			{
				case PreviewPreference.PreviewMore:
					merit = ServiceMerit.Normal;
					break;
				case PreviewPreference.PreviewMore2:
					merit = ServiceMerit.Normal;
					break;
				case PreviewPreference.PreviewList:
					merit = ServiceMerit.Uncapable;
					break;

				default:
					merit = ServiceMerit.Uncapable;
					break;
			}

			return merit;
		}
	}
}
