using RENVETIX.ElsaTia.ApplicationModules.Managers;
using RENVETIX.ElsaTia.ApplicationModules.Managers.TagGroups;
using RENVETIX.ElsaTia.UI.Ribbons;

// ReSharper disable once CheckNamespace
namespace RENVETIX.ElsaTia.ApplicationModules.QueryEditors.Services
{
    /// <summary>
    /// Contributes this module's ribbon templates and tabs to the code groups manager.
    /// </summary>
    internal class TagGroupsManagerRibbonExtensionServiceImplementation : TagGroupsManagerRibbonExtensionService
    {
        protected override void InternalExecute(Parameters parameters)
        {
            // The templates are built around the manager from the parameters; the tabs need no
            // arguments.
            parameters.AddRibonItems(new TagGroupsManagerRibbonTemplates(parameters.ViewModel), new TagGroupsManagerRibbonTabs());
        }
    }
}
