/*
 * Gives memo managers a typed entry point: Execute passes the session and memos view model on to
 * the generic base Execute, with this abstract type as its type argument.
 */
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers.Memos;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.Memos
{
    public abstract class MemosManagerRibbonExtensionService : ManagerRibbonExtensionService<MemosManagerViewModel>
    {
        public new static ManagerRibbonExtensionResult Execute(ProjectSession session, MemosManagerViewModel viewModel)
        {
            return Execute<MemosManagerRibbonExtensionService>(session, viewModel);
        }
    }
}
