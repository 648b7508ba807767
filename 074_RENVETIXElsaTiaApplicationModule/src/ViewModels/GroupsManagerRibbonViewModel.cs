/*
 * Ribbon view model that holds a group manager and one command that opens the smart group editor
 * for the manager's selected item. The constructor stores the manager before building the command,
 * because the command observes the manager and both handlers read its SelectedItem.
 */
using System.Linq.Expressions;

using RENVETIX.ElsaTia.ApplicationModules.Managers.Groups;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Services;

using static RENVETIX.ElsaTia.Common.Contract;
using static RENVETIX.ElsaTia.UI.ObserverCommandExtensions;

namespace RENVETIX.ElsaTia.ApplicationModules.QueryEditors.ViewModels
{
    /// <summary>
    /// Base class for managing groups. Implements the shared behavior.
    /// </summary>
    public class GroupsManagerRibbonViewModel : ViewModelBase
    {
        #region * Public Properties *

        public GroupManager Manager { get; }

        public PropertyObserverCommand EditSmartGroupCommand { get; private set; } = null!;

        #endregion

        #region * Constructors *

        public GroupsManagerRibbonViewModel(GroupManager manager)
        {
            RequiresNotNull(manager, nameof(manager));

            Manager = manager;

            CreateCommands();
        }

        private void CreateCommands()
        {
            // The two expressions give the observed property path: Manager first, then its
            // SelectedItem.
            EditSmartGroupCommand = this.CreatePropertyObserverCommand(EditSmartGroupCommand_CanExecute, EditSmartGroupCommand_Execute, source => source.Manager, subject => subject.SelectedItem);
        }

        #endregion

        private void EditSmartGroupCommand_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs e)
        {
            var smartGroup = Manager.SelectedItem as Group;

            // Enabled only for a selected Group whose IsSmart is true; no selection or a non-group
            // item leaves the command disabled.
            e.CanExecute = smartGroup != null && smartGroup.IsSmart;
        }

        private void EditSmartGroupCommand_Execute(object sender, ObserverCommand.ExecuteEventArgs e)
        {
            // A parameter that is not a string gives a null IconPath; Floating follows the
            // manager's PrimaryItem.
            var iconPath = e.Parameter as string;

            var args = new DefaultOpenSmartGroupEditorService.Parameters()
            {
                SmartGroup = Manager.SelectedItem as Group,
                IconPath = iconPath,
                Floating = Manager.PrimaryItem.IsFloating
            };

            DefaultOpenSmartGroupEditorService.Execute(Manager.Session, args);
        }
    }
}
