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
using RENVETIX.ElsaTia.UI.DragAndDrop;
using RENVETIX.ElsaTia.UI.Filters;

namespace RENVETIX.ElsaTia.UI.Controls.Lists;

/// <summary>
/// The list of entities that the managers, browsers and dialogs show. Its rows are
/// <see cref="GenericListViewItem"/>s, which hand drops and clicks back to the list. An activated
/// row (double click or Enter) raises <see cref="ItemAction"/>; when no handler takes it, the
/// list's <see cref="DefaultItemActionAsync"/> runs. Subclasses name the type of their items
/// (<see cref="ItemType"/>) and what a drop onto a row does. The selected items of the list's type
/// are dragged from it, and a drop service shows the items that a drop affected through
/// <see cref="DropTargetDisplayItems"/>.
/// </summary>
public class GenericListView : ListView, IReportSource, IDragClient, IDragSource, IDropClient, IDropTarget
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
        AllowDrop = true;
        AddHandler(GridViewColumnHeader.ClickEvent, new RoutedEventHandler(ColumnHeader_Click));
    }

    /// <summary>
    /// A click on the header of a column that shows a property sorts by it: ascending first, the
    /// other way round when the list is sorted by it already.
    /// </summary>
    private void ColumnHeader_Click(object sender, RoutedEventArgs e)
    {
        if (e.OriginalSource is not GridViewColumnHeader { Column: { DisplayMemberBinding: Binding { Path.Path: { Length: > 0 } path } } })
        {
            return;
        }
        var direction = ListSortDirection.Ascending;
        if (ActiveSortPropertyName == path && Items.SortDescriptions[0].Direction == ListSortDirection.Ascending)
        {
            direction = ListSortDirection.Descending;
        }
        ClickedOnColumn(new ColumnDefinition(path, direction), ListMode == ListMode.Details || ListMode == ListMode.Hierarchy);
    }

    /// <summary>
    /// Sorts the list by the clicked <paramref name="column"/> in its direction.
    /// </summary>
    protected virtual void ClickedOnColumn(ColumnDefinition column, bool isDetailsOrHierarchicalView)
    {
        using (Items.DeferRefresh())
        {
            Items.SortDescriptions.Clear();
            Items.SortDescriptions.Add(new SortDescription(column.Name, column.SortDirection));
        }
    }

    /// <summary>
    /// Raised before the list shows the items that a drop onto it affected; a handler that sets
    /// Cancel keeps the list as it is.
    /// </summary>
    public event EventHandler<DropTargetDisplayItemsEventArgs> DropTargetDisplayItems;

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
    /// The primary item (window or tab) that shows this list, taken from the inherited attached property.
    /// </summary>
    public PrimaryItem PrimaryItem => PrimaryItem.GetPrimaryItem(this);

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
    /// How the list is searched; with <see cref="Lists.SearchMode.None"/> a list that supports it is
    /// searched through an outside search control.
    /// </summary>
    public SearchMode SearchMode
    {
        get => (SearchMode)GetValue(SearchModeProperty);
        set => SetValue(SearchModeProperty, value);
    }

    public static readonly DependencyProperty SearchModeProperty =
        DependencyProperty.Register(nameof(SearchMode), typeof(SearchMode), typeof(GenericListView), new PropertyMetadata(SearchMode.None));

    /// <summary>
    /// A filter of the caller's that the list combines with its search; null when there is none.
    /// </summary>
    public Predicate<object> Filter { get; set; }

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
    /// the order of its source; with filterByGlobalSearchText, only those that pass the list's search.
    /// </summary>
    public IEnumerable<TItem> GetAllItems<TItem>(bool sorted = false, bool filterByGlobalSearchText = false) where TItem : class
    {
        var source = (ItemsSource ?? Items).Cast<object>().ToList();
        if (filterByGlobalSearchText && Items.Filter != null)
        {
            source = source.Where(Items.Filter.Invoke).ToList();
        }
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
    /// in the order of its source. The shown items have passed the list's search already, with
    /// filterByGlobalSearchText or not.
    /// </summary>
    public IEnumerable<TItem> GetFilteredItems<TItem>(bool sorted = false, bool filterByGlobalSearchText = false) where TItem : class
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
    /// The selected items; with sorted, in the order shown, else in the order of selecting. Only shown
    /// items are selected, so they have passed the list's search, with filterByGlobalSearchText or not.
    /// </summary>
    public IEnumerable<TItem> GetSelectedItems<TItem>(bool sorted = false, bool filterByGlobalSearchText = false) where TItem : class
    {
        if (!sorted)
        {
            return SelectedItems.OfType<TItem>().ToList();
        }
        var selected = new HashSet<object>(SelectedItems.Cast<object>());
        return Items.Cast<object>().Where(selected.Contains).OfType<TItem>().ToList();
    }

    IEnumerable<TItem> IReportSource.GetAllItems<TItem>(bool sorted) => GetAllItems<TItem>(sorted);

    IEnumerable<TItem> IReportSource.GetFilteredItems<TItem>(bool sorted) => GetFilteredItems<TItem>(sorted);

    IEnumerable<TItem> IReportSource.GetSelectedItems<TItem>(bool sorted) => GetSelectedItems<TItem>(sorted);

    /// <summary>
    /// Holds back the refreshing of the shown items until the returned object is disposed.
    /// </summary>
    public IDisposable DeferRefresh() => Items.DeferRefresh();

    /// <summary>
    /// Sorts and filters the shown items anew, after their values changed.
    /// </summary>
    public void Resort() => Items.Refresh();

    /// <summary>
    /// Expands or collapses the row of a hierarchical item. With <paramref name="refresh"/> the list
    /// shows the change at once; callers that expand several items pass false and refresh the list
    /// once at the end.
    /// </summary>
    public void ExpandCollapseItem(IHierarchicalItem item, bool expand, bool refresh = false)
    {
        item.IsExpanded = expand;
        if (refresh)
        {
            Items.Refresh();
        }
    }

    /// <summary>
    /// Runs the action with the list's project session.
    /// </summary>
    protected void ExecuteActionWithProjectUiSession(Action<ProjectUiSession> action)
    {
        action(Session);
    }

    /// <summary>
    /// Focuses the first selected row, or the list when no row is selected or shown.
    /// </summary>
    public void SetFocus()
    {
        var container = SelectedItem == null ? null : ItemContainerGenerator.ContainerFromItem(SelectedItem) as UIElement;
        if (container == null || !container.Focus())
        {
            Focus();
        }
    }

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

    internal DragDropEffects? OnQueryDrop(DragEventArgs e, GenericListViewItem item) => OnQueryDrop(e, (IDropClient)item);

    internal DragDropEffects OnPerformDrop(DragEventArgs e, GenericListViewItem item) => OnPerformDrop(e, (IDropClient)item);

    /// <summary>
    /// The effect of a drop onto <paramref name="dropClient"/>: one of the list's rows, or the list
    /// itself (where no row is under the pointer). A row hands the drop to
    /// <see cref="DefaultOnQueryDrop"/>; the list itself takes none. Null when the drop is not taken.
    /// </summary>
    protected virtual DragDropEffects? OnQueryDrop(DragEventArgs e, IDropClient dropClient)
    {
        if (dropClient is GenericListViewItem item)
        {
            return DefaultOnQueryDrop(e, ItemContainerGenerator.IndexFromContainer(item), ItemContainerGenerator.ItemFromContainer(item));
        }
        return null;
    }

    /// <summary>
    /// Drops onto <paramref name="dropClient"/> (a row or the list itself) and returns the effect.
    /// </summary>
    protected virtual DragDropEffects OnPerformDrop(DragEventArgs e, IDropClient dropClient)
    {
        if (dropClient is GenericListViewItem item)
        {
            return DefaultOnPerformDrop(e, ItemContainerGenerator.IndexFromContainer(item), ItemContainerGenerator.ItemFromContainer(item));
        }
        return DragDropEffects.None;
    }

    DragDropEffects? IDropClient.QueryDrop(DragEventArgs e) => OnQueryDrop(e, this);

    DragDropEffects IDropClient.PerformDrop(DragEventArgs e) => OnPerformDrop(e, this);

    // Drag events that no row took (the pointer is over no row, or the row does not take the data)
    // reach the list.
    protected override void OnDragEnter(DragEventArgs e)
    {
        base.OnDragEnter(e);
        DropHelper.OnDragEnter(this, e);
    }

    protected override void OnDragOver(DragEventArgs e)
    {
        base.OnDragOver(e);
        DropHelper.OnDragOver(this, e);
    }

    protected override void OnDragLeave(DragEventArgs e)
    {
        base.OnDragLeave(e);
        DropHelper.OnDragLeave(this, e);
    }

    protected override void OnDrop(DragEventArgs e)
    {
        base.OnDrop(e);
        DropHelper.OnDrop(this, e);
    }

    /// <summary>
    /// The data of a drag from the list: the selected items of the list's type, with the list as
    /// the drag's source; null when none is selected.
    /// </summary>
    DataObject IDragClient.GetDragDataObject()
    {
        object[] items = SelectedItems.Cast<object>().Where(IsOfItemType).ToArray();
        if (items.Length == 0)
        {
            return null;
        }
        var dataObject = new DataObject();
        DragDropData data = dataObject.CreateSessionData(Session);
        data.AddItem(typeof(IDragSource), this);
        return GetDragDataObject(items, dataObject, data);
    }

    /// <summary>
    /// Puts the dragged <paramref name="selection"/> into the drag's data; subclasses add their own
    /// forms (text, the models behind view models).
    /// </summary>
    protected virtual DataObject GetDragDataObject(IEnumerable<object> selection, DataObject dataObject, DragDropData data)
    {
        data.AddItems(selection);
        return dataObject;
    }

    UIElement IDragClient.DragSource => this;

    /// <summary>
    /// The list keeps its items after a drag; the drop target shows what the drop did.
    /// </summary>
    void IDragClient.DragComplete(DataObject dataObject, DragDropEffects effects)
    {
    }

    protected override void OnPreviewMouseMove(MouseEventArgs e)
    {
        base.OnPreviewMouseMove(e);
        DragHelper.OnMouseMove(this, e);
    }

    protected override void OnPreviewMouseLeftButtonUp(MouseButtonEventArgs e)
    {
        base.OnPreviewMouseLeftButtonUp(e);
        DragHelper.OnMouseLeftButtonUp(this, e);
    }

    /// <summary>
    /// Raises <see cref="DropTargetDisplayItems"/>; unless a handler cancels, selects the items of
    /// the list's type among <paramref name="items"/> and brings the first into view.
    /// </summary>
    void IDropTarget.DisplayItems(IEnumerable<object> items, IDragSource dragSource)
    {
        var args = new DropTargetDisplayItemsEventArgs(items, dragSource);
        DropTargetDisplayItems?.Invoke(this, args);
        if (args.Cancel)
        {
            return;
        }
        List<object> shown = items?.Where(item => IsOfItemType(item) && Items.Contains(item)).ToList();
        if (shown == null || shown.Count == 0)
        {
            return;
        }
        SelectedItems.Clear();
        foreach (object item in shown)
        {
            SelectedItems.Add(item);
        }
        ScrollIntoView(shown[0]);
    }

    /// <summary>
    /// Claims a plain press on a row of a multiple selection, so that dragging keeps the
    /// selection; the row is selected alone when the button goes up without a drag.
    /// </summary>
    internal bool OnListViewItemMouseLeftButtonDown(GenericListViewItem item, MouseButtonEventArgs e)
    {
        // A press on a row may start a drag of the selection.
        DragHelper.OnMouseLeftButtonDown(this, e);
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

    /// <summary>
    /// A column of the list: the property it shows (its name) and the direction it sorts in.
    /// </summary>
    public class ColumnDefinition
    {
        public ColumnDefinition(string name, ListSortDirection sortDirection)
        {
            Name = name;
            SortDirection = sortDirection;
        }

        public string Name { get; }

        public ListSortDirection SortDirection { get; }
    }

    /// <summary>
    /// The items that a drop onto the list affected, and where they were dragged from.
    /// </summary>
    public class DropTargetDisplayItemsEventArgs : EventArgs
    {
        public DropTargetDisplayItemsEventArgs(IEnumerable<object> items, IDragSource dragSource)
        {
            Items = items;
            DragSource = dragSource;
        }

        public IEnumerable<object> Items { get; }

        /// <summary>
        /// The element the items were dragged from; null when unknown.
        /// </summary>
        public IDragSource DragSource { get; }

        /// <summary>
        /// Set by a handler to keep the list from showing the items.
        /// </summary>
        public bool Cancel { get; set; }
    }
}
