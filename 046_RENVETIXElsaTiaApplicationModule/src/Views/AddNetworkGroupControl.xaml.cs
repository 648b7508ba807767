/*
 * Hosts a pick list of network groups and passes user input on to an AddNetworkGroupControlVM.
 * Double-clicks and Return presses reach the view model through its behaviour interfaces, and
 * every selection change rewrites its SelectedNetworkViewGroups. The session given to the
 * constructor is kept for IProjectUiSessionAwareItem.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using RENVETIX.ElsaTia.ApplicationModules.Common;
using RENVETIX.ElsaTia.ApplicationModules.Common.Lists;
using RENVETIX.ElsaTia.ApplicationModules.Common.Lists.ViewModel;
using RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.UI.ViewModels;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.Views
{
    /// <summary>
    /// Interaction logic for AddNetworkGroupControl.xaml
    /// </summary>
    public partial class AddNetworkGroupControl : UserControl, IDoubleClickConsumer, IKeyboardClickConsumer, IProjectUiSessionAwareItem
    {
        /// <summary>
        /// Static, so all instances of this control share one user project setting, identified by
        /// the Guid below, for the item list's details view.
        /// </summary>
        public static readonly ProjectSetting<SimpleValueDictionary> ItemsListDetailsViewSettings =
            new UserProjectSetting<SimpleValueDictionary>(
                new SimpleValueDictionarySettingDefinition(new Guid("{D4E54AE7-22C3-44C4-89B1-1C98E8C1ED75}".NlsNeutral()))
            );

        private ProjectUiSession UiSession { get; }
        /// <summary>
        /// Explicit interface member that exposes the session stored by the constructor.
        /// </summary>
        ProjectUiSession IProjectUiSessionAwareItem.Session => UiSession;
        public AddNetworkGroupControl(ProjectUiSession session, AddNetworkGroupControlVM vm)
        {
            UiSession = session;
            DataContext = vm;
            // DataContext is assigned first so the elements built by InitializeComponent inherit
            // the view model. PART_List only exists after InitializeComponent, so it is wired up
            // afterwards.
            InitializeComponent();

            // With a null view model, the list is not given this control as its consumer.
            if (DataContext != null)
            {
                PART_List.Consumer = this;
                PART_List.KeyboardConsumer = this;
            }
        }

        public void DoubleClickedOnto(IEntityViewModel model)
        {
            // The pattern test fails when DataContext is null or does not implement
            // IDoubleClickBehaviour, and the call then does nothing.
            if (DataContext is not IDoubleClickBehaviour vm)
            {
                return;
            }

            // The view model's handler runs inside PART_List.KeepSelection instead of being called
            // directly.
            PART_List.KeepSelection(() =>
            {
                vm.DoubleClick(model);
            });
        }

        public void PressReturn(IEntityViewModel model)
        {
            // Same guard as for double-clicks, here for IKeyboardClickBehaviour.
            if (DataContext is not IKeyboardClickBehaviour vm)
            {
                return;
            }

            PART_List.KeepSelection(() =>
            {
                vm.ReturnPressed(model);
            });
        }

        private void NetworkViewList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
          
            if (DataContext is AddNetworkGroupControlVM vm && sender is NetworkGroupModelList list)
            {
                // The collection is cleared and refilled on every change, so it always mirrors the
                // whole current selection. For example, selecting groups A and B and then
                // deselecting A leaves only B's Group. Rows that are not NetworkGroupViewModel are
                // skipped.
                vm.SelectedNetworkViewGroups.Clear();
                foreach (var item in list.SelectedItems)
                {
                    if (item is NetworkGroupViewModel model)
                    {
                        vm.SelectedNetworkViewGroups.Add(model.Group);
                    }
                }
            }
        }
    }
}
