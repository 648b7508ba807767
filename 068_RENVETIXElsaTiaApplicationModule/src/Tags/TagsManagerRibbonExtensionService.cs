using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.Tags
{
    /// <summary>
    /// Resolves the ribbon extensions registered for the code manager by using this abstract type
    /// as the lookup key.
    /// </summary>
    public abstract class TagsManagerRibbonExtensionService : ManagerRibbonExtensionService<TagsManagerViewModel>
    {
        public static ManagerRibbonExtensionResult Execute(ProjectSession session, TagsManagerViewModel viewModel)
        {
            return Execute<TagsManagerRibbonExtensionService>(session, viewModel);
        }
    }
}
