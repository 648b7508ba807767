/*
 * Registers multimedia previews with the preview service framework. For the Normal, Adaptive and
 * LowResolution preferences it adds one audio provider and one video provider, each carrying the
 * requested preference, and reports Normal merit. Any other preference adds no providers and
 * reports Uncapable.
 */
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.Documents.Preview;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Multimedia.Preview
{
    class MultimediaDocumentPreviewProviderService : DocumentPreviewProviderService
    {
        protected override void InternalExecute(Parameters parameters)
        {
            // Both branches add the same pair of providers. The forwarded preference is what makes
            // the controls differ in layout and in whether the player is opened.
            switch (parameters.PreviewPreference)
            {
                case PreviewPreference.Normal:
                case PreviewPreference.Adaptive:
                    parameters.AddProvider(MultimediaDocumentPreviewControl.GetAudioDocumentPreviewProvider(parameters.PreviewPreference));
                    parameters.AddProvider(MultimediaDocumentPreviewControl.GetVideoDocumentPreviewProvider(parameters.PreviewPreference));
                    break;
                case PreviewPreference.LowResolution:
                    parameters.AddProvider(MultimediaDocumentPreviewControl.GetAudioDocumentPreviewProvider(parameters.PreviewPreference));
                    parameters.AddProvider(MultimediaDocumentPreviewControl.GetVideoDocumentPreviewProvider(parameters.PreviewPreference));
                    break;
                default:
                    break;
            }
        }

        protected override ServiceMerit InternalQueryMerit(Parameters parameters)
        {
            // The Fallback start value is always overwritten, because every case of the switch,
            // including the default, assigns a merit.
            ServiceMerit merit = ServiceMerit.Fallback;

            switch (parameters.PreviewPreference)
            {
                case PreviewPreference.Adaptive:
                    merit = ServiceMerit.Normal;
                    break;
                case PreviewPreference.Normal:
                    merit = ServiceMerit.Normal;
                    break;
                case PreviewPreference.LowResolution:
                    merit = ServiceMerit.Normal;
                    break;
                default:
                    merit = ServiceMerit.Uncapable;
                    break;
            }

            return merit;
        }
    }
}
