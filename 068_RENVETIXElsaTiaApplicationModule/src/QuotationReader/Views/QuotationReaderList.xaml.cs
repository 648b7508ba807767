/*
 * Shows quotation items in the list box PART_List through a ListCollectionView, and passes
 * selection, sorting, filtering, item size and command handling to the
 * QuotationReaderListViewModel found in DataContext. Dependency properties such as FilterText,
 * NaturalSort, ShowSingleItem and UseFlexibleItemLayout push their values into the collection view
 * or the view model when they change. On the first Loaded event that has a view model, the control
 * sets the sort order, registers itself as the view model's UserInterface and subscribes to its
 * events. Routed command handlers decide enablement from the command parameter, where for several
 * commands null stands for the current selection, and pass the work to the view model. Mouse
 * handlers start a drag of the selected quotations, and context menus come from a session service
 * and are placed next to the clicked element.
 */
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers;
using RENVETIX.ElsaTia.ApplicationModules.Managers.QuotationReader.ViewModels;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.BusinessModel.Coding;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls.Dialogs;
using RENVETIX.ElsaTia.UI.DragAndDrop;
using static RENVETIX.ElsaTia.UI.Filters.FilterViewModel;
using RENVETIX.ElsaTia.UI.Resources;
using RENVETIX.ElsaTia.UI.Services;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using UiStrings = RENVETIX.ElsaTia.I18N.UiStrings;
using Entity = RENVETIX.ElsaTia.Model.CoreModel.Entity;
using Size = System.Windows.Size;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.QuotationReader.Views
{
    /// <summary>
    /// Interaction logic for QuotationReaderList.xaml
    /// </summary>
    public partial class QuotationReaderList : System.Windows.Controls.UserControl, IQuotationReaderListUserInterface, RENVETIX.ElsaTia.UI.DragAndDrop.IDragClient
    {
        /// <summary>
        /// Index of the list's selected row, saved when Show in context runs so that focus can go
        /// back to that row afterwards. SetFocus ignores it when it is out of range, such as the -1
        /// stored when nothing was selected.
        /// </summary>
        private int LastSelectionIndex;

        /// <summary>
        /// Casts the list's ItemsSource to ListCollectionView, so whatever the XAML binds as the
        /// items source must be such a view. Sort descriptions and filter predicates are set on it,
        /// and the quotation collections below read from it.
        /// </summary>
        public ListCollectionView MyCollectionView => (ListCollectionView)PART_List?.ItemsSource;

        /// <summary>
        /// Null whenever DataContext is missing or of another type, which is why most handlers test
        /// it before use.
        /// </summary>
        public QuotationReaderListViewModel ViewModel => DataContext as QuotationReaderListViewModel;

        /// <summary>
        /// Registered with AffectsMeasure, so a new value makes the control measure itself again;
        /// the default is Small. SizeItemCommand_Executed copies the view model's current size back
        /// into it.
        /// </summary>
        public static readonly DependencyProperty ItemSizeProperty = DependencyProperty.Register(nameof(ItemSize), typeof(QuotationReaderItemSize), typeof(QuotationReaderList), new FrameworkPropertyMetadata(QuotationReaderItemSize.Small, FrameworkPropertyMetadataOptions.AffectsMeasure));
        public QuotationReaderItemSize ItemSize
        {
            get { return (QuotationReaderItemSize)GetValue(ItemSizeProperty); }
            set { SetValue(ItemSizeProperty, value); }
        }

        /// <summary>
        /// Each change calls UpdateFilterText, which passes the text on only once the view model
        /// reports IsFilterReady. Text set before that point is applied later by the IsFilterReady
        /// property-change handler.
        /// </summary>
        public static readonly DependencyProperty FilterTextProperty = DependencyProperty.Register(nameof(FilterText), typeof(string), typeof(QuotationReaderList), new PropertyMetadata(null, FilterTextChanged));

        public string FilterText
        {
            get { return (string)GetValue(FilterTextProperty); }
            set { SetValue(FilterTextProperty, value); }
        }

        private static void FilterTextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as QuotationReaderList).UpdateFilterText();
        }

        /// <summary>
        /// Toggling it rebuilds all sort descriptions, which switches the last sort level between
        /// the two sort-reference keys and the plain Number key.
        /// </summary>
        public static readonly DependencyProperty NaturalSortProperty = DependencyProperty.Register(nameof(NaturalSort), typeof(bool), typeof(QuotationReaderList), new PropertyMetadata(false, NaturalSortChanged));

        public bool NaturalSort
        {
            get { return (bool)GetValue(NaturalSortProperty); }
            set { SetValue(NaturalSortProperty, value); }
        }

        private static void NaturalSortChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as QuotationReaderList).NaturalSortChanged((bool)e.OldValue, (bool)e.NewValue);
        }

        /// <summary>
        /// The old and new values are not needed, because UpdateSortDescriptions reads NaturalSort
        /// itself.
        /// </summary>
        private void NaturalSortChanged(bool oldValue, bool newValue)
        {
            UpdateSortDescriptions();
        }

        /// <summary>
        /// Passed to the view model on each change, and again during first-load initialization, so
        /// a value set before DataContext exists still reaches the view model.
        /// </summary>
        public static readonly DependencyProperty UseFlexibleItemLayoutProperty = DependencyProperty.Register(nameof(UseFlexibleItemLayout), typeof(bool), typeof(QuotationReaderList), new PropertyMetadata(false, UseFlexibleItemLayout_Changed));

        public bool UseFlexibleItemLayout
        {
            get { return (bool)GetValue(UseFlexibleItemLayoutProperty); }
            set { SetValue(UseFlexibleItemLayoutProperty, value); }
        }

        private static void UseFlexibleItemLayout_Changed(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as QuotationReaderList).UseFlexibleItemLayout_Changed();
        }

        private void UseFlexibleItemLayout_Changed()
        {
            if (DataContext is QuotationReaderListViewModel)
            {
                (DataContext as QuotationReaderListViewModel).UseFlexibleItemLayout(UseFlexibleItemLayout);
            }
        }

        /// <summary>
        /// Enumerates the collection view, so the result follows the current filter and sort order.
        /// The quotations go through ExceptNulls, and a new list is built on every read.
        /// </summary>
        public IReadOnlyCollection<Quotation> FilteredQuotations => MyCollectionView.OfType<QuotationItem>().Select(each => each.Context.Quotation).ExceptNulls().ToList();

        /// <summary>
        /// Reads PART_List.SelectedItems directly rather than the view model's SelectedItems, and
        /// keeps the list's own selection order.
        /// </summary>
        public IReadOnlyCollection<Quotation> SelectedQuotations => PART_List.SelectedItems.OfType<QuotationItem>().Select(each => each.Context.Quotation).ExceptNulls().ToList();

        /// <summary>
        /// Uses SourceCollection, so items that the current filter hides are included and the sort
        /// order does not apply.
        /// </summary>
        public IReadOnlyCollection<Quotation> AllQuotations => MyCollectionView.SourceCollection.OfType<QuotationItem>().Select(each => each.Context.Quotation).ExceptNulls().ToList();

        public static readonly DependencyProperty ShowSingleItemProperty = DependencyProperty.Register(nameof(ShowSingleItem), typeof(bool), typeof(QuotationReaderList), new PropertyMetadata(false, ShowSingleItemChanged));

        public bool ShowSingleItem
        {
            get { return (bool)GetValue(ShowSingleItemProperty); }
            set { SetValue(ShowSingleItemProperty, value); }
        }

        private static void ShowSingleItemChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as QuotationReaderList).ShowSingleItemChanged((bool)e.OldValue, (bool)e.NewValue);
        }

        /// <summary>
        /// Without a view model the new value is not passed on here. InitializeAfterFirstLoad
        /// copies ShowSingleItem into the view model later.
        /// </summary>
        private void ShowSingleItemChanged(bool oldValue, bool newValue)
        {
            if (ViewModel == null) return;
            ViewModel.ShowSingleItem = newValue;
        }

        /// <summary>
        /// Serves as the Command of the Create quotation menu item added in
        /// PART_List_ContextMenuOpening. It is built in the constructor from the typed overloads
        /// that take a LocationContext.
        /// </summary>
        private GenericCommand<LocationContext> RealizeQuotationCommand
        {
            get; set;
        }

        /// <summary>
        /// Cleared only when InitializeAfterFirstLoad finds a view model, so a Loaded event without
        /// a DataContext leaves initialization to the next Loaded event.
        /// </summary>
        bool IsFirstInitializationAfterLoadNeeded = true;
        /// <summary>
        /// Holds a copy of PART_List.SelectedItems made after each selection change, and is
        /// assigned to the view model's SelectedItems at the end of List_SelectionChanged.
        /// </summary>
        private List<QuotationItem> _currentSelection = new List<QuotationItem>();

        /// <summary>
        /// Selection used to rebuild the list when a plain click collapses it to one known item. It
        /// is refilled from the view model's SelectedItems on each change, or from
        /// _currentSelection when more than one item is selected.
        /// </summary>
        private List<QuotationItem> _lastSelection = new List<QuotationItem>();
        #region Constructors

        public QuotationReaderList()
        {
            InitializeComponent();
            // The command needs InitializeComponent to have run first, because its handlers read
            // PART_List through ViewModel and the collection view.
            RealizeQuotationCommand = new GenericCommand<LocationContext>(RealizeQuotationCommand_CanExecute, RealizeQuotationCommand_Executed);
        }

        #endregion

        /// <summary>
        /// Applies the size only when DataContext is the expected view model, and unlike
        /// SizeItemCommand_Executed it leaves the ItemSize property unchanged.
        /// </summary>
        public void SetItemSize(QuotationReaderItemSize itemSize)
        {
            if (DataContext is QuotationReaderListViewModel) (DataContext as QuotationReaderListViewModel).SetItemSize(itemSize);
        }

        /// <summary>
        /// Returns true only when exactly one item is selected now, that item was already in
        /// _currentSelection, and every removed QuotationItem was in it too. Example: with A, B and
        /// C in _currentSelection, a click on B leaves B selected and removes A and C, all of them
        /// known, so the result is true. With two or more items now selected, or none, the result
        /// is false.
        /// </summary>
        private bool CurrentSelectionContainsRemovedAndSelected(IList removed)
        {
            if (PART_List.SelectedItems.Count == 1)
            {
                if (!_currentSelection.Contains(PART_List.SelectedItems[0])) return false;
                // Removed objects that are not QuotationItem are skipped, so they never make the
                // result false.
                foreach (var removedAndSelected in removed.OfType<QuotationItem>().Cast<QuotationItem>())
                {
                    if (!_currentSelection.Contains(removedAndSelected)) return false;
                }
                return true;
            }

            return false;
        }

        private void List_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectionChanged is a routed event, so selectors inside item templates also reach
            // this handler; only changes raised by PART_List itself are processed.
            if (PART_List != sender) return;
            if (DataContext is QuotationReaderListViewModel viewModel)
            {
                // The rebuild runs only with no modifier keys held, so Ctrl-click and Shift-click
                // keep the list's normal multi-select behaviour.
                if (this.CurrentSelectionContainsRemovedAndSelected(e.RemovedItems) && Keyboard.Modifiers == ModifierKeys.None)
                {
                    // The handler is detached while it rewrites SelectedItems so that Clear and
                    // AddRange do not re-enter it. The finally block attaches it again even if one
                    // of them throws.
                    PART_List.SelectionChanged -= List_SelectionChanged;
                    // Drops the removed items from the remembered selection, and the result
                    // becomes the new list selection. Example: with A, B and C remembered and A
                    // and C removed, only B is put back.
                    _lastSelection = _lastSelection.Except(e.RemovedItems.OfType<QuotationItem>().Cast<QuotationItem>()).ToList();
                    try
                    {
                        PART_List.SelectedItems.Clear();
                        PART_List.SelectedItems.AddRange(_lastSelection);
                    }
                    finally
                    {
                        PART_List.SelectionChanged += List_SelectionChanged;
                    }
                }
                // After any rebuild, the current selection is copied from the list, and
                // _lastSelection is refilled from the view model's SelectedItems before the new
                // selection is assigned to it.
                _currentSelection.Clear();
                if (PART_List.SelectedItems != null && PART_List.SelectedItems.Count > 0) _currentSelection.AddRange(PART_List.SelectedItems);
                _lastSelection.Clear();
                if (viewModel.SelectedItems != null && viewModel.SelectedItems.Count > 0) _lastSelection.AddRange(viewModel.SelectedItems);
                // A selection of two or more items overrides that refill, so _lastSelection always
                // holds the latest multi-selection for the next collapse.
                if (_currentSelection.Count() > 1)
                {
                    _lastSelection.Clear();
                    _lastSelection.AddRange(_currentSelection);
                }
                viewModel.SelectedItems = _currentSelection;
            }
        }

        #region IQuotationReaderListUserInterface

        void IQuotationReaderListUserInterface.SelectAll()
        {
            this.PART_List.SelectAll();
        }

        void IQuotationReaderListUserInterface.DeselectAll()
        {
            this.PART_List.UnselectAll();
        }

        void IQuotationReaderListUserInterface.InvertSelection()
        {
        }

        /// <summary>
        /// Replaces the list selection with the given items and then copies the list's
        /// SelectedItems into _currentSelection.
        /// </summary>
        void IQuotationReaderListUserInterface.SetSelection(IReadOnlyCollection<QuotationItem> items)
        {
            PART_List.SelectedItems.Clear();
            PART_List.SelectedItems.AddRange(items);
            _currentSelection.Clear();
            if (PART_List.SelectedItems != null && PART_List.SelectedItems.Count > 0) _currentSelection.AddRange(PART_List.SelectedItems);
        }

        #endregion

        /// <summary>
        /// Loaded can be raised more than once for the same control, and the flag makes the setup
        /// run only until it succeeds once with a view model.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (IsFirstInitializationAfterLoadNeeded)
            {
                this.InitializeAfterFirstLoad();
            }
        }

        /// <summary>
        /// The collection view is sorted and its filter cleared first. The control then registers
        /// as the view model's UserInterface and subscribes to AdvancedFilterModel.Refresh,
        /// PropertyChanged and ItemsLoaded. Only after that does it copy ShowSingleItem and the
        /// layout flag and call CheckDeferredLoad, so every subscription is in place before that
        /// call.
        /// </summary>
        private void InitializeAfterFirstLoad()
        {
            if (MyCollectionView != null)
            {
                UpdateSortDescriptions();
                // A null filter shows every item until a filter predicate is assigned later.
                MyCollectionView.Filter = null;
            }

            if (ViewModel != null)
            {
                ViewModel.UserInterface = this;
                ViewModel.AdvancedFilterModel.Refresh += AdvancedFilterModel_Refresh;
                ViewModel.PropertyChanged += ViewModel_PropertyChanged;
                ViewModel.ItemsLoaded += ViewModel_ItemsLoaded;
                ViewModel.ShowSingleItem = ShowSingleItem;
                ViewModel.UseFlexibleItemLayout(UseFlexibleItemLayout);
                ViewModel.CheckDeferredLoad();
                IsFirstInitializationAfterLoadNeeded = false;
            }
        }

        /// <summary>
        /// Declared async void so that an event handler can await text-filter preparation; the
        /// filter itself is applied when the view model raises a change of IsFilterReady.
        /// </summary>
        private async void ViewModel_ItemsLoaded()
        {
            if (ViewModel != null)
            {
                await ViewModel?.PrepareTextFilteringAsync();
            }
        }

        /// <summary>
        /// A change of IsFilterReady is the point at which filter text stored in the FilterText
        /// property can first be passed to the view model.
        /// </summary>
        private void ViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ViewModel.IsFilterReady))
            {
                this.UpdateFilterText();
            }
        }

        /// <summary>
        /// Assigning Filter makes the collection view evaluate every item again with the view
        /// model's current predicate, even when the same predicate is assigned again.
        /// </summary>
        private void AdvancedFilterModel_Refresh(object sender, RENVETIX.ElsaTia.UI.Filters.FilterViewModel.RefreshEventArgs e)
        {
            if (DataContext != null && DataContext is QuotationReaderListViewModel)
            {
                var viewModel = DataContext as QuotationReaderListViewModel;
                if (viewModel != null)
                {
                    MyCollectionView.Filter = viewModel.FilterPredicate;
                }
            }
        }

        /// <summary>
        /// Clearing first keeps repeated calls from piling up duplicate keys. The keys apply in
        /// order: source type sort order, then document number, then either SortReference followed
        /// by CooccurringSortReference when NaturalSort is on, or Number when it is off. Example:
        /// with NaturalSort off, two items of the same source type and document are ordered by
        /// Number.
        /// </summary>
        private void UpdateSortDescriptions()
        {
            if (MyCollectionView == null) return;
            MyCollectionView?.SortDescriptions.Clear();
            MyCollectionView.SortDescriptions.Add(new SortDescription(nameof(QuotationItem.SourceTypeSortOrder), ListSortDirection.Ascending));
            MyCollectionView.SortDescriptions.Add(new SortDescription(nameof(QuotationItem.DocumentNumber), ListSortDirection.Ascending));

            if (this.NaturalSort)
            {
                MyCollectionView.SortDescriptions.Add(new SortDescription(nameof(QuotationItem.SortReference), ListSortDirection.Ascending));
                MyCollectionView.SortDescriptions.Add(new SortDescription(nameof(QuotationItem.CooccurringSortReference), ListSortDirection.Ascending));
            }
            else
            {
                MyCollectionView.SortDescriptions.Add(new SortDescription(nameof(QuotationItem.Number), ListSortDirection.Ascending));
            }
        }

        /// <summary>
        /// Does nothing until the view model reports IsFilterReady. The text is stored on the view
        /// model before the predicate is assigned, so the refresh that the assignment causes runs
        /// with the new text already in place.
        /// </summary>
        private void UpdateFilterText()
        {
            if (DataContext != null && DataContext is QuotationReaderListViewModel)
            {
                var viewModel = DataContext as QuotationReaderListViewModel;
                if (viewModel != null && viewModel.IsFilterReady)
                {
                    viewModel.FilterText = FilterText;
                    MyCollectionView.Filter = viewModel.FilterPredicate;
                }
            }
        }

        #region Commands

        /// <summary>
        /// There are three parameter forms: null means the view model's selection, a Tag can always
        /// be deleted, and anything else is read as a sequence of QuotationItem, with co-occurring
        /// items left out before CanDeleteQuotations decides. In read-only mode the early return
        /// leaves CanExecute at its default of false.
        /// </summary>
        private void DeleteCommand_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            if (DataContext is QuotationReaderListViewModel viewModel)
            {
                if (viewModel.IsReadOnly)
                {
                    return;
                }

                if (e.Parameter == null)
                {
                    e.CanExecute = viewModel.CanDeleteSelectedQuotations();
                }
                else if (e.Parameter is Tag)
                {
                    e.CanExecute = true;
                }
                else
                {
                    var items = (e.Parameter as IEnumerable<QuotationItem>)
                        .Where(item => !item.HasCooccurringContext);
                    e.CanExecute = viewModel.CanDeleteQuotations(GetQuotations(items));
                }
            }
        }

        /// <summary>
        /// Follows the same three parameter forms as the can-execute handler, so a parameter that
        /// was enabled there reaches the matching delete call here.
        /// </summary>
        private void DeleteCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            if (DataContext is QuotationReaderListViewModel viewModel)
            {
                if (viewModel.IsReadOnly)
                {
                    return;
                }

                if (e.Parameter == null)
                {
                    viewModel.DeleteSelectedQuotations();
                }
                else if (e.Parameter is Tag)
                {
                    viewModel.DeleteTag(e.Parameter as Tag);
                }
                else
                {
                    var items = (e.Parameter as IEnumerable<QuotationItem>)
                        .Where(item => !item.HasCooccurringContext);
                    var quotations = GetQuotations(items);

                    viewModel.DeleteQuotations(quotations);
                }
            }
        }

        /// <summary>
        /// A null sequence gives null. Otherwise suggested items are skipped and the rest are
        /// mapped to their Quotation, so a sequence that holds only suggestions gives an empty
        /// array.
        /// </summary>
        private Quotation[] GetQuotations(IEnumerable<QuotationItem> items)
        {
            if (items == null)
            {
                return null;
            }

            return items
                .Where(each => !each.IsSuggested)
                .Select(each => each.Quotation)
                .ToArray();
        }

        /// <summary>
        /// A LocationContext parameter enables the command only while ShowCoocOptions is off.
        /// Otherwise the targets are the selection, or every item in the filtered view when nothing
        /// is selected. The default mode, AddCodingInFormer, needs at least one target, while any
        /// other mode also needs a target with a co-occurring context. Example: three filtered
        /// items, no selection and a mode other than AddCodingInFormer with no co-occurring item
        /// leave the command disabled.
        /// </summary>
        private void CodingToolCommand_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            if (ViewModel?.IsReadOnly ?? false)
            {
                e.CanExecute = false;
            }
            else if (e.Parameter is LocationContext)
            {
                e.CanExecute = !(ViewModel?.ShowCoocOptions ?? false);
            }
            else if (MyCollectionView != null)
            {
                var codingToolMode = QuotationCodingToolMode.AddCodingInFormer;

                if (e.Parameter is QuotationCodingToolMode mode)
                {
                    codingToolMode = mode;
                }

                var items = new List<QuotationItem>();

                if (ViewModel?.SelectedItems?.Count > 0)
                {
                    items.AddRange(ViewModel.SelectedItems);
                }
                else
                {
                    // Enumerating the view gives only the items that pass the current filter, in
                    // sort order.
                    items.AddRange(MyCollectionView);
                }

                e.CanExecute = items.Count > 0 && (codingToolMode == QuotationCodingToolMode.AddCodingInFormer || items.Any(item => item.HasCooccurringContext));
            }
            else
            {
                e.CanExecute = false;
            }
        }

        private void CodingToolCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            var toolSize = CodingToolService.DefaultToolSize;

            if (ViewModel?.IsReadOnly ?? false)
            {
                return;
            }

            if (ViewModel.CurrentItemSize == QuotationReaderItemSize.Small)
            {
                toolSize = CodingToolService.DefaultToolSize;
            }

            // A single LocationContext places the tool next to the element that raised the
            // command, using that element's whole render size as the visible area.
            if (e.Parameter is LocationContext context)
            {
                var sourceControl = e.OriginalSource as UIElement;
                var visibleRect = new Rect(new Point(0, 0), sourceControl.RenderSize);

                var floatingPosition = FloatingPosition.GetPositionForRelativeWindow(sourceControl, visibleRect, toolSize);

                ViewModel.OpenCodingTool(context, floatingPosition);
            }
            else
            {
                var codingToolMode = QuotationCodingToolMode.AddCodingInFormer;

                if (e.Parameter is QuotationCodingToolMode mode)
                {
                    codingToolMode = mode;
                }

                var items = new List<QuotationItem>();
                // With no selection the tool works on every item in the filtered view, as in the
                // can-execute handler.
                if (ViewModel.SelectedItems == null || ViewModel.SelectedItems.Count() == 0)
                {
                    ((System.Collections.IList)items).AddRange(MyCollectionView);
                }
                else
                {
                    items.AddRange(ViewModel.SelectedItems);
                }

                // The targets are checked in order. A target with no generated container, or one
                // whose top-right corner lies above or below the list's visible height, marks
                // scrolling as needed, and the loop stops at the first target found on screen.
                // Example: for targets X, which has no container, and a visible Y, X sets the flag
                // and Y clears it, so no scrolling happens.
                var generator = PART_List.ItemContainerGenerator;
                var neededScrolling = false;
                foreach (var item in items)
                {
                    var sourceControl = generator.ContainerFromItem(item) as UIElement;
                    if (sourceControl == null)
                    {
                        neededScrolling = true;
                        continue;
                    }

                    var itemLocation = sourceControl.TranslatePoint(new Point(sourceControl.RenderSize.Width, 0), PART_List);
                    neededScrolling = itemLocation.Y < 0 || itemLocation.Y > PART_List.RenderSize.Height;
                    if (!neededScrolling) break;
                }

                // Both calls are queued at Background priority so that the scroll and its layout
                // pass come before the tool opens and the first container can be generated. The
                // two calls run in the order they were queued.
                if (neededScrolling)
                {
                    this.Dispatcher.InvokeAsync(() => {
                        PART_List.ScrollIntoView(items.FirstOrDefault());
                    }, System.Windows.Threading.DispatcherPriority.Background);
                    this.Dispatcher.InvokeAsync(() => {
                        OpenCodingToolForItems();
                    }, System.Windows.Threading.DispatcherPriority.Background);
                }
                else
                {
                    OpenCodingToolForItems();
                }

                // Anchors the tool to the first target's container when one exists and gives a
                // position, and otherwise to the whole list. All target contexts and the chosen
                // mode go to the view model together.
                void OpenCodingToolForItems()
                {
                    var firstControl = PART_List.ItemContainerGenerator.ContainerFromItem(items.FirstOrDefault()) as UIElement;
                    FloatingPosition? floatingPosition = null;
                    if (firstControl != null)
                    {
                        var firstRect = new Rect(new Point(0, 0), firstControl.RenderSize);
                        floatingPosition = FloatingPosition.GetPositionForRelativeWindow(firstControl, firstRect, toolSize);
                    }
                    if (!floatingPosition.HasValue)
                    {
                        var listRect = new Rect(new Point(0, 0), PART_List.RenderSize);
                        floatingPosition = FloatingPosition.GetPositionForRelativeWindow(PART_List, listRect, toolSize);
                    }
                    ViewModel.OpenCodingTool(items.Select(each => each.Context), floatingPosition, codingToolMode);
                }
            }
        }

        /// <summary>
        /// Enabled only for a writable view model whose session, cast to ProjectSession, has at
        /// least one entry in LastUsedTags. It also needs either a LocationContext parameter or a
        /// non-empty selection.
        /// </summary>
        private void QuickCodingCommand_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            if (ViewModel != null && !ViewModel.IsReadOnly && (ViewModel.Session as ProjectSession).LastUsedTags.Any())
            {
                if (e.Parameter is LocationContext)
                {
                    e.CanExecute = true;
                }
                else if (ViewModel.SelectedItems != null && ViewModel.SelectedItems.Count > 0)
                {
                    e.CanExecute = true;
                }
                else
                {
                    e.CanExecute = false;
                }
            }
            else
            {
                e.CanExecute = false;
            }
        }

        /// <summary>
        /// A LocationContext parameter is coded on its own and the selection is ignored. Otherwise
        /// the last used codes go to each selected item's context, and an empty selection does
        /// nothing.
        /// </summary>
        private void QuickCodingCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            if (ViewModel != null && !ViewModel.IsReadOnly)
            {
                if (e.Parameter is LocationContext context)
                {
                    ViewModel.ApplyLastRecentCodes(new[] { context });
                    return;
                }
                var items = ViewModel.SelectedItems;
                if (items == null || items.Count() < 1) return;
                ViewModel.ApplyLastRecentCodes(items.Select(each => each.Context));
            }
        }

        /// <summary>
        /// A null parameter needs exactly one selected item. A LocationContext or QuotationItem
        /// parameter is always accepted, and a sequence of QuotationItem needs at least one
        /// element. Without a view model, CanExecute stays false.
        /// </summary>
        private void ShowInContextCommand_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            if (ViewModel != null)
            {
                if (e.Parameter == null && ViewModel.SelectedItems != null)
                {
                    e.CanExecute = ViewModel.SelectedItems.Count() == 1;
                }
                else
                {
                    if (e.Parameter is LocationContext || e.Parameter is QuotationItem)
                    {
                        e.CanExecute = true;
                    }
                    else
                    {
                        e.CanExecute = (e.Parameter as IEnumerable<QuotationItem>)?.Any() ?? false;
                    }
                }
            }
        }

        /// <summary>
        /// The selected index is saved before ShowInContext runs, and the dispatcher callback puts
        /// focus back on that row after the current input handling ends.
        /// </summary>
        private void ShowInContextCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            if (ViewModel != null)
            {
                LastSelectionIndex = PART_List.SelectedIndex;
                if (e.Parameter == null && ViewModel.SelectedItems.Count() == 1)
                {
                    ViewModel.ShowInContext();
                    this.Dispatcher.InvokeAsync(() =>
                    {
                        SetFocus(PART_List, LastSelectionIndex);
                    });
                }
                else
                {
                    LocationContext context = e.Parameter as LocationContext;
                    if (context != null)
                    {
                        ViewModel.ShowInContext(context);
                    }
                    else
                    {
                        QuotationItem item = e.Parameter as QuotationItem;
                        if (item != null)
                        {
                            ViewModel.ShowInContext(item);
                        }
                        else if ((e.Parameter as IEnumerable<QuotationItem>)?.FirstOrDefault() is QuotationItem first)
                        {
                            ViewModel.ShowInContext(first);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A missing or read-only view model disables the command. A null parameter needs exactly
        /// one selected item that is neither suggested nor co-occurring, a Tag can always be
        /// renamed, and a sequence must hold exactly one such item.
        /// </summary>
        private void RenameCommand_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            var viewModel = DataContext as QuotationReaderListViewModel;
            if (viewModel?.IsReadOnly ?? true)
            {
                e.CanExecute = false;
            }
            else if (e.Parameter == null)
            {
                if (viewModel.SelectedItems?.Count == 1)
                {
                    var item = viewModel.SelectedItems.First();
                    if (item != null)
                    {
                        e.CanExecute = !item.IsSuggested && !item.HasCooccurringContext;
                    }
                }
            }
            else
            {
                if (e.Parameter is Tag)
                {
                    e.CanExecute = true;
                }
                else
                {
                    var items = e.Parameter as IEnumerable<QuotationItem>;
                    e.CanExecute = items != null && items.Count() == 1 && items.All(each => !each.IsSuggested && !each.HasCooccurringContext);
                }
            }
        }

        /// <summary>
        /// Without a UI service, or in read-only mode, nothing happens. Otherwise a rename client
        /// is picked by the same parameter rules as the can-execute handler.
        /// </summary>
        private void RenameCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            var uiService = this.FindUiService();
            if (uiService == null || (ViewModel?.IsReadOnly ?? false))
            {
                return;
            }

            RenameDialogClient viewModel = null;
            if (e.Parameter == null)
            {
                if (ViewModel.SelectedQuotations.Count() == 1)
                {
                    var item = ViewModel.SelectedItems.First();
                    if (item != null && !item.IsSuggested && !item.HasCooccurringContext)
                    {
                        viewModel = ViewModel.GetRenameQuotationViewModel(ViewModel.SelectedQuotations.First());
                    }
                }
            }
            else if (e.Parameter is Tag)
            {
                viewModel = ViewModel.GetRenameDialogClient(e.Parameter as Tag);
            }
            else
            {
                var items = e.Parameter as IEnumerable<QuotationItem>;
                if (items != null && items.Count() == 1)
                {
                    if (items.All(each => !each.IsSuggested && !each.HasCooccurringContext))
                    {
                        viewModel = ViewModel.GetRenameQuotationViewModel(items.First().Quotation);
                    }
                }
            }

            // The change is executed only when the dialog returns true and the client then reports
            // IsValid. A cancelled dialog or invalid input leaves everything unchanged.
            if (viewModel != null && RenameDialog.Rename(uiService, viewModel) && viewModel.IsValid)
            {
                viewModel.Execute(uiService);
            }
        }

        /// <summary>
        /// Any Entity parameter enables the command. Otherwise at least one selected item must
        /// carry a quotation, and without a view model CanExecute stays false.
        /// </summary>
        private void OpenNetworkCommand_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            if (e.Parameter is Entity)
            {
                e.CanExecute = true;
            }
            else
            {
                var viewModel = DataContext as QuotationReaderListViewModel;
                if (viewModel != null)
                {
                    if (viewModel.SelectedItems?.Count > 0)
                    {
                        e.CanExecute = viewModel.SelectedItems.Any(qi => qi.Quotation != null);
                    }
                }
            }
        }

        /// <summary>
        /// Any parameter that is not an Entity, including null, reaches the view model as
        /// OpenNetwork(null).
        /// </summary>
        private void OpenNetworkCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            var viewModel = DataContext as QuotationReaderListViewModel;
            if (viewModel != null)
            {
                Entity entity = e.Parameter as Entity;
                if (entity != null)
                {
                    viewModel.OpenNetwork(entity);
                }
                else
                {
                    viewModel.OpenNetwork(null);
                }
            }
        }

        /// <summary>
        /// The parameter must be a boxed QuotationReaderItemSize, and IsItemSizeSupported decides
        /// whether that size is allowed; any other parameter disables the command.
        /// </summary>
        private void SizeItemCommand_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            var viewModel = DataContext as QuotationReaderListViewModel;
            if (viewModel != null)
            {
                if (e.Parameter is QuotationReaderItemSize)
                {
                    var size = (QuotationReaderItemSize)e.Parameter;
                    e.CanExecute = viewModel.IsItemSizeSupported(size);
                }
                else
                {
                    e.CanExecute = false;
                }
            }
        }

        /// <summary>
        /// Casting to a nullable enum gives null for any other parameter type, and then nothing
        /// changes. After the view model applies the size, ItemSize is copied from CurrentItemSize
        /// rather than from the requested value.
        /// </summary>
        private void SizeItemCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            var itemSize = e.Parameter as QuotationReaderItemSize?;

            if (itemSize.HasValue)
            {
                ViewModel?.SetItemSize(itemSize.GetValueOrDefault(QuotationReaderItemSize.Small));
                ItemSize = ViewModel.CurrentItemSize;
            }
        }

        /// <summary>
        /// This routed form and the typed form below both ask CanRealizeQuotation. In read-only
        /// mode, or without a view model, this one leaves CanExecute at false.
        /// </summary>
        private void RealizeQuotationCommand_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            if (DataContext is QuotationReaderListViewModel && !(DataContext as QuotationReaderListViewModel).IsReadOnly)
            {
                e.CanExecute = (DataContext as QuotationReaderListViewModel).CanRealizeQuotation(e.Parameter as LocationContext);
            }
        }

        /// <summary>
        /// Typed overloads used by RealizeQuotationCommand; they repeat the view model and
        /// read-only checks of the routed handlers.
        /// </summary>
        private bool RealizeQuotationCommand_CanExecute(LocationContext context)
        {
            return ViewModel != null && !ViewModel.IsReadOnly && ViewModel.CanRealizeQuotation(context);
        }

        private void RealizeQuotationCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            var viewModel = DataContext as QuotationReaderListViewModel;
            if (viewModel != null && !viewModel.IsReadOnly)
            {
                viewModel.RealizeQuotation(e.Parameter as LocationContext);
            }
        }

        private void RealizeQuotationCommand_Executed(LocationContext context)
        {
            if (ViewModel != null && !ViewModel.IsReadOnly)
            {
                ViewModel.RealizeQuotation(context);
            }
        }
        /// <summary>
        /// Items reflects the filtered collection view, so the command is disabled when the filter
        /// hides every item.
        /// </summary>
        private void SelectAllCommand_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = PART_List.Items.Count > 0;
        }

        private void SelectAllCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            PART_List.SelectAll();
        }

        private void UnselectAllCommand_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = PART_List.SelectedItems?.Count > 0;
        }

        private void UnselectAllCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            PART_List.UnselectAll();
        }

        private void ToggleMarginAreaCommand_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        /// <summary>
        /// Shows or hides the margin depending on IsMarginVisible, and does nothing without a view
        /// model.
        /// </summary>
        private void ToggleMarginAreaCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            if (ViewModel != null)
            {
                if (ViewModel.IsMarginVisible)
                {
                    ViewModel.HideMargin();
                }
                else
                {
                    ViewModel.ShowMargin();
                }
            }
        }

        private void CopyCommand_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        /// <summary>
        /// Any parameter that is not an Entity, including null, reaches the view model as
        /// Copy(null).
        /// </summary>
        private void CopyCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            var viewModel = DataContext as QuotationReaderListViewModel;
            if (viewModel != null)
            {
                Entity entity = e.Parameter as Entity;
                if (entity != null)
                {
                    viewModel.Copy(entity);
                }
                else
                {
                    viewModel.Copy(null);
                }
            }
        }

        #endregion

        /// <summary>
        /// Returns null without a view model, without a selection, or when the first selected item
        /// has no generated container, for example when virtualization has not created it. If that
        /// item's top-right corner lies above the list's top, the list itself becomes the anchor
        /// and the item is scrolled into view. An item below the visible area keeps its own
        /// container as the anchor.
        /// </summary>
        public FloatingPosition? GetFloatingPositionForPopover(Size toolSize)
        {
            if (ViewModel == null) return null;
            var items = ViewModel.SelectedItems;
            if (items == null || items.Count() < 1) return null;
            var containerGenerator = PART_List.ItemContainerGenerator;
            var item = items.First();
            var sourceControl = containerGenerator.ContainerFromItem(item) as UIElement;
            if (sourceControl == null) return null;
            var itemIndex = containerGenerator.IndexFromContainer(sourceControl);
            var itemLocation = sourceControl.TranslatePoint(new Point(sourceControl.RenderSize.Width, 0), PART_List);
            if (itemLocation.Y < 0)
            {
                sourceControl = PART_List;
                PART_List.ScrollIntoView(item);
            }
            var visibleRect = new Rect(new Point(0, 0), sourceControl.RenderSize);
            return FloatingPosition.GetPositionForRelativeWindow(sourceControl, visibleRect, toolSize);
        }

        // This method receives active view and sets its focus on the given item.
        // This helps to avoid bug with navigation within the list using "Tab" key.
        private void SetFocus(ListBox list, int itemIndex)
        {
            // Indices outside 0 to Count - 1 are ignored, including -1 for no selection. A row
            // without a generated container is not focused either.
            if (itemIndex < 0 || itemIndex > list.Items.Count - 1)
            {
                return;
            }
            object item = list.Items[itemIndex];
            if (item != null)
            {
                var listBoxItem = list.ItemContainerGenerator.ContainerFromItem(item) as ListBoxItem;
                listBoxItem?.Focus();
            }
        }

        #region DragClient

        /// <summary>
        /// Returns the data type that this item can drag from - if this is not applicable return an object type.
        /// </summary>
        protected virtual Type ItemType => typeof(object);

        /// <summary>
        /// Returns the control as the drag source.
        /// </summary>
        UIElement RENVETIX.ElsaTia.UI.DragAndDrop.IDragClient.DragSource => this;



        /// <summary>
        /// Indicates whether the given object can be dragged.
        /// </summary>
        /// <param name="value">The object to check.</param>
        /// <returns>True if the object can be dragged.</returns>
        private bool IsOfItemType(object value)
        {
            // While ItemType is object, every non-null value passes this check.
            if (value == null) return false;
            return ItemType.IsAssignableFrom(value.GetType());
        }

        /// <summary>
        /// Position, relative to this control, where the pointer last crossed the drag threshold;
        /// it starts at (0,0).
        /// </summary>
        private Point _lastMousePosition;
        /// <summary>
        /// Reset on every mouse move, and set only when the threshold is crossed with the left
        /// button down and mouse capture inside this control.
        /// </summary>
        private bool _deferSelection;

        /// <summary>
        /// A drag starts only when the pointer has moved beyond the system minimum drag distance on
        /// either axis since _lastMousePosition, the left button is down, and capture lies within
        /// this control. Example: with a minimum of 4 pixels, a move from (10,10) to (13,16)
        /// crosses the vertical threshold. Capture is released before DoDragDrop, which blocks
        /// until the drop ends.
        /// </summary>
        private void QuotationReaderItem_MouseMove(object sender, MouseEventArgs e)
        {
            var shouldSet = false;
            Point position = e.GetPosition(this);
            if ((Math.Abs(this._lastMousePosition.X - position.X) > SystemParameters.MinimumHorizontalDragDistance) || (Math.Abs(this._lastMousePosition.Y - position.Y) > SystemParameters.MinimumVerticalDragDistance))
            {
                this._lastMousePosition = e.GetPosition(this);
                shouldSet = true;
            }

            _deferSelection = false;
            if (e.LeftButton == MouseButtonState.Pressed && IsMouseCaptureWithin)
            {
                if (shouldSet)
                    _deferSelection = true;
                if (_deferSelection)
                {
                    if (this.ViewModel != null)
                    {
                        DataObject dragData = GetDragDataObject();
                        if (dragData != null)
                        {
                            ReleaseMouseCapture();
                            DragDrop.DoDragDrop(this, dragData, DragDropEffects.All);
                            this.DragComplete(dragData, DragDropEffects.All);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns null, so no drag starts, when the selection is null, when any item reports
        /// IsSplitterDrag, or when no selected quotation passes IsOfItemType; null quotations fail
        /// that check. Otherwise a DataObject with session data from CreateSessionData is filled by
        /// the overload below.
        /// </summary>
        public DataObject GetDragDataObject()
        {
            if (this.ViewModel.SelectedItems == null || this.ViewModel.Items?.Any(item=>item.IsSplitterDrag) == true) return null;
            var quotations = new List<Quotation>();
            foreach (var item in this.ViewModel.SelectedItems)
            {
                quotations.Add(item.Quotation);
            }

            object[] items = quotations.Cast<object>().Where(item => this.IsOfItemType(item)).ToArray<object>();
            if (items.Length == 0) return null;
            var dataObject = new DataObject();
            var data = dataObject.CreateSessionData(this.ViewModel.Session as ProjectUiSession);
            return this.GetDragDataObject(items, dataObject, data);
        }

        /// <summary>
        /// Writes up to three things: the Unicode text of all Entity items joined with CRLF, RTF
        /// from QuotationDragDropDataProvider for the Quotation items together with the
        /// QuotationData flag, and the items themselves into the DragDropData. A text or RTF
        /// representation that is empty or whitespace is not written.
        /// </summary>
        public virtual DataObject GetDragDataObject(IEnumerable<object> selection, DataObject dataObject,
            DragDropData data)
        {
            selection = selection.ExceptNulls();
            string text =
                string.Join("\r\n".NlsNeutral(),
                    selection.OfType<Entity>()
                        .Select(item => ViewModel.GetTextRepresentation(item)));
            if (!string.IsNullOrWhiteSpace(text))
            {
                dataObject.SetData(DataFormats.UnicodeText, text);
            }

            string richTextRepresentation = QuotationDragDropDataProvider.GetRichTextRepresentation
            (selection.OfType<Quotation>().ToArray(),
                (ViewModel.Session as ProjectUiSession));

            if (!string.IsNullOrWhiteSpace(richTextRepresentation))
            {
                dataObject.SetData(DataFormats.Rtf, richTextRepresentation);
                dataObject.SetData(DragDropFormats.QuotationData, true);
            }

            data.AddItems(selection);
            return dataObject;
        }

        /// <summary>
        /// A drag operation has been completed
        /// </summary>
        /// <param name="dataObject">The DataObject originally dragged.</param>
        /// <param name="effects">The drag Effects.</param>
        public void DragComplete(DataObject dataObject, DragDropEffects effects)
        {
        }

        #endregion

        #region Interaction

        /// <summary>
        /// Releasing capture here makes IsMouseCaptureWithin false, so later moves without a press
        /// cannot start a drag.
        /// </summary>
        private void QuotationReaderItem_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (IsMouseCaptureWithin)
            {
                ReleaseMouseCapture();
            }
        }

        /// <summary>
        /// Capturing for the whole subtree keeps mouse moves over child elements flowing to this
        /// control and makes IsMouseCaptureWithin true, which the move handler needs before it
        /// starts a drag.
        /// </summary>
        private void QuotationReaderItem_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (e.ButtonState == MouseButtonState.Pressed)
            {
                Mouse.Capture(this,CaptureMode.SubTree);
                if(Mouse.Captured == this && e.ButtonState != MouseButtonState.Pressed)
                {
                    ReleaseMouseCapture();
                }
            }
        }

        #endregion

        #region InsertQuotationCommand
        /// <summary>
        /// Enabled only when at least one selected item carries a quotation; without a view model
        /// or a selection, CanExecute stays false.
        /// </summary>
        private void InsertQuotationCommand_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            var viewModel = DataContext as QuotationReaderListViewModel;
            if (viewModel != null)
            {
                if (viewModel.SelectedItems?.Count > 0)
                {
                    e.CanExecute = viewModel.SelectedItems.Any(qi => qi.Quotation != null);
                }
            }
        }

        /// <summary>
        /// Casts the view model's InsertQuotationCommand to ICommand and runs it with a null
        /// parameter whenever something is selected.
        /// </summary>
        private void InsertQuotationCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            var viewModel = DataContext as QuotationReaderListViewModel;
            if (viewModel != null)
            {
                if (viewModel.SelectedItems?.Count > 0)
                {
                    ((System.Windows.Input.ICommand)viewModel.InsertQuotationCommand).Execute(null);
                }
            }
        }
        #endregion

        public static readonly DependencyProperty OverrideDefaultDoubleClickEnterBehaviorProperty = DependencyProperty.Register(nameof(OverrideDefaultDoubleClickEnterBehavior), typeof(bool), typeof(QuotationReaderList), new PropertyMetadata(false));

        /// <summary>
        /// If true, the default double click and Enter behavior of the quotation reader is disabled.
        /// </summary>
        public bool OverrideDefaultDoubleClickEnterBehavior
        {
            get { return (bool)GetValue(OverrideDefaultDoubleClickEnterBehaviorProperty); }
            set { SetValue(OverrideDefaultDoubleClickEnterBehaviorProperty, value); }
        }

        public static readonly DependencyProperty ShowToolbarProperty = DependencyProperty.Register(nameof(ShowToolbar), typeof(bool), typeof(QuotationReaderList), new PropertyMetadata(false));

        /// <summary>
        /// If true, a toolbar is displayed for the control.
        /// </summary>
        public bool ShowToolbar
        {
            get { return (bool)GetValue(ShowToolbarProperty); }
            set { SetValue(ShowToolbarProperty, value); }
        }

        /// <summary>
        /// The menu host is the original source when that is a FrameworkElement, or else its
        /// nearest FrameworkElement logical ancestor. The event is always marked handled, so the
        /// default menu never opens. A menu appears only for a writable view model with a
        /// selection, when the session's CreateContextMenuService returns a menu with at least one
        /// item.
        /// </summary>
        private void PART_List_ContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            FrameworkElement container = null;
            var originalSource = e.OriginalSource as FrameworkElement;
            if (originalSource != null)
            {
                container = originalSource;
            }
            else
            {
                var dp = e.OriginalSource as DependencyObject;
                if (dp != null)
                {
                    while (dp != null)
                    {
                        dp = LogicalTreeHelper.GetParent(dp);
                        var element = dp as FrameworkElement;
                        if (element != null)
                        {
                            container = element;
                            break;
                        }
                    }
                }
            }

            if (container != null)
            {
                if (!(ViewModel?.IsReadOnly ?? false))
                {
                    if (ViewModel.SelectedItems?.Count > 0)
                    {
                        // Quotations go to the menu service only when no selected item is
                        // suggested. As soon as one is, every item's Context is passed instead and
                        // a Create quotation entry is added below a separator. Example: two
                        // quotations plus one suggestion give contexts plus that entry.
                        var fDisplayQuotation = ViewModel.SelectedItems.All(m => !m.IsSuggested);
                        var fDisplayTag = ViewModel.SelectedItems.Any(m => m.IsSuggested);
                        var contextItems = fDisplayQuotation ?
                            ViewModel.SelectedItems.Select(m => m.Quotation).Cast<object>().ToList() :
                            ViewModel.SelectedItems.Select(m => m.Context).Cast<object>().ToList();
                        var result = ViewModel.Session.ExecuteService<CreateContextMenuService, CreateContextMenuService.Parameters, ContextMenu>(new CreateContextMenuService.Parameters(ViewModel.UiService, contextItems) { FloatingPositionForPopover = GetFloatingPosition(container) });
                        ContextMenu menu = result.Result;
                        if(menu?.Items.Count > 0)
                        {
                            if (fDisplayTag)
                            {
                                var separator = new Separator();
                                var item = new MenuItem
                                {
                                    Header = UiStrings.Global__Create_Quotation.UiString(),
                                    Icon = IconLoader.GetImage(RENVETIX.ElsaTia.UI.Resources.Size.Size16, "UI/Entities/GenericQuotation".NlsNeutral()),
                                    Command = RealizeQuotationCommand,
                                    CommandParameter = ViewModel.SelectedItem?.Quotation == null ? ViewModel.SelectedItem?.Context : null
                                };
                                menu.Items.Add(separator);
                                menu.Items.Add(item);
                            }
                            // The menu is attached to the host and opened here, because marking
                            // the event handled stops WPF from opening one itself.
                            container.ContextMenu = menu;
                            menu.IsOpen = true;
                        }
                    }
                }
            }

            e.Handled = true;
        }

        /// <summary>
        /// Anchors the popover to the container's rectangle in list coordinates, with the width
        /// passed through AtMost against the list's width. It falls back to the whole list when no
        /// position results, and both cases use the default coding tool size.
        /// </summary>
        private FloatingPosition? GetFloatingPosition(FrameworkElement container)
        {
            FloatingPosition? position = null;
            if (container != null)
            {
                Size toolSize = new Size(container.RenderSize.Width.AtMost(this.PART_List.RenderSize.Width), container.RenderSize.Height);
                Point canvasPoint = container.TranslatePoint(new Point(0, 0), this.PART_List);
                position = FloatingPosition.GetPositionForRelativeWindow(this.PART_List, new Rect(canvasPoint, toolSize), CodingToolService.DefaultToolSize);
            }
            if (position == null)
            {
                Rect rect = new Rect(new Point(0, 0), this.PART_List.RenderSize);
                position = FloatingPosition.GetPositionForRelativeWindow(this.PART_List, rect, CodingToolService.DefaultToolSize);
            }
            return position;
        }
    }
}
