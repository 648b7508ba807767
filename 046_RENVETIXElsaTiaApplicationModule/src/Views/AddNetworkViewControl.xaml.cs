/*
 * Hosts a pick list of network views and relays its input to an AddNetworkViewControlVM.
 * Double-click and Return go to the view model's IDoubleClickBehaviour and
 * IKeyboardClickBehaviour, each wrapped in the list's KeepSelection. Each selection change
 * rebuilds the view model's SelectedNetworks from the rows currently selected. The session passed
 * in is kept and exposed through IProjectUiSessionAwareItem.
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
    /// Interaction logic for AddNetworkViewControl.xaml
    /// </summary>
    public partial class AddNetworkViewControl : UserControl, IDoubleClickConsumer, IKeyboardClickConsumer, IProjectUiSessionAwareItem
    {
        /// <summary>
        /// Shared by every instance of this control, and keyed by its own Guid so it stays apart
        /// from the settings of the other add controls.
        /// </summary>
        public static readonly ProjectSetting<SimpleValueDictionary> ItemsListDetailsViewSettings =
            new UserProjectSetting<SimpleValueDictionary>(
                new SimpleValueDictionarySettingDefinition(new Guid("{2F563ADE-4DAD-4B9C-99BD-3DC6529FD6D3}".NlsNeutral()))
            );

        private ProjectUiSession UiSession { get; }
        ProjectUiSession IProjectUiSessionAwareItem.Session => UiSession;
        public AddNetworkViewControl(ProjectUiSession session, AddNetworkViewControlVM vm)
        {
            UiSession = session;
            DataContext = vm;
            // PART_List is created by InitializeComponent, so the consumer assignments must come
            // after this call. Setting DataContext before it lets the new elements inherit the
            // view model.
            InitializeComponent();

            // A null view model leaves the list without this control as its mouse and keyboard
            // consumer.
            if (DataContext != null)
            {
                PART_List.Consumer = this;
                PART_List.KeyboardConsumer = this;
            }
        }

        public void DoubleClickedOnto(IEntityViewModel model)
        {
            // A null DataContext, or one without IDoubleClickBehaviour, turns the double-click
            // into a no-op.
            if (DataContext is not IDoubleClickBehaviour vm)
            {
                return;
            }

            // The view model's handler is handed to KeepSelection instead of being invoked here.
            PART_List.KeepSelection(() =>
            {
                vm.DoubleClick(model);
            });
        }

        public void PressReturn(IEntityViewModel model)
        {
            // Return presses are ignored unless the view model implements IKeyboardClickBehaviour.
            if (DataContext is not IKeyboardClickBehaviour vm)
            {
                return;
            }

            PART_List.KeepSelection(() =>
            {
                vm.ReturnPressed(model);
            });
        }

        private void NetworkList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
          
            if (DataContext is AddNetworkViewControlVM vm)
            {
                // Only a NetworkViewModelList sender is handled. Events from any other source
                // leave SelectedNetworks untouched.
                if (sender is NetworkViewModelList list)
                {
                    // The collection is rebuilt from scratch rather than patched. With three rows
                    // selected it holds three NetworkView values, and after deselecting all it is
                    // empty.
                    vm.SelectedNetworks.Clear();
                    foreach (var item in list.SelectedItems)
                    {
                        if (item is NetworkViewModel model)
                        {
                            vm.SelectedNetworks.Add(model.NetworkView);
                        }
                    }
                }
            }
        }
    }
}
