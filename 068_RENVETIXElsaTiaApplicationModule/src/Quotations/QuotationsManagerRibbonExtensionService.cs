/*
 * Runs the ribbon extensions of this service type for a quotations manager view model by handing
 * the type to the generic base Execute.
 */
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.Quotations
{
    public abstract class QuotationsManagerRibbonExtensionService : ManagerRibbonExtensionService<QuotationsManagerViewModel>
    {
        public static ManagerRibbonExtensionResult Execute(ProjectSession session, QuotationsManagerViewModel viewModel)
        {
            return Execute<QuotationsManagerRibbonExtensionService>(session, viewModel);
        }
    }
}
