/*
 * Code-behind for the XAML-defined ribbon tabs that the document manager extension adds;
 * constructing it only loads the markup.
 */
using RENVETIX.ElsaTia.UI.Ribbons;

namespace RENVETIX.ElsaTia.ApplicationModules.Developer.DocumentManagerExtensions
{
   public partial class DocumentManagerRibbonTabs : RibbonTabsCollection
   {
      public DocumentManagerRibbonTabs()
      {
         InitializeComponent();
      }
   }
}
