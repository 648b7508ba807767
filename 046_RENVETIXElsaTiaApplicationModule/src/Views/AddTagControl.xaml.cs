/*
 * Hosts a checkable list of tags and folders and relays its input to an AddTagControlVM.
 * Double-click and Return go to the view model's behaviour interfaces through the list's
 * KeepSelection. The picked items come from the list's CheckedItemsChanged event, not from
 * selection: each change rebuilds both SelectedTags and SelectedFolders from the checked rows. The
 * session passed to the constructor is exposed through IProjectUiSessionAwareItem.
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
    /// Interaction logic for AddTagControl.xaml
    /// </summary>
    public partial class AddTagControl : UserControl, IDoubleClickConsumer, IKeyboardClickConsumer, IProjectUiSessionAwareItem
    {
        /// <summary>
        /// Static setting keyed by its own Guid and shared by all instances, for the flat item
        /// list's details view.
        /// </summary>
        public static readonly ProjectSetting<SimpleValueDictionary> ItemsListDetailsViewSettings =
            new UserProjectSetting<SimpleValueDictionary>(
                new SimpleValueDictionarySettingDefinition(new Guid("{5FFE27BB-4DC4-4B39-9CDB-49363AC50C17}".NlsNeutral()))
            );

        /// <summary>
        /// A second, separate setting with a different Guid, used for the hierarchical list's
        /// details view so that both layouts are stored apart.
        /// </summary>
        public static readonly ProjectSetting<SimpleValueDictionary> HierachicalItemsListDetailsViewSettings =
            new UserProjectSetting<SimpleValueDictionary>(
                new SimpleValueDictionarySettingDefinition(new Guid("{595993F6-76CC-4226-AE76-7E6521C96354}".NlsNeutral()))
            );

        private ProjectUiSession UiSession { get; }
        ProjectUiSession IProjectUiSessionAwareItem.Session => UiSession;
        public AddTagControl(ProjectUiSession session, AddTagControlVM vm)
        {
            UiSession = session;
            DataContext = vm;
            // PART_List exists only after InitializeComponent, so the consumers and the event
            // subscription are placed after it. DataContext is set first so the new elements
            // inherit it.
            InitializeComponent();

            if (DataContext != null)
            {
                PART_List.Consumer = this;
                PART_List.KeyboardConsumer = this;
                // This subscription is made only when a view model is present. Without it,
                // checking items never updates SelectedTags or SelectedFolders.
                PART_List.CheckedItemsChanged += TagList_CheckedItemsChanged;
            }
        }

        public void DoubleClickedOnto(IEntityViewModel model)
        {
            // A missing view model or one without IDoubleClickBehaviour makes the double-click a
            // no-op.
            if (DataContext is not IDoubleClickBehaviour vm)
            {
                return;
            }

            PART_List.KeepSelection(() =>
            {
                vm.DoubleClick(model);
            });
        }

        public void PressReturn(IEntityViewModel model)
        {
            // Return is ignored unless the view model implements IKeyboardClickBehaviour.
            if (DataContext is not IKeyboardClickBehaviour vm)
            {
                return;
            }

            PART_List.KeepSelection(() =>
            {
                vm.ReturnPressed(model);
            });
        }

        private void TagList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
          
        }

        private void TagList_CheckedItemsChanged(object sender, EventArgs e)
        {
            // Only CheckedItemsEventArgs carries the checked rows. Other argument types leave both
            // collections as they were.
            if (DataContext is AddTagControlVM vm && e is CheckedItemsEventArgs args)
            {
                // Both collections are cleared together, so after each event they hold exactly the
                // checked items. For example, with two tags and one folder checked, SelectedTags
                // has two entries and SelectedFolders has one.
                vm.SelectedTags.Clear();
                vm.SelectedFolders.Clear();
                // Each checked row lands in at most one collection. TagViewModel rows add their
                // Tag, FolderViewModel rows add their Folder, and any other row is skipped.
                foreach (IEntityViewModel model in args.CkeckedItems)
                {
                    if (model is TagViewModel tag)
                    {
                        vm.SelectedTags.Add(tag.Tag);
                    }
                    else if (model is FolderViewModel folder)
                    {
                        vm.SelectedFolders.Add(folder.Folder);
                    }
                }
            }
        }
    }
}
