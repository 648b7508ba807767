/*
 * Notifies the map document viewer once a mouse selection drag ends, after the base session has
 * completed its own handling.
 */
using System.Windows;
using RENVETIX.ElsaTia.UI.Documents;
using RENVETIX.ElsaTia.UI.Documents.AnnotationModel;
using RENVETIX.ElsaTia.UI.Documents.Selection;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.GIS
{
    internal class GISMouseSelectSession : MouseSelectSession
    {
        public GISMouseSelectSession(SelectionAnnotationGroup annotationGroup, MouseSelectionManager manager, Point originalPosition) :
            base(annotationGroup, manager, originalPosition)
        {
        }

        public override void Completed(double horizontalChange, double verticalChange)
        {
            base.Completed(horizontalChange, verticalChange);

            // The cast yields null when the host shows another viewer type, and the
            // null-conditional chain then skips the notification without throwing.
            var documentViewer = Manager.DocumentOverlay?.DocumentViewerHost?.DocumentViewer as GMapDocumentViewer;
            documentViewer?.OnSearchSelectionChanged();
        }
    }
}
