/*
 * Mouse drag selection session for PDF documents. When it completes, it runs the base completion
 * first and then tells the hosted PDFDocumentViewer that its search selection changed.
 */
using RENVETIX.ElsaTia.UI.Documents.AnnotationModel;
using RENVETIX.ElsaTia.UI.Documents.Selection;
using System.Windows;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.PDF
{
  internal class PDFMouseSelectSession : MouseSelectSession
  {
    public PDFMouseSelectSession( SelectionAnnotationGroup annotationGroup, MouseSelectionManager manager, Point originalPosition )
      : base( annotationGroup, manager, originalPosition ) {
    }

    public override void Completed( double horizontalChange, double verticalChange ) {
      base.Completed( horizontalChange, verticalChange );
      // The null-conditional chain skips the notification when there is no overlay, no host, or a
      // viewer that is not a PDFDocumentViewer.
      if ( Manager.DocumentOverlay?.DocumentViewerHost?.DocumentViewer is PDFDocumentViewer pdfDocViewer ) {
        pdfDocViewer.OnSearchSelectionChanged();
      }
    }
  }
}
