/*
 * Ribbon view model for a memo groups manager; it adds nothing to the base class, which supplies
 * the smart group edit command tied to the manager's selection.
 */
using RENVETIX.ElsaTia.ApplicationModules.Managers.MemoGroups;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.UI.Services;

using static RENVETIX.ElsaTia.Common.Contract;

namespace RENVETIX.ElsaTia.ApplicationModules.QueryEditors.ViewModels
{
    /// <summary>
    /// Implements the application actions for mananaging memo groups.
    /// </summary>
    public class MemoGroupsManagerRibbonViewModel : GroupsManagerRibbonViewModel
    {
        #region * Constructors *

        public MemoGroupsManagerRibbonViewModel(MemoGroupsManager manager) : base(manager) { }

        #endregion
    }
}
