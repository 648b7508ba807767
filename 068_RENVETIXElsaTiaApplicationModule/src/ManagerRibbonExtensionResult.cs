/*
 * Carries two parallel read-only lists, ribbon template collections and ribbon tab collections,
 * which are filled pair by pair, so the same index refers to one contribution.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Managers
{
   using System.Collections.Generic;
   using RENVETIX.ElsaTia.UI.Ribbons;

   public struct ManagerRibbonExtensionResult
   {
      public readonly IReadOnlyList<RibbonTemplateCollection> Templates;
      public readonly IReadOnlyList<RibbonTabsCollection> RibbonTabs;

      public ManagerRibbonExtensionResult(
         IReadOnlyList<RibbonTemplateCollection> templates,
         IReadOnlyList<RibbonTabsCollection> ribbonTabs)
      {
         this = new ManagerRibbonExtensionResult();
         this.Templates = templates;
         this.RibbonTabs = ribbonTabs;
      }
   }
}
