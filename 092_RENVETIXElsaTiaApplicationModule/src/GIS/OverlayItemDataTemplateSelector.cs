/*
 * Chooses the overlay template for annotation groups shown on the map. It uses the map viewer's
 * GISLocationOverlayTemplate resource and falls back to the default template for any other item,
 * when there is no host or map viewer, or when the resource is missing.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.UI.Documents.AnnotationModel;
using RENVETIX.ElsaTia.UI.Documents.Overlay;
using System.Windows;
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.GIS;

internal class OverlayItemDataTemplateSelector : DataTemplateSelector
{
    private readonly DocumentOverlay DocumentOverlay;
    internal OverlayItemDataTemplateSelector(DocumentOverlay overlay)
    {
        Contract.RequiresNotNull(overlay, nameof(overlay));
        // The overlay is stored rather than its host, because the host is read on every selection
        // and may not be attached yet when the selector is built.
        DocumentOverlay = overlay;
    }

    public override DataTemplate SelectTemplate(object item, DependencyObject container)
    {
        if (!(item is AnnotationGroup))
            return base.SelectTemplate(item, container);

        if (DocumentOverlay.DocumentViewerHost == null)
            return base.SelectTemplate(item, container);

        var doc = DocumentOverlay.DocumentViewerHost.DocumentViewer as GMapDocumentViewer;
        if (doc == null)
            return base.SelectTemplate(item, container);

        // FindResource searches the viewer's resource lookup chain, and the cast yields null if
        // the resource is not a DataTemplate.
        var template = doc.FindResource("GISLocationOverlayTemplate".NlsNeutral()) as DataTemplate;
        if (template != null)
            return template;

        return base.SelectTemplate(item, container);
    }
}
