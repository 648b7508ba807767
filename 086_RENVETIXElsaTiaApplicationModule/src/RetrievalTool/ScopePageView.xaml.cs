/*
 * Passes the scope page's list interactions to its ScopePageViewModel. Four handlers forward the
 * checked items of the document-group, tag, tag-group and document lists to matching view-model
 * methods. On load it registers Delete and F2 key bindings from the view model. Outside document
 * scope, loading also expands the tag tree so every selected tag and its ancestors are visible.
 * Mouse presses inside the page report which named GenericListView was hit, and the session is
 * read from the view model.
 */
using RENVETIX.ElsaTia.ApplicationModules.Common.Lists;
using RENVETIX.ElsaTia.ApplicationModules.Common.Lists.ViewModel;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.Controls.Lists;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.RetrievalTool
{
    /// <summary>
    /// Interaction logic for ScopePageView.xaml
    /// </summary>
    public partial class ScopePageView : UserControl, UI.IProjectUiSessionAwareItem
    {
        #region Constructor

        public ScopePageView()
        {
            this.InitializeComponent();
        }

        #endregion Constructor

        #region Methods

        /// <summary>
        /// Delete and F2, without modifiers, invoke the view model's delete and rename commands
        /// anywhere within this page.
        /// </summary>
        private void RegisterKeyBindings(ScopePageViewModel scopePageViewModel)
            {
            InputBindings.Add(new KeyBinding(scopePageViewModel.KeyBindingDeleteCommand, System.Windows.Input.Key.Delete, ModifierKeys.None));
            InputBindings.Add(new KeyBinding(scopePageViewModel.KeyBindingRenameCommand, System.Windows.Input.Key.F2, ModifierKeys.None));
            }

        private void DocumentGroupModelList_CheckedItemsChanged(object sender, EventArgs e)
            {
            var scopePageViewModel = this.DataContext as ScopePageViewModel;

            if (scopePageViewModel != null)
                {
                // The list's arguments carry its checked items, which are handed to the view model
                // as they are.
                var checkedItems = e as CheckedItemsEventArgs;
                scopePageViewModel.CheckedDocumentGroupItemsChanged(checkedItems.CkeckedItems);
                }
            }

        private void TagModelList_CheckedItemsChanged(object sender, EventArgs e)
            {
            var scopePageViewModel = this.DataContext as ScopePageViewModel;

            if (scopePageViewModel != null)
                {
                var checkedItems = e as CheckedItemsEventArgs;
                scopePageViewModel.CheckedTagItemsChanged(checkedItems.CkeckedItems);
                }
            }

        private void TagGroupModelList_CheckedItemsChanged(object sender, EventArgs e)
            {
            var scopePageViewModel = this.DataContext as ScopePageViewModel;

            if (scopePageViewModel != null)
                {
                var checkedItems = e as CheckedItemsEventArgs;
                scopePageViewModel.CheckedTagGroupItemsChanged(checkedItems.CkeckedItems);
                }
            }

        private void DocumentModelList_CheckedItemsChanged(object sender, EventArgs e)
            {
            var scopePageViewModel = this.DataContext as ScopePageViewModel;

            if (scopePageViewModel != null)
                {
                var checkedItems = e as CheckedItemsEventArgs;
                scopePageViewModel.CheckedDocumentItemsChanged(checkedItems.CkeckedItems);
                }
            }

        /// <summary>
        /// Returns null when DataContext is not a ScopePageViewModel.
        /// </summary>
        UI.ProjectUiSession UI.IProjectUiSessionAwareItem.Session
            {
            get 
                { 
                var scopePageViewModel = this.DataContext as ScopePageViewModel;

                return scopePageViewModel?.Session;
                }
            }

        private void ScopePageView_Loaded(object sender, RoutedEventArgs e)
            {
            var scopePageViewModel = this.DataContext as ScopePageViewModel;

            if (scopePageViewModel != null)
                {
                RegisterKeyBindings(scopePageViewModel);

                // The tag tree is expanded only when IsDocumentScope is false.
                if (!scopePageViewModel.IsDocumentScope)
                    {
                    var tagViewels = scopePageViewModel.AllTagViewModels;

                    // expand all parents of selected items
                    foreach(var each in scopePageViewModel.SelectedTagScopeItems)
                        {
                        ExpandParent(each.Tag, tagViewels);
                        }
                    }
                }
            }

        /// <summary>
        /// Recurses to the root first, so expansion goes top-down: for a tag C under B under A, A
        /// is expanded, then B, then C. The tag itself is expanded as well. A tag with no view
        /// model in tagModels is skipped, but its ancestors are still handled.
        /// </summary>
        private void ExpandParent(Tag tag, HashSet<TagViewModel> tagModels)
            {
            if (tag.Parent != null)
                {
                ExpandParent(tag.Parent, tagModels);
                }

            TagViewModel vm = tagModels.FirstOrDefault(vm => vm.Tag == tag);

            if(vm != null)
                {
                this.TagList.ExpandCollapseItem(vm, true, false);
                }
            }

        #endregion
        /// <summary>
        /// Runs in the tunneling phase, so it sees a press before the child lists do. It walks up
        /// from the element actually hit to the nearest GenericListView and passes that list's Name
        /// to the view model. Presses outside any such list are ignored.
        /// </summary>
        protected override void OnPreviewMouseDown(MouseButtonEventArgs e)
        {
            if (DataContext is ScopePageViewModel scopePageViewModel)
            {
                if (e.OriginalSource is System.Windows.DependencyObject depObj)
                {
                    GenericListView rlv = UI.UiControlExtensions.GetParentByType(depObj, typeof(GenericListView)) as GenericListView;
                    if (rlv != null)
                        {
                        scopePageViewModel.HandleListViewMouseDown(rlv.Name);
                        }
                }
            }
        }
    }
}
