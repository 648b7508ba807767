/*
 * Ribbon view model for a document groups manager; all smart group command behavior comes from the
 * shared base class.
 */
using RENVETIX.ElsaTia.ApplicationModules.Managers.DocumentGroups;

using static RENVETIX.ElsaTia.Common.Contract;

namespace RENVETIX.ElsaTia.ApplicationModules.QueryEditors.ViewModels
{
    /// <summary>
    /// Implements the application actions for mananaging document groups.
    /// </summary>
    public class DocumentGroupsManagerRibbonViewModel : GroupsManagerRibbonViewModel
    {
        #region * Constructors *

        /// <summary>
        /// Passes the manager to the base constructor, which rejects null and builds the edit
        /// command.
        /// </summary>
        public DocumentGroupsManagerRibbonViewModel(DocumentGroupsManager manager) : base(manager) { }

        #endregion
    }
}
