/*
 * Adds the developer module's entries to the document manager ribbon. When the service runs, it
 * builds the merge-command templates, bound to the manager's view model, and the matching ribbon
 * tabs, and hands both to the parameters.
 */
using RENVETIX.ElsaTia.ApplicationModules.Managers;
using RENVETIX.ElsaTia.ApplicationModules.Managers.Documents;
using RENVETIX.ElsaTia.UI.Ribbons;

namespace RENVETIX.ElsaTia.ApplicationModules.Developer.DocumentManagerExtensions
{
   class DocumentManagerRibbonExtensionServiceImplementation : DocumentsManagerRibbonExtensionService
   {
      protected override void InternalExecute(Parameters parameters)
      {
         parameters.AddRibonItems(new DocumentManagerRibbonTemplates(parameters.ViewModel), new DocumentManagerRibbonTabs());
      }
   }
}
