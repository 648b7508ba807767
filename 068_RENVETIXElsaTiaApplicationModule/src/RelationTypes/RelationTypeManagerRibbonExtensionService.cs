using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.RelationTypes
{
    /// <summary>
    /// Resolves the ribbon extensions registered for the relation manager by using this abstract
    /// type as the lookup key.
    /// </summary>
    public abstract class RelationTypeManagerRibbonExtensionService : ManagerRibbonExtensionService<RelationTypeManagerViewModel>
    {
        public static ManagerRibbonExtensionResult Execute(ProjectSession session, RelationTypeManagerViewModel viewModel)
        {
            return Execute<RelationTypeManagerRibbonExtensionService>(session, viewModel);
        }
    }
}
