/*
 * Adds the document-groups ribbon to a host. When the service runs, it passes the Parameters'
 * ViewModel as the manager for a new templates collection and adds that collection together with a
 * new tab collection.
 */
using RENVETIX.ElsaTia.ApplicationModules.Managers.DocumentGroups;
using RENVETIX.ElsaTia.ApplicationModules.Managers;
using RENVETIX.ElsaTia.UI.Ribbons;

// ReSharper disable once CheckNamespace
namespace RENVETIX.ElsaTia.ApplicationModules.QueryEditors.Services
{
    internal class DocumentGroupsManagerRibbonExtensionServiceImplementation : DocumentGroupsManagerRibbonExtensionService
    {
        protected override void InternalExecute(Parameters parameters)
        {
            parameters.AddRibonItems(new DocumentGroupsManagerRibbonTemplates(parameters.ViewModel), new DocumentGroupsManagerRibbonTabs());
        }
    }
}
