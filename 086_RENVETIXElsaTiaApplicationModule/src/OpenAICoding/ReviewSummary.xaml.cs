/*
 * Code-behind for the summary review page and its memo list. Each visibility change, on showing
 * and hiding alike, refreshes the session, gives the view model a callback that adds Delete and F2
 * key bindings to the memo list, and calls SetData. When the list loads, keyboard focus moves to
 * its first memo.
 */
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.OpenAICoding
{
    public partial class ReviewSummary : UserControl, IProjectUiSessionAwareItem
    {
        public ProjectUiSession Session { get; private set; }
        public ReviewSummary()
        {
            InitializeComponent();
        }
        private void ReviewSummary_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (DataContext is not ReviewSummaryViewModel vm)
                return;

            Session = vm.ProjectUiSession;

            // The callback is assigned only while none is set, so one supplied earlier is kept.
            // The view model decides when to call it.
            if (vm.SetInputBindings is null)
                vm.SetInputBindings = SetInputBindings;

            vm.SetData();

        }
        private void SetInputBindings()
        {
            if (DataContext is not ReviewSummaryViewModel viewModel)
                return;

            MemosList.InputBindings.Add(new KeyBinding(viewModel.DeleteKeyBindingCommand, Key.Delete, ModifierKeys.None));
            MemosList.InputBindings.Add(new KeyBinding(viewModel.RenameKeyBindingCommand, Key.F2, ModifierKeys.None));
        }
        private void MemosList_Loaded(object sender, RoutedEventArgs e)
        {
            ListBoxItem listBoxItem = null;
            Keyboard.ClearFocus();
            if (MemosList.Items.Count > 0)
            {
                MemosList.SelectedIndex = 0;
                listBoxItem = (ListBoxItem)MemosList.ItemContainerGenerator.ContainerFromIndex(0);
            }
            MemosList.UpdateLayout();

            // If the first item has no generated container yet, ContainerFromIndex returned null
            // and focus falls back to the list itself. An empty list takes the same branch.
            if (listBoxItem is null)
            {
                MemosList.Focus();
                Keyboard.Focus(MemosList);
                FocusManager.SetFocusedElement(this, MemosList);
            }
            else
            {
                listBoxItem.Focus();
                Keyboard.Focus(listBoxItem);
                FocusManager.SetFocusedElement(MemosList, listBoxItem);
            }
        }
    }
}
