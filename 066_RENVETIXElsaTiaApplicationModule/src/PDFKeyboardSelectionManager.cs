/*
 * Keyboard selection manager for PDF documents. It exposes the overlay's hosted viewer as an
 * IPDFDocumentViewer, which is null when there is no host or no PDF viewer, and it offers an
 * I-beam selection cursor.
 */
using RENVETIX.ElsaTia.UI.Documents.Overlay;
using RENVETIX.ElsaTia.UI.Documents.Selection;
using System.Windows.Input;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.PDF
{
  internal class PDFKeyboardSelectionManager : KeyboardSelectionManager
  {
    internal IPDFDocumentViewer DocumentViewer => DocumentOverlay.DocumentViewerHost?.DocumentViewer as IPDFDocumentViewer;

    public PDFKeyboardSelectionManager( DocumentOverlay documentOverlay )
      : base( documentOverlay ) {
    }

    public virtual Cursor SelectionCursor => Cursors.IBeam;
  }
}
