/*
 * Preview provider service of last resort: each execution adds one provider whose visual is a
 * centered TextBlock showing the localized "preview is unavailable" text for any location context
 * or source. The service reports ServiceMerit.Fallback, and its provider reports
 * PreviewMerit.Fallback for every input, a null source included.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;

namespace RENVETIX.ElsaTia.UI.Documents.Preview;

/// <summary>
///     Service that supplies preview providers
/// </summary>
internal class FallbackDocumentPreviewProviderService : DocumentPreviewProviderService
{
    #region Service related

    /// <summary>
    ///     Execute this service
    /// </summary>
    /// <param name="parameters"></param>
    protected override void InternalExecute(Parameters parameters)
    {
        // A fresh provider is added on each execution, so each request's Parameters gets its own
        // instance.
        parameters.AddProvider(new FallbackDocumentPreviewProvider());
    }

    /// <summary>
    ///     Query the service merit
    /// </summary>
    /// <param name="parameters"></param>
    /// <returns></returns>
    protected override ServiceMerit InternalQueryMerit(Parameters parameters)
    {
        return ServiceMerit.Fallback;
    }

    #endregion

    #region Nested type: FallbackDocumentPreviewProvider

    private class FallbackDocumentPreviewProvider : IDocumentPreviewProvider
    {
        /// <summary>
        /// The visual must be the TextBlock from CreateVisual; any other Visual makes these casts
        /// throw InvalidCastException.
        /// </summary>
        public void Clear(IPreviewer previewer, Visual visual)
        {
            ((TextBlock)visual).Text = null;
        }

        public Visual CreateVisual(IPreviewer previewer)
        {
            return new TextBlock
                   {
                       HorizontalAlignment = HorizontalAlignment.Center,
                       VerticalAlignment = VerticalAlignment.Center
                   };
        }

        public void Display(IPreviewer previewer, Visual visual, LocationContext context, bool forceUpdate)
        {
            ((TextBlock)visual).Text = UiStrings.Global__Preview_is_unavailable.UiString();
        }

        public void Display(IPreviewer previewer, Visual visual, Source source, ILocation location, bool forceUpdate)
        {
            ((TextBlock)visual).Text = UiStrings.Global__Preview_is_unavailable.UiString();
        }

        /// <summary>
        /// Left empty; this provider attaches nothing to the TextBlock that would need detaching.
        /// </summary>
        public void DisposeVisual(IPreviewer previewer, Visual visual)
        {
        }

        public PreviewMerit GetMerit(IPreviewer previewer, Source source, ILocation location)
        {
            return PreviewMerit.Fallback;
        }
    }

    #endregion
}
