using RENVETIX.ElsaTia.UI.Ribbons;

namespace RENVETIX.ElsaTia.ApplicationModules.Developer.DocumentViewer
{
   /// <summary>
   /// Developer ribbon tabs added to the document viewer host for PDF documents; it holds no tabs
   /// of its own yet.
   /// </summary>
   public class PDFDebugDocumentViewerHostRibbonTabs : RibbonTabsCollection
   {
   }
}
