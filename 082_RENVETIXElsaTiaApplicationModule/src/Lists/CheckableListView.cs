using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls.Primitives;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls.Lists;
using RENVETIX.ElsaTia.UI.ViewModels;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Lists
{
    /// <summary>
    /// A <see cref="GenericListView"/> whose rows carry check boxes. Every check or uncheck of a
    /// row's check box raises <see cref="CheckedItemsChanged"/> with all checked rows. An activated
    /// row can be handed to a <see cref="Consumer"/> (or, for the Return key, a
    /// <see cref="KeyboardConsumer"/>) instead of running the list's own default action.
    /// </summary>
    public class CheckableListView : GenericListView
    {
        /// <summary>
        /// Raised with <see cref="CheckedItemsEventArgs"/> holding every checked row.
        /// </summary>
        public event EventHandler CheckedItemsChanged;

        public CheckableListView()
        {
            AddHandler(ToggleButton.CheckedEvent, new RoutedEventHandler(Row_CheckedChanged));
            AddHandler(ToggleButton.UncheckedEvent, new RoutedEventHandler(Row_CheckedChanged));
        }

        /// <summary>
        /// Takes activated rows (double click, and Return when no <see cref="KeyboardConsumer"/> is set).
        /// </summary>
        public IDoubleClickConsumer Consumer { get; set; }

        /// <summary>
        /// Takes rows activated with the Return key.
        /// </summary>
        public IKeyboardClickConsumer KeyboardConsumer { get; set; }

        /// <summary>
        /// Whether a double click runs the list's own default action; when false, only a
        /// <see cref="Consumer"/> gets it.
        /// </summary>
        public bool CanProcessDoubleClick { get; set; } = true;

        /// <summary>
        /// Hands the activated item to the consumers; true when one took it, or when it was a
        /// double click that the list must not process itself.
        /// </summary>
        protected bool DefaultActionHasBeenDoneByConsumer(IEntityViewModel item, bool wasMouseInitiated)
        {
            if (!wasMouseInitiated && KeyboardConsumer != null)
            {
                KeyboardConsumer.PressReturn(item);
                return true;
            }
            if (Consumer != null)
            {
                Consumer.DoubleClickedOnto(item);
                return true;
            }
            return wasMouseInitiated && !CanProcessDoubleClick;
        }

        private void Row_CheckedChanged(object sender, RoutedEventArgs e)
        {
            if (e.OriginalSource is not FrameworkElement { DataContext: ICheckableItem })
            {
                return;
            }

            var checkedItems = Items.OfType<IEntityViewModel>().Where(item => item is ICheckableItem { IsChecked: true }).ToList();
            CheckedItemsChanged?.Invoke(this, new CheckedItemsEventArgs(checkedItems));
        }
    }
}
