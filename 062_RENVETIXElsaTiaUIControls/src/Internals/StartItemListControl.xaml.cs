/*
 * Defines a user control that lists welcome-window items and exposes the items, a derived HasItems
 * flag and an icon layout as dependency properties. Whenever Items is replaced, its change
 * callback recomputes HasItems. When a context menu opens over the list, the menu is emptied and
 * the item under the cursor is asked to fill it. A menu left empty is not shown, and the list
 * selection is cleared. Closing the menu empties it again.
 */
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using RENVETIX.ElsaTia.UI.WelcomeWindow;
// ReSharper disable CoVariantArrayConversion

namespace RENVETIX.ElsaTia.UI.Controls.Internals
{
    /// <summary>
    /// Interaction logic for StartItemListControl.xaml
    /// </summary>
    public partial class StartItemListControl : UserControl
    {
        // ReSharper disable InconsistentNaming
        public static readonly DependencyProperty ItemsProperty = DependencyProperty.Register(
            "Items",
            typeof(IEnumerable<IWelcomeWindowItem>),
            typeof(StartItemListControl),
            new PropertyMetadata(null, ItemsChanged));

        /// <summary>
        /// Kept in step with Items by ItemsChanged. Only replacing the Items value fires that
        /// callback, so adding to or removing from the same collection does not update this flag.
        /// </summary>
        public static readonly DependencyProperty HasItemsProperty = DependencyProperty.Register(
            "HasItems",
            typeof(bool),
            typeof(StartItemListControl),
            new PropertyMetadata(false));

        public static readonly DependencyProperty IconsLayoutProperty = DependencyProperty.Register(
            "IconsLayout",
            typeof(IconsLayout),
            typeof(StartItemListControl),
            new PropertyMetadata(IconsLayout.Small));
        // ReSharper restore InconsistentNaming


        public StartItemListControl()
        {
            InitializeComponent();
        }


        public IEnumerable<IWelcomeWindowItem> Items
        {
            get { return (IEnumerable<IWelcomeWindowItem>)GetValue(ItemsProperty); }
            set { SetValue(ItemsProperty, value); }
        }

        private static void ItemsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = (StartItemListControl)d;

            var newValue = e.NewValue as IEnumerable<IWelcomeWindowItem>;
            // Any() stops at the first element. For example, null gives false, an empty list gives
            // false, and a list with one entry gives true.
            control.HasItems = newValue != null && newValue.Any();
        }

        public bool HasItems
        {
            get { return (bool)GetValue(HasItemsProperty); }
            private set { SetValue(HasItemsProperty, value); }
        }

        private void ItemsList_ContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            var source = e.Source as FrameworkElement;
            if (source == null)
                return;

            var contextMenu = source.ContextMenu;
            if (contextMenu == null)
                return;

            contextMenu.Items.Clear();
            // The cursor point is mapped from the element actually under the mouse into ItemsList
            // coordinates, so the index lookup works whichever child raised the event.
            var point = new Point(e.CursorLeft, e.CursorTop);
            var realSource = e.OriginalSource as UIElement;
            if (realSource != null)
                point = realSource.TranslatePoint(point, ItemsList);
            var itemAtPoint = ItemsList.ItemIndexAtPoint(point);
            // An index of -1 is read as no item under the cursor, which leaves item null and the
            // menu empty.
            var item = itemAtPoint == -1 ? null : ItemsList.Items[itemAtPoint] as IWelcomeWindowItem;

            // When an item returns false from AdjustContextMenu, anything it added is removed, so
            // its menu is treated as empty.
            if (item != null && !item.AdjustContextMenu(contextMenu))
                contextMenu.Items.Clear();

            // Marking the event handled stops the empty menu from being shown, and the selection
            // is cleared as well.
            if (contextMenu.Items.Count == 0)
            {
                e.Handled = true;             
                ItemsList.SelectedIndex = -1;
            }
        }


        private void ItemsList_ContextMenuClosing(object sender, ContextMenuEventArgs e)
        {
            var source = e.Source as FrameworkElement;
            if (source == null)
                return;

            var contextMenu = source.ContextMenu;
            if (contextMenu == null)
                return;

            // Emptying the menu on close as well as on open keeps one item's entries from showing
            // up under another.
            contextMenu.Items.Clear();
        }

        public IconsLayout IconsLayout
        {
            get { return (IconsLayout)GetValue(IconsLayoutProperty); }
            set { SetValue(IconsLayoutProperty, value); }
        }
    }
}
