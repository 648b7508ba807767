/*
 * Code-behind for the debug document viewer host's XAML ribbon tabs; constructing it only loads
 * the markup.
 */
using RENVETIX.ElsaTia.UI.Ribbons;

namespace RENVETIX.ElsaTia.ApplicationModules.Developer.DocumentViewer
{
   public partial class DebugDocumentViewerHostRibbonTabs : RibbonTabsCollection
   {
      public DebugDocumentViewerHostRibbonTabs()
      {
         InitializeComponent();
      }
   }
}
