namespace RENVETIX.ElsaTia.ApplicationModules.Managers.MemoGroups
{
    using RENVETIX.ElsaTia.Model.Core;

    /// <summary>
    /// Service that adds ribbon extensions to the MemoGroupsManager.
    /// </summary>
    public abstract class MemoGroupsManagerRibbonExtensionService : ManagerRibbonExtensionService<MemoGroupsManager>
    {
        /// <summary>
        /// Calls the "Execute"-method on the actual service
        /// </summary>
        /// <param name="session">the current session</param>
        /// <param name="viewModel">the current view model</param>
        /// <returns>the extensions</returns>
        public static ManagerRibbonExtensionResult Execute(ProjectSession session, MemoGroupsManager viewModel)
        {
            // The generic Execute is called with this class as the type argument, so the memo
            // groups manager gets the extensions registered for this service type.
            return Execute<MemoGroupsManagerRibbonExtensionService>(session, viewModel);
        }
    }
}
