/*
 * Previews a survey document at a specific location. GetMerit claims VerySpecific only when the
 * source has a medium with a current content handle, the medium type is TextSurvey, and the
 * location is a SurveyLocation. Otherwise it declines. CreateVisual picks the size-limited control
 * or the full control from the flag given at construction. Every other call casts the visual to
 * IPreviewVisual and forwards to it, so any visual passed in must implement that interface or the
 * cast throws InvalidCastException.
 */
using System.Windows.Media;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.UI.Documents.Preview;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Survey.Preview
{
    public class SurveyLocationPreviewProvider : IDocumentPreviewProvider
    {
        /// <summary>
        /// This flag is fixed for the provider's lifetime, so every visual from one provider is the
        /// same kind of control.
        /// </summary>
        private readonly bool _isList;

        public SurveyLocationPreviewProvider(bool isList)
        {
            _isList = isList;
        }

        public PreviewMerit GetMerit(IPreviewer previewer, Source source, ILocation location)
        {
            if (source is null) return PreviewMerit.NotApplicable;
            if (source.Medium is null) return PreviewMerit.NotApplicable;
            if (source.Medium.CurrentContentHandle is null) return PreviewMerit.NotApplicable;
            if (source.Medium.MediaType != MediaContentType.TextSurvey) return PreviewMerit.NotApplicable;
            if (location is not SurveyLocation) return PreviewMerit.NotApplicable;
            return PreviewMerit.VerySpecific;
        }

        public Visual CreateVisual(IPreviewer previewer)
        {
            if (_isList)
                return new SurveyLocationLimitedSizePreviewControl();
            else
                return new SurveyLocationPreviewControl();
        }

        public void Display(IPreviewer previewer, Visual visual, Source source, ILocation location, bool forceUpdate)
        {
            ((IPreviewVisual)visual).Display(previewer, source, location, forceUpdate);
        }

        public void Display(IPreviewer previewer, Visual visual, LocationContext context, bool forceUpdate)
        {
            ((IPreviewVisual)visual).Display(previewer, context, forceUpdate);
        }

        public void Clear(IPreviewer previewer, Visual visual)
        {
            ((IPreviewVisual)visual).Clear(previewer);
        }

        public void DisposeVisual(IPreviewer previewer, Visual visual)
        {
            ((IPreviewVisual)visual).Dispose(previewer);
        }
    }
}
