using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.Filters;

namespace RENVETIX.ElsaTia.UI.Controls.Lists;

/// <summary>
/// The list of entities that the managers, browsers and dialogs show. Its rows are
/// <see cref="GenericListViewItem"/>s, which hand drops and clicks back to the list. An activated
/// row (double click or Enter) raises <see cref="ItemAction"/>; when no handler takes it, the
/// list's <see cref="DefaultItemActionAsync"/> runs. Subclasses name the type of their items
/// (<see cref="ItemType"/>) and what a drop onto a row does.
/// </summary>
public class GenericListView : ListView, IReportSource
{
    public static readonly DependencyProperty ListModeProperty =
        DependencyProperty.Register(nameof(ListMode), typeof(ListMode), typeof(GenericListView), new PropertyMetadata(ListMode.Details));

    public static readonly DependencyProperty SessionProperty =
        DependencyProperty.Register(nameof(Session), typeof(ProjectUiSession), typeof(GenericListView), new PropertyMetadata(null));

    public static readonly DependencyProperty UiServiceProperty =
        DependencyProperty.Register(nameof(UiService), typeof(IUiService), typeof(GenericListView), new PropertyMetadata(null));

    /// <summary>
    /// The row that was pressed while it was part of a multiple selection: its selection is taken
    /// only when the button goes up again, so that the selection can be dragged as a whole.
    /// </summary>
    private GenericListViewItem PendingMouseDownItem;

    private MouseButtonEventArgs PendingMouseDownArgs;

    public GenericListView()
    {
        SelectionMode = SelectionMode.Extended;
    }

    /// <summary>
    /// Raised when a row is activated; a handler that sets Handled keeps the default action from
    /// running.
    /// </summary>
    public event EventHandler<ItemActionEventArgs> ItemAction;

    /// <summary>
    /// How the rows are shown (details, hierarchy, cloud…); the rows take it when they are made.
    /// </summary>
    public ListMode ListMode
    {
        get => (ListMode)GetValue(ListModeProperty);
        set => SetValue(ListModeProperty, value);
    }

    /// <summary>
    /// The project session of the entities shown.
    /// </summary>
    public ProjectUiSession Session
    {
        get => (ProjectUiSession)GetValue(SessionProperty);
        set => SetValue(SessionProperty, value);
    }

    /// <summary>
    /// The session, or null while the list has none.
    /// </summary>
    public ProjectUiSession SessionOrNull => Session;

    public IUiService UiService
    {
        get => (IUiService)GetValue(UiServiceProperty);
        set => SetValue(UiServiceProperty, value);
    }

    /// <summary>
    /// The type of the items that the list shows.
    /// </summary>
    public virtual Type ItemType => typeof(object);

    /// <summary>
    /// Whether the value is an item of the list: not null and of <see cref="ItemType"/>.
    /// </summary>
    protected virtual bool IsOfItemType(object value) => value != null && ItemType.IsInstanceOfType(value);

    /// <summary>
    /// The items of the list, filtered out or not; with sorted, in the list's sort order, else in
    /// the order of its source.
    /// </summary>
    public IEnumerable<TItem> GetAllItems<TItem>(bool sorted = false) where TItem : class
    {
        var source = (ItemsSource ?? Items).Cast<object>().ToList();
        if (!sorted || Items.SortDescriptions.Count == 0)
        {
            return source.OfType<TItem>().ToList();
        }
        var view = new ListCollectionView(source);
        foreach (var sortDescription in Items.SortDescriptions)
        {
            view.SortDescriptions.Add(sortDescription);
        }
        return view.Cast<object>().OfType<TItem>().ToList();
    }

    /// <summary>
    /// The items that the list shows (that pass its filter); with sorted, in the order shown, else
    /// in the order of its source.
    /// </summary>
    public IEnumerable<TItem> GetFilteredItems<TItem>(bool sorted = false) where TItem : class
    {
        var shown = Items.Cast<object>().ToList();
        if (sorted)
        {
            return shown.OfType<TItem>().ToList();
        }
        var shownSet = new HashSet<object>(shown);
        return (ItemsSource ?? Items).Cast<object>().Where(shownSet.Contains).OfType<TItem>().ToList();
    }

    /// <summary>
    /// The selected items; with sorted, in the order shown, else in the order of selecting.
    /// </summary>
    public IEnumerable<TItem> GetSelectedItems<TItem>(bool sorted = false) where TItem : class
    {
        if (!sorted)
        {
            return SelectedItems.OfType<TItem>().ToList();
        }
        var selected = new HashSet<object>(SelectedItems.Cast<object>());
        return Items.Cast<object>().Where(selected.Contains).OfType<TItem>().ToList();
    }

    /// <summary>
    /// Holds back the refreshing of the shown items until the returned object is disposed.
    /// </summary>
    public IDisposable DeferRefresh() => Items.DeferRefresh();

    /// <summary>
    /// Sorts and filters the shown items anew, after their values changed.
    /// </summary>
    public void Resort() => Items.Refresh();

    /// <summary>
    /// The property that the list is sorted by first; null while it is not sorted.
    /// </summary>
    public string ActiveSortPropertyName => Items.SortDescriptions.Count > 0 ? Items.SortDescriptions[0].PropertyName : null;

    /// <summary>
    /// The column that the list is sorted by when it gets new items and is not sorted yet.
    /// </summary>
    public string DefaultSortColumn { get; set; }

    public ListSortDirection DefaultSortDirection { get; set; } = ListSortDirection.Ascending;

    private ListViewGrouping _ListGrouping;

    /// <summary>
    /// The grouping of the shown items (by the grouping's column); null for none.
    /// </summary>
    public ListViewGrouping ListGrouping
    {
        get => _ListGrouping;
        set
        {
            _ListGrouping = value;
            Items.GroupDescriptions.Clear();
            if (value != null && !string.IsNullOrEmpty(value.ColumnName))
            {
                Items.GroupDescriptions.Add(new PropertyGroupDescription(value.ColumnName));
            }
        }
    }

    /// <summary>
    /// Called back with entities to show (for instance the ones that a drop created); null when
    /// nobody shows them.
    /// </summary>
    public Action<IReadOnlyList<Entity>, IReadOnlyList<Entity>> ShowEntities { get; set; }

    private FilterViewModel _AdvancedFilter;

    /// <summary>
    /// The filter of the advanced search: the list shows the items of its type that the filter
    /// lets through, anew whenever the filter asks for a refresh; null shows every item.
    /// </summary>
    public FilterViewModel AdvancedFilter
    {
        get => _AdvancedFilter;
        set
        {
            if (_AdvancedFilter != null)
            {
                _AdvancedFilter.Refresh -= AdvancedFilter_Refresh;
            }
            _AdvancedFilter = value;
            if (_AdvancedFilter != null)
            {
                _AdvancedFilter.Refresh += AdvancedFilter_Refresh;
            }
            ApplyAdvancedFilter();
        }
    }

    private void AdvancedFilter_Refresh(object sender, FilterViewModel.RefreshEventArgs e) => ApplyAdvancedFilter();

    private void ApplyAdvancedFilter() => Items.Filter = AdvancedFilter?.GetPredicateForType(ItemType);

    protected override void OnItemsSourceChanged(IEnumerable oldValue, IEnumerable newValue)
    {
        base.OnItemsSourceChanged(oldValue, newValue);
        if (!string.IsNullOrEmpty(DefaultSortColumn) && Items.SortDescriptions.Count == 0)
        {
            Items.SortDescriptions.Add(new SortDescription(DefaultSortColumn, DefaultSortDirection));
        }
    }

    /// <summary>
    /// What the list does with an activated item that no <see cref="ItemAction"/> handler took.
    /// </summary>
    protected virtual void DefaultItemActionAsync(object item, bool wasMouseInitiated)
    {
    }

    /// <summary>
    /// The effect of dropping onto the item at the index; null when the item takes no drop.
    /// </summary>
    protected virtual DragDropEffects? DefaultOnQueryDrop(DragEventArgs e, int itemIndex, object item) => null;

    /// <summary>
    /// Drops onto the item at the index and returns the effect.
    /// </summary>
    protected virtual DragDropEffects DefaultOnPerformDrop(DragEventArgs e, int itemIndex, object item) => DragDropEffects.None;

    /// <summary>
    /// The test of the simple search: items whose text holds the searched text, in any case.
    /// </summary>
    protected virtual Predicate<object> GetSimpleSearchFilter(string text)
        => item => item?.ToString()?.IndexOf(text ?? string.Empty, StringComparison.CurrentCultureIgnoreCase) >= 0;

    protected override DependencyObject GetContainerForItemOverride() => new GenericListViewItem(ListMode);

    protected override bool IsItemItsOwnContainerOverride(object item) => item is GenericListViewItem;

    internal DragDropEffects? OnQueryDrop(DragEventArgs e, GenericListViewItem item)
        => DefaultOnQueryDrop(e, ItemContainerGenerator.IndexFromContainer(item), ItemContainerGenerator.ItemFromContainer(item));

    internal DragDropEffects OnPerformDrop(DragEventArgs e, GenericListViewItem item)
        => DefaultOnPerformDrop(e, ItemContainerGenerator.IndexFromContainer(item), ItemContainerGenerator.ItemFromContainer(item));

    /// <summary>
    /// Claims a plain press on a row of a multiple selection, so that dragging keeps the
    /// selection; the row is selected alone when the button goes up without a drag.
    /// </summary>
    internal bool OnListViewItemMouseLeftButtonDown(GenericListViewItem item, MouseButtonEventArgs e)
    {
        PendingMouseDownItem = null;
        PendingMouseDownArgs = null;
        if (item.IsSelected && SelectedItems.Count > 1 && Keyboard.Modifiers == ModifierKeys.None)
        {
            PendingMouseDownItem = item;
            PendingMouseDownArgs = e;
            return true;
        }
        return false;
    }

    internal void OnListViewItemMouseLeftButtonUp(GenericListViewItem item, MouseButtonEventArgs e)
    {
        if (PendingMouseDownItem == item)
        {
            item.InvokeOnMouseLeftButtonDown(PendingMouseDownArgs);
        }
        PendingMouseDownItem = null;
        PendingMouseDownArgs = null;
    }

    internal void OnListViewItemMouseDoubleClick(GenericListViewItem item, MouseButtonEventArgs e)
    {
        if (e.ChangedButton != MouseButton.Left)
        {
            return;
        }
        e.Handled = RunItemAction(ItemContainerGenerator.ItemFromContainer(item), true);
    }

    /// <summary>
    /// Enter activates the selected item.
    /// </summary>
    protected override void OnKeyDown(KeyEventArgs e)
    {
        if (e.Key == Key.Enter && SelectedItem != null)
        {
            e.Handled = RunItemAction(SelectedItem, false);
            return;
        }
        base.OnKeyDown(e);
    }

    /// <summary>
    /// Raises <see cref="ItemAction"/> and runs the default action unless a handler took the
    /// item. False for no item of the list's type.
    /// </summary>
    private bool RunItemAction(object item, bool wasMouseInitiated)
    {
        if (!IsOfItemType(item))
        {
            return false;
        }
        var args = new ItemActionEventArgs(item, wasMouseInitiated);
        ItemAction?.Invoke(this, args);
        if (!args.Handled)
        {
            DefaultItemActionAsync(item, wasMouseInitiated);
        }
        return true;
    }

    /// <summary>
    /// An activated item of the list.
    /// </summary>
    public class ItemActionEventArgs : EventArgs
    {
        public ItemActionEventArgs(object item, bool wasMouseInitiated)
        {
            Item = item;
            WasMouseInitiated = wasMouseInitiated;
        }

        public object Item { get; }

        public bool WasMouseInitiated { get; }

        /// <summary>
        /// Set by a handler that took the item; the list's default action then does not run.
        /// </summary>
        public bool Handled { get; set; }
    }
}
