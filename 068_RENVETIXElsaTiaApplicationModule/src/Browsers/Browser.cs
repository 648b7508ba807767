using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls.Lists;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.Browsers
{
    /// <summary>
    /// A base class for all browsers that display lists of the specified type.
    /// </summary>
    public abstract class Browser<TItem> : Browser where TItem : class
    {
        /// <summary>
        /// Bind the specified list to browser.
        /// </summary>
        /// <param name="oldList">Old instance of the list.</param>
        /// <param name="newList">New instance of the list.</param>
        protected abstract void BindList(GenericListView oldList, GenericListView newList);

        /// <summary>
        /// Initializes a new instance.
        /// </summary>
        public Browser()
        {
            // Only the parameterless constructor makes the browser its own DataContext; the
            // session constructor leaves that to the base.
            DataContext = this; // because of the commands

            CreateCommands();
        }

        public Browser(ProjectUiSession session) : base(session)
        {
            CreateCommands();
        }

        public static readonly DependencyProperty SelectedItemProperty = DependencyProperty.Register(
            "SelectedItem", typeof(Object), typeof(Browser<TItem>),
            new PropertyMetadata(null, SelectedItemChanged));

        /// <summary>
        /// The default is an empty array, not null, and every value passes CoerceArray before it is
        /// stored.
        /// </summary>
        public static readonly DependencyProperty SelectedItemsProperty = DependencyProperty.Register(
            "SelectedItems", typeof(Object[]), typeof(Browser<TItem>),
            new PropertyMetadata(Array.Empty<Object>(), SelectedItemsChanged, CoerceSelectedItems));

        /// <summary>
        /// Gets/sets single selected item (entity).
        /// </summary>
        public Object SelectedItem
        {
            get
            {
                return GetValue(SelectedItemProperty);
            }
            set
            {
                SetValue(SelectedItemProperty, value);
            }
        }

        private static void SelectedItemChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((Browser<TItem>) d).SelectedItemChanged();
        }

        private void SelectedItemChanged()
        {
            // SelectedEntity is derived from the item each time it changes, so it never lags
            // behind SelectedItem.
            SelectedEntity = GetSelectedEntity();

            // raise commands since their canexecute methods depend on it

            OnPropertyChanged("HasSelectedItem"); // refresh can execute status of commands
        }

        /// <summary>
        /// Gets/sets collection of selected items (entities).
        /// </summary>
        public Object[] SelectedItems
        {
            get
            {
                return (Object[]) GetValue(SelectedItemsProperty);
            }
            private set
            {
                SetValue(SelectedItemsProperty, value);
            }
        }

        private static void SelectedItemsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            Browser<TItem> browserControl = (Browser<TItem>) d;

            // Before a list is attached there is nothing to sync; ItemsListChanged applies the
            // stored selection once a list arrives.
            if (browserControl.ItemsList == null) return;

            var oldSelectedItems = (Object[]) e.OldValue;
            var selectedItems = (Object[]) e.NewValue;

            // have to check, may be a consequence of setting back the coerced value back (from coerce callback below)

            if (!HasArrayChanged(oldSelectedItems, selectedItems)) return;

            SetSelection(browserControl.ItemsList, selectedItems);

            // A multiple or empty selection has no single entity, so SelectedEntity is cleared;
            // with exactly one item it is derived again from the current SelectedItem.
            if (selectedItems.Length != 1) browserControl.SelectedEntity = null;
            else browserControl.SelectedEntity = browserControl.GetSelectedEntity();

            browserControl.OnPropertyChanged("HasSelectedItems");
            browserControl.OnPropertyChanged("HasSingleSelectedItem");
        }

        private static Object CoerceSelectedItems(DependencyObject d, Object baseValue)
        {
            return CoerceArray(baseValue);
        }

        /// <summary>
        /// Updates the browser SelectedItems on SelectionChanged of the control.
        /// </summary>
        private void ItemsList_SelectionChanged(Object sender, SelectionChangedEventArgs e)
        {
            // Only items of TItem or entity view models count; anything else the list holds, such
            // as placeholder rows, is dropped, so SelectedItems can be shorter than the list's
            // selection.
            var selectedItems = ((ListBox) ItemsList).SelectedItems.Cast<Object>().Where(item => item is TItem || item is UI.ViewModels.IEntityViewModel).ToArray();

            // this is much easier than changing the way selected items binding works and/or coerce callback

            if (!HasArrayChanged(SelectedItems, selectedItems)) return;

            SelectedItems = selectedItems;
        }

        /// <summary>
        /// Gets a value indicating whether there are selected items.
        /// </summary>
        protected override Boolean HasSelectedItem => SelectedItem != null;

        protected override Boolean HasSelectedItems => SelectedItems != null && SelectedItems.Length > 0;

        protected override Boolean HasSingleSelectedItem => SelectedItems != null && SelectedItems.Length == 1;

        #region Internal and protected methods

        /// <summary>
        /// Change binding of ItemsList for the browser.
        /// </summary>
        /// <param name="oldList">Old instance of the list.</param>
        /// <param name="newList">New instance of the list.</param>
        protected override void ItemsListChanged(GenericListView oldList, GenericListView newList)
        {
            BindList(oldList, newList);

            // The two-way binding keeps SelectedItem and the list's single selection in step in
            // both directions.
            Rebind(newList, "SelectedItem", this, this, SelectedItemProperty, BindingMode.TwoWay);

            // The handler moves with the list so a replaced list can no longer push its selection
            // into this browser.
            if (oldList != null) oldList.SelectionChanged -= ItemsList_SelectionChanged;
            if (newList != null) newList.SelectionChanged += ItemsList_SelectionChanged;

            // A new list starts out unselected, so the browser's current selection is pushed onto
            // it after binding.
            SetSelection(newList, SelectedItems);
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Create browser commands.
        /// </summary>
        private void CreateCommands()
        {
        }
        
        #endregion

        #region Properties

        /// <summary>
        /// Gets the property indicating if the browsers has single item
        /// selected.
        /// </summary>
        protected Boolean IsSingleSelection => SelectedItems is { Length: 1 };

        #endregion
    }
}
