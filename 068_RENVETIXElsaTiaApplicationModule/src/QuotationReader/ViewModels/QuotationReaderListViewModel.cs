/*
 * Backs a WPF list of quotation items: it turns location contexts, grouped by source in
 * ContextMap, into QuotationItem view models in Items, and passes list commands (coding, deleting,
 * merging, splitting, copying, opening networks) to action services run through the UI service's
 * ExecuteWork. Contexts come either from SourceEntity, whose query collection is watched for
 * changes, or from an assigned ContextList. Both paths refill ContextMap, re-register weak
 * handlers for the project's documents and each source's Grounding, then call UpdateItems. Change
 * notifications may arrive off the UI thread, so handlers first adjust ContextMap and then run
 * UpdateItems on the Dispatcher. UpdateItems disposes and recreates every item, restores the
 * selection by library location, recounts filtered items and raises ItemsLoaded, or defers that
 * raise until CheckDeferredLoad when no handler is attached yet.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;
using NLog;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers.Quotations;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers.Tags;
using RENVETIX.ElsaTia.ApplicationModules.Common.ViewModels;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Coding;
using RENVETIX.ElsaTia.Model.BusinessModel.Management.Users;
using RENVETIX.ElsaTia.Model.BusinessModel.Quotations;
using RENVETIX.ElsaTia.Model.BusinessModel.Tags;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Filters;
using RENVETIX.ElsaTia.Model.Query;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.Services.Documents;
using RENVETIX.ElsaTia.Model.TextualContentIteration;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.UI.Controls.Dialogs;
using RENVETIX.ElsaTia.UI.DragAndDrop;
using RENVETIX.ElsaTia.UI.Filters;
using RENVETIX.ElsaTia.UI.Services;
using static RENVETIX.ElsaTia.I18N.UiStrings;
using WorkOutcome = RENVETIX.ElsaTia.Model.Core.WorkUnit.WorkOutcome;
using SecureClipboard = RENVETIX.ElsaTia.UI.DragAndDrop.SecureClipboard;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.QuotationReader.ViewModels
{
    public class QuotationReaderListViewModel : ViewModelBase, IDisposable
    {
        #region Private Constants

        private static readonly Logger              Logger                           = LogManager.GetCurrentClassLogger();
        private readonly        List<QuotationReaderItemSize> DefaultItemSizes        = new List<QuotationReaderItemSize>
        {
            QuotationReaderItemSize.Line,
            QuotationReaderItemSize.Small,
            QuotationReaderItemSize.Large
        };

        /// <summary>
        /// Maps each source to the set of contexts shown for it, and is the only store
        /// UpdateItemsCore builds Items from. A source gets an entry only when at least one of its
        /// contexts has a Location that converts to a library location. The keys are also the
        /// sources whose Grounding changes are observed, so keys must not be added or removed
        /// between RegisterQuotationChangedEvents and UnregisterQuotationChangedEvents without
        /// unregistering them.
        /// </summary>
        private readonly Dictionary<Source, HashSet<LocationContext>> ContextMap            =
            new Dictionary<Source, HashSet<LocationContext>>();

        /// <summary>
        /// Set by the first Dispose call; the change handlers check it so that a late notification
        /// does not rebuild the items of a disposed list.
        /// </summary>
        private Boolean DisposedValue;

        #endregion

        #region Constructors

        /// <summary>
        /// Sets the display defaults before any source is known: Small item size with matching
        /// flags, references and margin shown, auto resort on. The filter model is created here,
        /// seeded with the project's quotation filter, and its Refresh event is subscribed; Dispose
        /// removes that subscription.
        /// </summary>
        internal QuotationReaderListViewModel(ISession session, 
                                              IUiService service,
                                              Boolean isReadOnly,
                                              Boolean useSpecialCaseFiltering) : base(session, service)
        {
            // CurrentItemSize is assigned before UpdateItemSizeFlags so that the three IsItemSize
            // flags start with only IsItemSizeSmall true.
            CurrentItemSize                = QuotationReaderItemSize.Small;
            ShowUnresolvedContext          = false;
            UpdateItemSizeFlags();

            // Items must exist before ShowReference is assigned two lines below, because that
            // setter walks Items to push the visibility to each item.
            Items                          = new ObservableCollection<QuotationItem>();
            AutoResort                     = true;
            ShowReference                  = true;
            IsMarginVisible                = true;
            IsUpdateInProgress             = false;
            ShowSingleItem                 = false;
            IsReadOnly                     = isReadOnly;
            UseSpecialCaseFiltering        = useSpecialCaseFiltering;

            AdvancedFilterModel = new FilterViewModel();
            AdvancedFilterModel.AddGlobalFilterCriteria(base.Session.Project.QuotationFilter);
            AdvancedFilterModel.Refresh    += QuotationFilterChanged;
        }

        /// <summary>
        /// Rebuilds both global predicates whenever the filter model refreshes. With special-case
        /// filtering only the Quotation part of the filter is taken, otherwise the full predicate;
        /// the LocationContext part is taken separately in both cases. MatchItem passes both to
        /// QuotationItem.Match. This handler neither recounts ItemsCount nor rebuilds Items.
        /// </summary>
        private void QuotationFilterChanged(Object sender, FilterViewModel.RefreshEventArgs e)
        {
            if (UseSpecialCaseFiltering)
            {
                GlobalFilterPredicate = (Predicate<Object>)AdvancedFilterModel.GetPredicateForType(typeof(Quotation));
            }
            else
            {
                GlobalFilterPredicate = (Predicate<Object>)AdvancedFilterModel.GetPredicate();
            }

            GlobalFilterPredicateLocationContext = (Predicate<Object>)AdvancedFilterModel.GetPredicateForType(typeof(LocationContext));
        }
        #endregion

        #region Properties

        /// <summary>
        /// Both stay null until the filter model raises its first Refresh, and MatchItem hands them
        /// to the items unchanged, null included.
        /// </summary>
        private Predicate<Quotation> GlobalFilterPredicate;
        private Predicate<LocationContext> GlobalFilterPredicateLocationContext;

        /// <summary>
        /// Optional view callback. SetSelection pushes restored selections to it, and Dispose sets
        /// it to null.
        /// </summary>
        internal IQuotationReaderListUserInterface UserInterface    { get; set; }

        private Entity _SourceEntity;

        /// <summary>
        /// A quotation query context makes the list show that entity's quotations. Null clears the
        /// query collection and rebuilds Items from what remains in ContextMap. Any other entity
        /// also clears SourceQuotations, which empties ContextMap through that setter, but in that
        /// branch no handlers are registered and no rebuild runs.
        /// </summary>
        public Entity SourceEntity
        {
            get => _SourceEntity;
            set
            {
                Boolean sourceEntityHasChanged = _SourceEntity != value;

                // Runs while SourceQuotations still holds the old entity's collection, so the
                // CollectionChanged handler is removed from that collection.
                if (sourceEntityHasChanged && _SourceEntity != null)
                {
                    UnregisterForSouceEntityQuotationChanges();
                }

                _SourceEntity              = value;

                if (sourceEntityHasChanged)
                {
                    // Handlers are removed against the current ContextMap keys before
                    // SourceQuotations rebuilds the map. Once the keys change, the old sources'
                    // Grounding handlers can no longer be reached.
                    UnregisterQuotationChangedEvents();

                    if (value == null)
                    {
                        SourceQuotations       = null;
                        RegisterQuotationChangedEvents();
                        UpdateItems();
                    }
                    else if (value is IQueryContext<Quotation> context)
                    {
                        // AllQueryElements becomes the watched collection. The SourceQuotations
                        // setter turns each quotation into a LocationContext and fills ContextMap
                        // before RegisterQuotationChangedEvents reads its keys.
                        SourceQuotations       = context.AllQueryElements;
                        RegisterQuotationChangedEvents();
                        UpdateItems();
                    }
                    else
                    {
                        SourceQuotations       = null;
                    }

                    OnPropertyChanged(nameof(SourceEntity));
                }
            }
        }

        private IReadOnlyCollection<LocationContext> _ContextList;
        /// <summary>
        /// The getter flattens ContextMap into a new list on every read, so it returns only the
        /// contexts that passed InitializeContextMapping (non-null source, convertible location),
        /// not the assigned collection. The setter compares references, so assigning the same
        /// collection instance again does nothing.
        /// </summary>
        public IReadOnlyCollection<LocationContext> ContextList
        {
            get => ContextMap.Values.SelectMany(each => each).ToList();
            set
            {
                Boolean contextListHasChanged = _ContextList != value;
                _ContextList                  = value;

                if (contextListHasChanged)
                {
                    // Clearing SourceEntity first detaches any query collection, so its
                    // CollectionChanged cannot later replace the contexts built from this list. If
                    // SourceEntity was set, its setter also runs UpdateItems, so one assignment
                    // can rebuild the items twice.
                    SourceEntity = null;

                    // The order is unregister against the old keys, rebuild the map from the list,
                    // then register the new keys; both event calls walk ContextMap.Keys.
                    UnregisterQuotationChangedEvents();
                    InitializeContextMapping(value);
                    RegisterQuotationChangedEvents();

                    UpdateItems();

                    OnPropertyChanged(nameof(ContextList));
                }
            }
        }

        private QuotationItem _SelectedItem;

        public QuotationItem SelectedItem
        {
            get => _SelectedItem;
            set
            {
                Boolean selectedItemHasChanged = _SelectedItem != value;
                _SelectedItem                  = value;

                if (selectedItemHasChanged)
                {
                    OnPropertyChanged(nameof(SelectedItem));
                }
            }
        }

        private Boolean _IsSelectAllChecked;

        public Boolean IsSelectAllChecked
        {
            get => _IsSelectAllChecked;
            set
            {
                Boolean isSelectAllHasChanged  = _IsSelectAllChecked != value;
                _IsSelectAllChecked            = value;

                if (isSelectAllHasChanged)
                {
                    OnPropertyChanged(nameof(IsSelectAllChecked));
                }
            }
        }

        private Boolean _HasSelection;

        public Boolean HasSelection
        {
            get => _HasSelection;
            set
            {
                Boolean hasSelectionHasChanged = _HasSelection != value;
                _HasSelection                  = value;

                if (hasSelectionHasChanged)
                {
                    OnPropertyChanged(nameof(HasSelection));
                }
            }
        }

        private IReadOnlyCollection<QuotationItem> _SelectedItems;
        /// <summary>
        /// Each assignment derives three other properties without any change check. SelectedItem is
        /// the single element when exactly one item is selected, otherwise null. IsSelectAllChecked
        /// is true when the count equals Items.Count, for example 5 of 5. HasSelection is true for
        /// a non-empty selection. An empty but non-null selection over zero Items sets
        /// IsSelectAllChecked to true, because 0 equals 0.
        /// </summary>
        public IReadOnlyCollection<QuotationItem> SelectedItems
        {
            get => _SelectedItems;
            set
            {
                _SelectedItems = value;

                SelectedItem   = _SelectedItems?.Count == 1 ? _SelectedItems.First() : null;

                IsSelectAllChecked = (SelectedItems != null && Items.Count == _SelectedItems.Count);
                HasSelection   = SelectedItems?.Any() == true;
            }
        }
        
        private Boolean _UseDragAndDrop;

        /// <summary>
        /// Determines whether to use drag and drop as the selection mechanism.
        /// </summary>
        public Boolean UseDragAndDrop
        {
            get => _UseDragAndDrop;
            set
            {
                Boolean useDragAndDropHasChanged = _UseDragAndDrop != value;
                _UseDragAndDrop                  = value;

                if (useDragAndDropHasChanged)
                {
                    OnPropertyChanged(nameof(UseDragAndDrop));
                }
            }
        }

        /// <summary>
        /// Projects the selection onto the quotations of the items' contexts, filters them through
        /// ExceptNulls and copies them into an array. Null is returned when no selection is
        /// assigned.
        /// </summary>
        public IReadOnlyCollection<Quotation> SelectedQuotations
        {
            get
            {
                IReadOnlyCollection<QuotationItem> selection = SelectedItems;
                return selection is  null
                           ? null
                           : selection.Select(each => each.Context.Quotation).ExceptNulls().ToArray();
            }
        }

        /// <summary>
        /// Every item is disposed and replaced on each rebuild, so a reference to an item is only
        /// valid until the next UpdateItems.
        /// </summary>
        public ObservableCollection<QuotationItem> Items          { get; }
        
        private Int32 _ItemsCount;

        /// <summary>
        /// Holds the number of Items that pass FilterPredicate. It is recomputed only in
        /// UpdateItems, so changing FilterText or the filter model does not update it by itself.
        /// </summary>
        public Int32 ItemsCount
        {
            get => _ItemsCount;
            set
            {
                Boolean itemsCountHasChanged  = _ItemsCount != value;
                _ItemsCount                   = value;

                if (itemsCountHasChanged)
                {
                    OnPropertyChanged(nameof(ItemsCount));
                }
            }
        }

        private String _Caption;
        public  String Caption
        {
            get => _Caption;
            set
            {
                Boolean captionHasChanged = _Caption != value;
                _Caption                  = value;

                if (captionHasChanged)
                {
                    OnPropertyChanged(nameof(Caption));
                }
            }
        }

        private QuotationReaderItemSize _CurrentItemSize;

        /// <summary>
        /// Assigning this directly changes neither the IsItemSize flags nor the existing items;
        /// SetItemSize does both.
        /// </summary>
        public QuotationReaderItemSize CurrentItemSize
        {
            get => _CurrentItemSize;
            set
            {
                Boolean itemSizeHasChanged  = _CurrentItemSize != value;
                _CurrentItemSize            = value;

                if (itemSizeHasChanged)
                {
                    OnPropertyChanged(nameof(CurrentItemSize));
                }
            }
        }

        private Boolean _ShowSingleItem;
        
        /// <summary>
        /// Determines whether the list shows a single item.
        /// </summary>
        public Boolean ShowSingleItem
        {
            get => _ShowSingleItem;
            set
            {
                Boolean showSingleItemHasChanged   = _ShowSingleItem != value;
                _ShowSingleItem                    = value;
                
                if (showSingleItemHasChanged)
                {
                    OnPropertyChanged(nameof(ShowSingleItem));
                }
            }
        }

        private String _FilterText;
                        
        /// <summary>
        /// FilterPredicate uses this as the search text for every item; setting it only raises
        /// PropertyChanged.
        /// </summary>
        public String FilterText
        {
            get => _FilterText;
            set
            {
                Boolean filterTextHasChanged  = _FilterText != value;
                _FilterText                   = value;

                if (filterTextHasChanged)
                {
                    OnPropertyChanged(nameof(FilterText));
                }
            }
        }

        private Boolean _IsItemSizeLine;

        public Boolean IsItemSizeLine
        {
            get => _IsItemSizeLine;
            set
            {
                Boolean itemSizeLineHasChanged = _IsItemSizeLine != value;
                _IsItemSizeLine                = value;

                if (itemSizeLineHasChanged)
                {
                    OnPropertyChanged(nameof(IsItemSizeLine));
                }
            }
        }

        private Boolean _IsItemSizeSmall;

        public Boolean IsItemSizeSmall
        {
            get => _IsItemSizeSmall;
            set
            {
                Boolean itemSizeSmallHasChanged = _IsItemSizeSmall != value;
                _IsItemSizeSmall                = value;

                if (itemSizeSmallHasChanged)
                {
                    OnPropertyChanged(nameof(IsItemSizeSmall));
                }
            }
        }

        private Boolean _IsItemSizeLarge;

        public Boolean IsItemSizeLarge
        {
            get => _IsItemSizeLarge;
            set
            {
                Boolean itemSizeLargeHasChanged = _IsItemSizeLarge != value;
                _IsItemSizeLarge                = value;

                if (itemSizeLargeHasChanged)
                {
                    OnPropertyChanged(nameof(IsItemSizeLarge));
                }
            }
        }

        Boolean _UseFlexibleItemLayout;
        /// <summary>
        /// Stores the flag that UpdateMarginWidth reads and applies it to the existing items at
        /// once. Items created later pick it up in UpdateItemsCore.
        /// </summary>
        public void UseFlexibleItemLayout(Boolean isFlexible)
        {
            _UseFlexibleItemLayout = isFlexible;

            foreach (QuotationItem item in Items)
            {
                UpdateMarginWidth(item);
            }
        }

        private Boolean _IsMarginVisible;

        /// <summary>
        /// New items read this value when they are created. This setter does not reach existing
        /// items; ShowMargin and HideMargin push the value to them before setting it.
        /// </summary>
        public Boolean IsMarginVisible
        {
            get => _IsMarginVisible;
            set
            {
                Boolean isMarginVisibleHasChanged = _IsMarginVisible != value;
                _IsMarginVisible                  = value;

                if (isMarginVisibleHasChanged)
                {
                    OnPropertyChanged(nameof(IsMarginVisible));
                }
            }
        }

        private Boolean _AutoResort;

        public Boolean AutoResort
        {
            get => _AutoResort;
            set
            {
                Boolean autoResortHasChanged  = _AutoResort != value;
                _AutoResort                   = value;

                if (autoResortHasChanged)
                {
                    OnPropertyChanged(nameof(AutoResort));
                }
            }
        }

        private FilterViewModel _AdvancedFilterModel;

        /// <summary>
        /// The Refresh subscription is made only in the constructor, on the instance assigned
        /// there; this setter neither moves nor adds it.
        /// </summary>
        public FilterViewModel AdvancedFilterModel
        {
            get => _AdvancedFilterModel;
            set
            {
                Boolean filterModelHasChanged = _AdvancedFilterModel != value;
                _AdvancedFilterModel          = value;

                if (filterModelHasChanged)
                {
                    OnPropertyChanged(nameof(AdvancedFilterModel));
                }
            }
        }

        private Boolean _ShowUnresolvedContext;
        /// <summary>
        /// Read by UpdateContextMapping. When true, a context whose location has vanished from its
        /// source is kept and marked unresolved instead of being dropped. Changing it does not
        /// rebuild the mapping.
        /// </summary>
        public Boolean ShowUnresolvedContext
        {
            get => _ShowUnresolvedContext;
            set
            {
                Boolean unresolvedContextHasChanged = _ShowUnresolvedContext != value;
                _ShowUnresolvedContext              = value;

                if (unresolvedContextHasChanged)
                {
                    OnPropertyChanged(nameof(ShowUnresolvedContext));
                }
            }
        }

        /// <summary>
        /// Passed to each QuotationItem's constructor in UpdateItemsCore, so it applies to items
        /// created after construction.
        /// </summary>
        public Boolean IsReadOnly                   { get; private set; }
        /// <summary>
        /// Chooses which predicate QuotationFilterChanged takes from the filter model, and is
        /// passed on to each item's Match.
        /// </summary>
        public Boolean UseSpecialCaseFiltering      { get; private set; }

        private Boolean _IsUpdateInProgress;
        public Boolean IsUpdateInProgress
        {
            get => _IsUpdateInProgress;
            set
            {
                Boolean isBusyHasChanged = _IsUpdateInProgress != value;
                _IsUpdateInProgress      = value;

                if (isBusyHasChanged)
                {
                    OnPropertyChanged(nameof(IsUpdateInProgress));
                }
            }
        }

        private QueryCollection<Quotation> _SourceQuotations;
        /// <summary>
        /// The watched query collection. A change of reference moves the CollectionChanged
        /// subscription from the old collection to the new one and rebuilds ContextMap with one
        /// context per quotation, or clears it for null. It does not rebuild Items; callers
        /// register handlers and call UpdateItems afterwards.
        /// </summary>
        private QueryCollection<Quotation> SourceQuotations
        {
            get => _SourceQuotations;
            set
            {
                Boolean sourceQuotationHasChanged = _SourceQuotations != value;
                if (sourceQuotationHasChanged)
                {
                    // Runs before the field is overwritten, so the handler is removed from the
                    // outgoing collection rather than the incoming one.
                    UnregisterForSouceEntityQuotationChanges();
                }

                _SourceQuotations = value;

                if (sourceQuotationHasChanged)
                {
                    if (value != null)
                    {
                        RegisterForSouceEntityQuotationChanges();
                    }

                    InitializeContextMapping();
                    OnPropertyChanged(nameof(SourceQuotations));
                }
            }
        }

        private Boolean _IsCodeGroupingEnabled;

        /// <summary>
        /// A change is pushed to existing items through UpdateCategorizationEnablement. New items
        /// receive the value through their constructor in UpdateItemsCore.
        /// </summary>
        public Boolean IsCodeGroupingEnabled
        {
            get => _IsCodeGroupingEnabled;
            set
            {
                Boolean isCodeGroupingEnabledHasChanged = _IsCodeGroupingEnabled != value;
                _IsCodeGroupingEnabled                  = value;

                if (isCodeGroupingEnabledHasChanged)
                {
                    UpdateCategorizationEnablement();
                    OnPropertyChanged(nameof(IsCodeGroupingEnabled));
                }
            }
        }

        private Boolean _ShowReference;
        /// <summary>
        /// Unlike the other setters, the items are updated even when the value is unchanged, so
        /// assigning the same value reapplies it to every item; only the notification depends on a
        /// change.
        /// </summary>
        public Boolean ShowReference
        {
            get => _ShowReference;
            set
            {
                Boolean showReferenceHasChanged = _ShowReference != value;
                _ShowReference                  = value;

                foreach (QuotationItem item in Items)
                {
                    item.IsReferenceVisible = value;
                }

                if (showReferenceHasChanged)
                {
                    OnPropertyChanged(nameof(ShowReference));
                }
            }
        }

        private Boolean _IsResultList;
        /// <summary>
        /// Like ShowAnnotationTitle and ShowCoocOptions, this value is copied into items only when
        /// they are created, so existing items see a change only after the next UpdateItems.
        /// </summary>
        public Boolean IsResultList
        {
            get => _IsResultList;
            set
            {
                Boolean hasChanged = _IsResultList != value;
                _IsResultList      = value;

                if (hasChanged)
                {
                    OnPropertyChanged(nameof(IsResultList));
                }
            }
        }

        private Boolean _ShowAnnotationTitle;
        public Boolean ShowAnnotationTitle
        {
            get => _ShowAnnotationTitle;
            set
            {
                Boolean hasChanged      = _ShowAnnotationTitle != value;
                _ShowAnnotationTitle    = value;

                if (hasChanged)
                {
                    OnPropertyChanged(nameof(ShowAnnotationTitle));
                }
            }
        }

        private Boolean _ShowCoocOptions;
        public Boolean ShowCoocOptions
        {
            get => _ShowCoocOptions;
            set
            {
                Boolean hasChanged  = _ShowCoocOptions != value;
                _ShowCoocOptions    = value;

                if (hasChanged)
                {
                    OnPropertyChanged(nameof(ShowCoocOptions));
                }
            }
        }

        /// <summary>
        /// Raised at the end of UpdateItems. If no handler is attached at that moment, the raise is
        /// remembered in LoadDeferred and delivered later by CheckDeferredLoad.
        /// </summary>
        public event ItemsLoadedDelegate ItemsLoaded;
        #endregion

        #region Private Event Handlers

        /// <summary>
        /// Adding the handler twice would deliver each change twice. The SourceQuotations setter
        /// removes the old subscription before it calls this.
        /// </summary>
        private void RegisterForSouceEntityQuotationChanges()
        {
            if (SourceQuotations != null)
            {
                SourceQuotations.CollectionChanged += SourceQuotations_CollectionChanged;
            }
        }

        /// <summary>
        /// Removing a handler that is not attached has no effect, so the repeated calls from
        /// SourceEntity, SourceQuotations and Dispose do not fail.
        /// </summary>
        public void UnregisterForSouceEntityQuotationChanges()
        {
            if (SourceQuotations != null)
            {
                SourceQuotations.CollectionChanged -= SourceQuotations_CollectionChanged;
            }
        }

        /// <summary>
        /// Can be raised on any thread. ContextMap is rebuilt on the raising thread. The item
        /// rebuild then runs on the dispatcher, directly when the call is already on the dispatcher
        /// thread, otherwise queued without waiting. A missing dispatcher or a disposed list ends
        /// the call early.
        /// </summary>
        private void SourceQuotations_CollectionChanged(Object sender, NotifyCollectionChangedEventArgs e)
        {
            if (Dispatcher == null || DisposedValue)
            {
                return;
            }

            InitializeContextMapping();

            if (Dispatcher.CheckAccess())
            {
                UpdateItems();
            }
            else
            {
                Dispatcher.InvokeAsync(UpdateItems);
            }
        }

        #endregion

        #region Internal Methods

        /// <summary>
        /// Forwards the theme change to each existing item; items created later are not notified
        /// here.
        /// </summary>
        internal void ColorThemeChanged()
        {
            foreach (QuotationItem item in Items)
            {
                item.ColorThemeChanged();
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Replaces ContextMap from scratch. Contexts are grouped by Source, and within each group
        /// a context is kept only when its Location converts to a library location; a source whose
        /// contexts all fail gets no entry. Example: two contexts on source A with convertible
        /// locations and one on B without give a single entry, A with two contexts. A null argument
        /// leaves the map empty.
        /// </summary>
        private void InitializeContextMapping(IEnumerable<LocationContext> contexts)
        {
            ContextMap.Clear();
            if (contexts == null)
            {
                return;
            }

            foreach (IGrouping<Source, LocationContext> group in contexts.Where(c => c?.Source != null)
                                                                         .GroupBy(c => c.Source))
            {
                if (group.Key == null)
                {
                    continue;
                }

                HashSet<LocationContext> localContexts = new HashSet<LocationContext>();
                foreach (LocationContext context in group)
                {
                    if (context.Location?.ToLibraryLocation() == null)
                    {
                        continue;
                    }

                    localContexts.Add(context);
                }

                if (localContexts.Any())
                {
                    ContextMap[group.Key] = localContexts;
                }
            }
        }

        /// <summary>
        /// Wraps each quotation of SourceQuotations in a new LocationContext and feeds them to the
        /// overload above; a null collection only empties the map.
        /// </summary>
        private void InitializeContextMapping()
        {
            if (SourceQuotations == null)
            {
                ContextMap.Clear();
                return;
            }

            InitializeContextMapping(SourceQuotations.Select(each => new LocationContext(each)));
        }

        /// <summary>
        /// Reconciles one source's contexts with its current quotations after a Grounding change,
        /// without rebuilding the whole map. It handles only sources that are already in ContextMap
        /// and are quotation query contexts. Contexts are matched by library location: those
        /// without a location are removed, those whose location has gone are unresolved or removed
        /// depending on ShowUnresolvedContext, and unresolved ones whose location is back are bound
        /// to the quotation again.
        /// </summary>
        private void UpdateContextMapping(Source source)
        {
            if (source == null || !ContextMap.ContainsKey(source))
            {
                return;
            }

            if (!(source is IQueryContext<Quotation> query))
            {
                return;
            }

            QueryCollection<Quotation> allQuotations = query.AllQueryElements;
            HashSet<LocationContext>   currentContexts = ContextMap[source];
            
            // add all non-null locations of the quotations to a dictionary keyed by location.
            Dictionary<Location, Quotation> sourceQuotations = new Dictionary<Location, Quotation>();
            // When two quotations share a Location, the later one overwrites the earlier, so each
            // location maps to the last quotation enumerated.
            foreach (Quotation quotation in allQuotations)
            {
                if (quotation?.Location == null) { continue; }
                sourceQuotations[quotation.Location] = quotation;
            }

            // Removals are collected and applied after the loop, because the HashSet being
            // enumerated cannot be changed inside it.
            HashSet<LocationContext>        removeableContexts = new HashSet<LocationContext>();
            // possibly update contexts
            foreach (LocationContext context in currentContexts)
            {
                Location loc = context.Location?.ToLibraryLocation();
                if (loc == null)
                {
                    removeableContexts.Add(context);
                    continue;
                }

                if (!sourceQuotations.ContainsKey(loc))
                {
                    if (ShowUnresolvedContext)
                    {
                        context.Unresolve();
                    }
                    else
                    {
                        removeableContexts.Add(context);
                    }
                    continue;
                }

                // A context that was unresolved before and whose location is present again is
                // bound to the quotation found at that location.
                if (context.IsUnresolved)
                {
                    context.ResolveQuotation(sourceQuotations[loc], false);
                }
            }

            HashSet<LocationContext> additionalContexts = new HashSet<LocationContext>();

            // New contexts are added only in ContextList mode, and only for quotations whose
            // location appears in the assigned list but not yet among this source's contexts.
            // Example: the list names L1 and L2, the map holds L1 and the source now also has L2,
            // so a context for L2 is added.
            if (SourceEntity == null && _ContextList != null)
            {
                foreach (KeyValuePair<Location, Quotation> pair in sourceQuotations)
                {
                    Location loc = pair.Key;
                    if (loc == null)
                    {
                        continue;
                    }

                    // Both lookups compare with the == operator on Location and convert each
                    // candidate's location again, so the cost grows with the number of quotations
                    // times the number of contexts.
                    Boolean existingContext = currentContexts.FirstOrDefault(m => loc == m.Location?.ToLibraryLocation()) != null;
                    Boolean inContextList   = _ContextList.FirstOrDefault(m => loc == m.Location?.ToLibraryLocation()) != null;
                    
                    if (!existingContext && inContextList)
                    {
                        additionalContexts.Add(new LocationContext(pair.Value));
                    }
                }
            }

            // remove the stale ones.
            currentContexts.ExceptWith(removeableContexts);

            // add new contexts
            currentContexts.AddRange(additionalContexts);
        }

        private Boolean _IsFilterReady;

        /// <summary>
        /// Set to false at the start of every UpdateItemsCore and back to true when
        /// PrepareTextFilteringAsync finishes.
        /// </summary>
        public Boolean IsFilterReady
        {
            get => _IsFilterReady;
            set
            {
                Boolean isFilterReady = _IsFilterReady != value;
                _IsFilterReady        = value;

                if (isFilterReady)
                {
                    OnPropertyChanged(nameof(IsFilterReady));
                }
            }
        }

        /// <summary>
        /// Fills each item's text cache on the thread pool. A copy of Items is grouped by source,
        /// one textual content iterator is obtained per source medium and shared by that group's
        /// items, and the groups are processed in parallel. Cancellation and disposal exceptions
        /// from the workers are swallowed; any other exception reaches the awaiting caller.
        /// IsFilterReady is set afterwards on the caller's context.
        /// </summary>
        internal async Task PrepareTextFilteringAsync()
        {
            await Task.Run(() =>
            {
                // The grouping enumerates a new collection copied from Items rather than the live
                // collection.
                var grouped = new ObservableCollection<QuotationItem>(Items).Where(i => i?.Context?.Source != null)
                                                                           .GroupBy(i => i.Context.Source);
                ParallelQuery<IGrouping<Source, QuotationItem>> iteratorConfigurations = grouped.AsParallel();
                try
                {
                    iteratorConfigurations.ForAll(group =>
                    {
                        var iteratorParameters = new TextualContentIteratorService.Parameters
                                                 {
                                                     Medium = group.Key.Medium,
                                                 };
                        // .Result blocks the current parallel worker until the iterator service
                        // completes; the UI thread is not involved here.
                        ITextualContentIterator iterator = TextualContentIteratorService.Execute(Session as ProjectSession,
                                                                                                 iteratorParameters).Result;

                        foreach (QuotationItem item in group)
                        {
                            item.UpdateTextCache(iterator);
                        }
                    });
                }
                catch (AggregateException ae)
                {
                    // Any inner exception other than cancellation or disposal is rethrown by Handle.
                    ae.Handle(e => e is OperationCanceledException || e is ObjectDisposedException);
                }
                catch (ObjectDisposedException) { }
            });

            // Also reached after a swallowed exception, so true means the preparation attempt has
            // ended, not that every cache was filled.
            IsFilterReady = true;
        }
        /// <summary>
        /// Every change handler uses this as its entry point for a full rebuild. The rebuild runs
        /// inside KeepSelection so that the selection survives by location. ItemsCount is then
        /// recomputed through the current filter, and ItemsLoaded is raised or deferred.
        /// </summary>
        private void UpdateItems()
        {
            KeepSelection(UpdateItemsCore);


            // Counted through FilterPredicate, so it reflects FilterText and the global predicates
            // as they stand at this moment.
            ItemsCount               = Items.Where(FilterPredicate).Count();

            if (ItemsLoaded == null)
            {
                // No listener is attached yet, so the notification waits for CheckDeferredLoad.
                LoadDeferred = true;
            }
            else
            {
                ItemsLoaded();
            }
        }

        private         Boolean LoadDeferred;
        /// <summary>
        /// Raises a pending ItemsLoaded once. If there is still no subscriber, the flag is cleared
        /// without any call.
        /// </summary>
        internal void CheckDeferredLoad()
        {
            if (LoadDeferred)
            {
                ItemsLoaded?.Invoke();
                LoadDeferred                   = false;
            }
        }

        public delegate void ItemsLoadedDelegate();

        /// <summary>
        /// Disposes and discards every existing item, then creates one QuotationItem per context in
        /// ContextMap, in source-then-context enumeration order, copying the list's current display
        /// settings and acting principal into each. Each item resolves its quotation, gets its
        /// margin width and updates its context before it is added, so observers of Items only see
        /// items that are already set up.
        /// </summary>
        private void UpdateItemsCore()
        {
            Logger.Trace("Start Update".NlsNeutral());
            // The new items come without prepared text caches, so filtering is marked not ready
            // until PrepareTextFilteringAsync runs again.
            IsFilterReady = false;

            RelationType codeQuotationRelationType = Session.Project.CodeQuotationRelationType;

            foreach (QuotationItem item in Items)
            {
                item.Dispose();
            }
            Items.Clear();

            foreach (Source source in ContextMap.Keys)
            {
                foreach (LocationContext context in ContextMap[source])
                {
                    var item = new QuotationItem(context,
                                                 codeQuotationRelationType,
                                                 Session,
                                                 UiService,
                                                 IsReadOnly,
                                                 IsMarginVisible,
                                                 IsCodeGroupingEnabled)
                               {
                                   IsReferenceVisible = ShowReference,
                                   SymbolicSize       = CurrentItemSize,
                                   UseDragAndDrop     = UseDragAndDrop,
                                   IsResult           = IsResultList,
                                   ShowAnnotationTitle = ShowAnnotationTitle,
                                   ShowCoocOptions    = ShowCoocOptions,
                                   ActingPrincipal    = ActingPrincipal
                               };
                    item.ResolveQuotation(context.Quotation);
                    UpdateMarginWidth(item);

                    item.UpdateContext();
                    Items.Add(item);
                }
            }

            Logger.Trace("Finish Update".NlsNeutral());

        }

        /// <summary>
        /// Flexible layout gives the margin a proportional width of 0.6 star, a share of the space
        /// left beside other star columns in its grid. Otherwise the item's fixed default width is
        /// used.
        /// </summary>
        private void UpdateMarginWidth(QuotationItem item)
        {
            if (_UseFlexibleItemLayout)
            {
                item.MarginAreaWidth = new GridLength(.6, GridUnitType.Star);
            }
            else
            {
                item.MarginAreaWidth = QuotationItem.DefaultMarginAreaWidth;
            }
        }
        
        /// <summary>
        /// Records the library locations of the selected items, clears the selection, runs the
        /// action and then selects the new items found at the same locations. The selection follows
        /// locations rather than item instances because the action may replace every item. Example:
        /// items at L1 and L3 are selected, the list is rebuilt, and the new items at L1 and L3 are
        /// selected again if they still exist.
        /// </summary>
        private void KeepSelection(Action action)
        {
            HashSet<Location> selectedLocations = new HashSet<Location>();

            if (SelectedItems?.Count > 0)
            {
                selectedLocations.UnionWith(SelectedItems.Select(each => each.Context?.Location?.ToLibraryLocation()).ExceptNulls());
            }

            // Clearing also resets SelectedItem, IsSelectAllChecked and HasSelection, so none of
            // them points at items the action is about to dispose.
            SelectedItems = null;

            action();

            SetSelection(selectedLocations);
        }

        /// <summary>
        /// An empty location set returns without touching the selection, which KeepSelection has
        /// already cleared. Otherwise every item whose library location is in the set is selected
        /// in Items order, and the same list is handed to UserInterface so that the view shows it.
        /// </summary>
        private void SetSelection(HashSet<Location> selectedLocations)
        {
            if (selectedLocations.Count <= 0)
            {
                return;
            }

            List<QuotationItem> quotationItems = new List<QuotationItem>();
            foreach (QuotationItem item in Items)
            {
                Location libLoc = item.Context?.Location?.ToLibraryLocation();
                if (libLoc != null && selectedLocations.Contains(libLoc))
                {
                    quotationItems.Add(item);
                }
            }
            
            SelectedItems = quotationItems;

            // Update UI Layer
            UserInterface?.SetSelection(SelectedItems);
        }

        /// <summary>
        /// Uses WPF weak event managers, so the document collection and the sources do not keep
        /// this list alive through these handlers. Each ContextMap key is watched only for its
        /// Grounding property. Call this after ContextMap is filled, because it subscribes exactly
        /// the current keys.
        /// </summary>
        private void RegisterQuotationChangedEvents()
        {
            CollectionChangedEventManager.AddHandler(Session.Project.Documents, ProjectDocuments_CollectionChanged);

            foreach (Source source in ContextMap.Keys)
            {
                PropertyChangedEventManager.AddHandler(source,
                                                       Source_PropertyChanged,
                                                       nameof(Document.Grounding));
            }
        }

        /// <summary>
        /// A Grounding change on a source that is a Source object leads to a partial remapping and
        /// a rebuild.
        /// </summary>
        private void Source_PropertyChanged(Object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(Document.Grounding))
            {
                if (sender is Source source)
                {
                    SourceGroundingChanged(source);
                }
            }
        }

        /// <summary>
        /// Removes the documents handler and the Grounding handler of every current ContextMap key.
        /// Sources that were taken out of the map earlier have to be unregistered at that point, as
        /// SynchronizeProjectDocuments does.
        /// </summary>
        public void UnregisterQuotationChangedEvents()
        {
            CollectionChangedEventManager.RemoveHandler(Session.Project.Documents, ProjectDocuments_CollectionChanged);

            foreach (Source source in ContextMap.Keys)
            {
                UnregisterQuotationChangedEvents(source);
            }
        }

        private void UnregisterQuotationChangedEvents(Source source)
        {
            PropertyChangedEventManager.RemoveHandler(source,
                                                      Source_PropertyChanged,
                                                      nameof(Document.Grounding));
        }

        /// <summary>
        /// Reacts when documents are added to or removed from the project. Sources of documents no
        /// longer in the project are removed from ContextMap before the rebuild, while added
        /// documents are not mapped here. The rebuild follows the same dispatcher rule as the other
        /// handlers, queued at Normal priority.
        /// </summary>
        private void ProjectDocuments_CollectionChanged(Object                   sender,
                                                        NotifyCollectionChangedEventArgs e)
        {
            if (Dispatcher == null || DisposedValue)
            {
                return;
            }

            SynchronizeProjectDocuments();

            if (Dispatcher.CheckAccess())
            {
                UpdateItems();
            }
            else
            {
                Dispatcher.InvokeAsync(UpdateItems, DispatcherPriority.Normal);
            }
        }

        /// <summary>
        /// Make sure our quotation list is in sync with our project documents.
        /// </summary>
        private void SynchronizeProjectDocuments()
        {
            // The keys are copied and the removals collected first, because ContextMap cannot
            // change while its keys are enumerated. Only sources that are Documents are checked;
            // other kinds of source stay.
            HashSet<Source> removeSources = new HashSet<Source>();
            foreach (Source source in ContextMap.Keys.ToArray())
            {
                if (source is Document document &&
                    !Session.Project.Documents.Contains(document))
                {
                    // Unregistered before removal, because UnregisterQuotationChangedEvents()
                    // later reaches only keys still in the map.
                    UnregisterQuotationChangedEvents(source);
                    removeSources.Add(source);
                }
            }

            foreach (Source source in removeSources)
            {
                ContextMap.Remove(source);
            }
        }

        /// <summary>
        /// Updates only the affected source's contexts and then rebuilds Items. Like the other
        /// handlers, it stops early without a dispatcher or after disposal.
        /// </summary>
        private void SourceGroundingChanged(Source source)
        {
            if (Dispatcher == null || DisposedValue)
            {
                return;
            }

            UpdateContextMapping(source);

            if (Dispatcher.CheckAccess())
            {
                UpdateItems();
            }
            else
            {
                Dispatcher.InvokeAsync(UpdateItems);
            }
        }

        /// <summary>
        /// A null item gives false. Otherwise the item decides, given the search text and both
        /// global predicates, which are still null before the first filter refresh.
        /// </summary>
        internal Boolean MatchItem(QuotationItem item, String searchText)
        {
            return item?.Match(searchText, GlobalFilterPredicate, GlobalFilterPredicateLocationContext, UseSpecialCaseFiltering) == true;
        }

        /// <summary>
        /// Has an Object signature so it can serve as a collection view filter; anything other than
        /// a QuotationItem is rejected.
        /// </summary>
        public Boolean FilterPredicate(Object obj)
        {
            if (obj is QuotationItem item)
            {
                return MatchItem(item, FilterText);
            }
            return false;
        }

        public String SearchText { get; set; }

        #endregion

        #region Item Size

        /// <summary>
        /// Exactly one flag is true for the three known sizes, and any other value sets all three
        /// to false.
        /// </summary>
        private void UpdateItemSizeFlags()
        {
            IsItemSizeLine  = CurrentItemSize == QuotationReaderItemSize.Line;
            IsItemSizeSmall = CurrentItemSize == QuotationReaderItemSize.Small;
            IsItemSizeLarge = CurrentItemSize == QuotationReaderItemSize.Large;
        }

        /// <summary>
        /// Updates the property, every existing item and the three flags in one step, which
        /// assigning CurrentItemSize alone does not.
        /// </summary>
        internal void SetItemSize(QuotationReaderItemSize selectedItemSize)
        {
            CurrentItemSize = selectedItemSize;

            foreach (QuotationItem item in Items)
            {
                item.SymbolicSize = CurrentItemSize;
            }

            UpdateItemSizeFlags();
        }

        /// <summary>
        /// Reports every size as supported, including values outside the three listed sizes.
        /// </summary>
        internal Boolean IsItemSizeSupported(QuotationReaderItemSize selectedItemSize)
        {
            return true;
        }

        #endregion

        /// <summary>
        /// Collects suggested coding items from the selection, or from all items when the selection
        /// is null or empty. An item contributes each of its suggestions, and duplicates across
        /// items are kept.
        /// </summary>
        public IEnumerable<CodingItem> FindSuggestedCodingItems()
        {
            QuotationItem[] quotationItems;
            if (SelectedItems == null || !SelectedItems.Any())
            {
                quotationItems = Items.ToArray();
            }
            else
            {
                quotationItems = SelectedItems.ToArray();
            }

            List<CodingItem> results = new List<CodingItem>();
            foreach (QuotationItem item in quotationItems)
            {
                results.AddRange(item.AnnotationViewModel.CodingItems.Where(ci => ci.IsSuggested));
            }

            return results;
        }

        /// <summary>
        /// The base class takes the new service first, then each existing item does; new items
        /// receive UiService when they are created.
        /// </summary>
        public override void UpdateUiService(IUiService uiService)
        {
            base.UpdateUiService(uiService);

            foreach (QuotationItem item in Items)
            {
                item.UpdateUiService(uiService);
            }
        }

        /// <summary>
        /// Acts only when exactly one item is selected.
        /// </summary>
        public void ShowInContext()
        {
            if (SelectedItems?.Count == 1)
            {
                QuotationItem selectedItem = SelectedItems.First();
                if (selectedItem != null)
                {
                    ShowInContext(selectedItem);
                }
            }
        }

        /// <summary>
        /// For an item with a co-occurring quotation, a temporary context is built over the merge
        /// of both quotations' locations in the item's source and that region is shown. Otherwise
        /// the item's own context is shown.
        /// </summary>
        public void ShowInContext(QuotationItem item)
        {
            LocationContext contextToShow = item.Context;

            if (item.HasCooccurringContext)
            {
                Quotation cooccurringQuotation = item.CooccurringAnnotationViewModel?.Quotation;

                if (cooccurringQuotation != null)
                {
                    // create a context locally to show
                    contextToShow = new LocationContext(item.Quotation.Source,
                                                        item.Quotation.Location.Merge(cooccurringQuotation.Location));
                }
            }

            ShowInContext(contextToShow);
        }

        /// <summary>
        /// An unresolved context has no quotation to open, so only its location is shown in its
        /// source and activated. A resolved one goes through the default quotation action without
        /// letting the document viewer take focus.
        /// </summary>
        public void ShowInContext(LocationContext context)
        {
            if (context == null)    { return; }

            Source source = context.Source;

            if (context.IsUnresolved)
            {
                var svp = new ShowLocationActionService.Parameters
                          {
                              Source         = source,
                              Location       = context.Location,
                              Activate       = true,
                              WasMouseInitiated = false,
                          };
                ShowLocationActionService.Execute(Session as ProjectSession, svp);
            }
            else
            {
                DefaultQuotationActionService.Parameters dqsp = new DefaultQuotationActionService.Parameters
                                                                {
                                                                    Quotation = context.Quotation,
                                                                    UiService = UiService,
                                                                    WasMouseInitiated = false,
                                                                    AllowDocumentViewerToTakeFocus = false
                                                                };
                DefaultQuotationActionService.Execute(Session as ProjectSession, dqsp);
            }
        }

        #region Coding Tool Support

        /// <summary>
        /// Wraps the single context in a list and always opens the tool in read-write mode.
        /// </summary>
        public void OpenCodingTool(LocationContext context,
                                   FloatingPosition? position)
        {
            OpenCodingTool(new List<LocationContext>{context}, position, QuotationCodingToolMode.ReadWrite);
        }

        /// <summary>
        /// Builds the quick coding action before the work starts. Inside the work unit it runs only
        /// if the action is valid for that unit; an invalid action ends the work as Error without
        /// running it.
        /// </summary>
        public void ApplyLastRecentCodes(IEnumerable<LocationContext> contexts)
        {
            ProjectSession session = Session as ProjectSession;

            var readOnlyContexts = new ReadOnlyCollection<LocationContext>(contexts.ToList());

            #pragma warning disable IDISP001 // Dispose created
            var action = ApplyCodesAction.QuickCodingAction(session, readOnlyContexts);
            #pragma warning restore IDISP001 // Dispose created

            UiService.ExecuteWork(false, Global__Quick_Coding.UiString(), wu =>
            {
                WorkOutcome outcome = WorkOutcome.Error;
                if (action.IsValid(wu))
                {
                    action.Execute(wu);
                    outcome = WorkOutcome.Success;
                }
                return outcome;
            });
        }

        /// <summary>
        /// Copies the contexts into an array at call time. Preview is requested only when the list
        /// is in Line size. The acting principal is passed on with NewCodeFollowsPrincipal set.
        /// </summary>
        public void OpenCodingTool(IEnumerable<LocationContext> contexts, FloatingPosition? position, QuotationCodingToolMode codingToolMode = QuotationCodingToolMode.ReadWrite)
        {
            var parameters = new CodingToolService.Parameters(contexts.ToArray())
                             {
                                 FloatingPosition     = position,
                                 UiService            = UiService,
                                 HasPreview           = IsItemSizeLine,
                                 CodingToolMode       = codingToolMode,
                                 ActingPrincipal      = ActingPrincipal,
                                 NewCodeFollowsPrincipal = true
                             };
#pragma warning disable IDISP001 // Dispose created
            CodingToolService.Execute(Session, parameters);
#pragma warning restore IDISP001 // Dispose created
        }

        #endregion

        #region Realize Quotation

        /// <summary>
        /// True only for exactly one selected item that is marked as suggested.
        /// </summary>
        public Boolean CanRealizeQuotation()
        {
            if (SelectedItems == null || SelectedItems.Count != 1)
            {
                return false;
            }

            QuotationItem item = SelectedItems.First();
            return item.IsSuggested;
        }

        /// <summary>
        /// With a context, it can be realized when the context is unresolved; without one, the
        /// selection rule applies. A call with no argument binds to the parameterless overload
        /// under C# overload resolution.
        /// </summary>
        public Boolean CanRealizeQuotation(LocationContext context = null)
        {
            if (context == null)
            {
                return CanRealizeQuotation();
            }

            return context.IsUnresolved;
        }

        /// <summary>
        /// Forces the context to look up its quotation again. If one is found, the matching item is
        /// bound to it and refreshed; otherwise a new quotation is created at the context's
        /// location in the source's active layer. Without an argument, the single selected item
        /// supplies the context. A context that matches no item is still resolved or created, with
        /// no item refreshed.
        /// </summary>
        public void RealizeQuotation(LocationContext context = null)
        {
            QuotationItem item = null;
            if (context != null)
            {
                item = Items.FirstOrDefault(each => each.Context == context);
            }
            else
            {
                if (SelectedItems == null || SelectedItems.Count != 1)
                {
                    return;
                }

                item = SelectedItems.First();
                context = item.Context;
            }

            context.ResolveQuotation(force: true);
            if (context.IsUnresolved)
            {
                var         parameters = new TextualContentIteratorService.Parameters
                                         {
                                             Medium          = context.Source.Medium,
                                             LimitingLocation = context.Location
                                         };
                // .Result waits on the calling thread for the iterator, which
                // CreateQuotationAction receives before the work unit starts.
                ITextualContentIterator itr = TextualContentIteratorService.Execute(Session as ProjectSession,
                                                                                    parameters).Result;
#pragma warning disable IDISP001 // Dispose created
                var createQuotationAction = new CreateQuotationAction(Session as ProjectSession,
                                                                      context.Source.ActiveLayer(),
                                                                      context.Location,
                                                                      itr);
#pragma warning restore IDISP001 // Dispose created
                UiService.ExecuteWork(false, Global__New_Quotation.UiString(), wu =>
                {
                    createQuotationAction.Execute(wu);
                    return WorkOutcome.Success;
                });
            }
            else
            {
                item?.ResolveQuotation(null);
                item?.UpdateContext();
            }
        } 
        #endregion

        #region Suggested Code Actions

        /// <summary>
        /// Pushed to all existing items on every assignment, even an unchanged one. UpdateItemsCore
        /// copies it into new items, and OpenCodingTool passes it to the coding tool.
        /// </summary>
        private SystemPrincipalKind? _actingPrincipal;

        public SystemPrincipalKind? ActingPrincipal
        {
            get => _actingPrincipal;
            set
            {
                _actingPrincipal = value;
                foreach (QuotationItem item in Items)
                {
                    item.ActingPrincipal = value;
                }
            }
        }

        /// <summary>
        /// Does nothing unless the session is an open project session. Within one work unit it
        /// applies the named suggestions to the selected items, or to all items when the selection
        /// is null or empty. The items are copied into a list first, so the loop does not enumerate
        /// the live collection.
        /// </summary>
        public void RealizeSuggestedCodings(String[] codenames)
        {
            if (!(Session is ProjectSession session) || session.State == SessionState.Closed)
            {
                return;
            }

            UiService.ExecuteWork(false, Global__Coding_with_proposed_codes.UiString(), wu =>
            {
                IEnumerable<QuotationItem> items;
                if (SelectedItems == null || SelectedItems.Count == 0)
                {
                    items                  = Items;
                }
                else
                {
                    items                  = SelectedItems;
                }

                foreach (QuotationItem item in items.ToList())
                {
                    item.RealizeSuggestedCodingsWorker(codenames, wu);
                }

                return WorkOutcome.Success;
            });
        }

        public void RealizeSuggestedCoding(String codename)
        {
            RealizeSuggestedCodings(new [] {codename});
        }

        /// <summary>
        /// Unlike RealizeSuggestedCodings, an empty but non-null selection is used as it is and
        /// unlinks nothing; only a null selection falls back to all items. Items without a
        /// quotation are skipped.
        /// </summary>
        public void UnlinkSuggestedCode(String codename)
        {
            if (!(Session is ProjectSession session) || session.State == SessionState.Closed)
            {
                return;
            }

            UiService.ExecuteWork(false, Global__Remove_Coding.UiString(), wu =>
            {
                foreach (QuotationItem item in (SelectedItems ?? Items).ToList())
                {
                    if (item.Quotation != null)
                    {
                        item.UnlinkSuggestedWorker(codename, wu);
                    }
                }
                return WorkOutcome.Success;

            });
        }

        /// <summary>
        /// Count() enumerates the sequence once. A delete action is then built only to check its
        /// rules, and it is not executed here.
        /// </summary>
        public Boolean CanDeleteQuotations(IEnumerable<Quotation> quotations)
        {
            if (quotations == null || quotations.Count() < 1)
            {
                return false;
            }

            var action = new DeleteQuotationsAction(Session as ProjectSession, quotations);
            return action.CheckRules();
        }

        /// <summary>
        /// Items that show a co-occurrence are left out, so only plain quotation items count. A
        /// null selection or an empty result gives false.
        /// </summary>
        public Boolean CanDeleteSelectedQuotations()
        {
            return CanDeleteQuotations(SelectedItems?.Where(item => !item.HasCooccurringContext).Select(each => each.Context.Quotation).ExceptNulls().ToArray());
        }

        /// <summary>
        /// The rules are checked before any work starts; when they fail, nothing is deleted.
        /// </summary>
        public void DeleteQuotations(IEnumerable<Quotation> quotations)
        {
            if (quotations == null || !quotations.Any())
            {
                return;
            }

            var action = new DeleteQuotationsAction(Session as ProjectSession, quotations);
            if (action.CheckRules())
            {
                UiService.ExecuteWork(false, QuotationReaderListViewModel__Delete_Quotation〳ParenOpen〵s〳ParenClose〵.UiString(), wu =>
                {
                    action.Execute(wu);
                    return WorkOutcome.Success;
                });
            }
        }

        /// <summary>
        /// Uses the same check-then-execute pattern for a single tag.
        /// </summary>
        public void DeleteTag(Tag tag)
        {
            var action = new DeleteTagsAction(Session as ProjectSession, new List<Tag>{tag}, false);
            if (action.CheckRules())
            {
                UiService.ExecuteWork(false, Global__Delete_Code.UiString(), wu =>
                {
                    action.Execute(wu);
                    return WorkOutcome.Success;
                });
            }
        }

        /// <summary>
        /// Applies the same co-occurrence exclusion as CanDeleteSelectedQuotations, so the check
        /// and the action consider the same quotations.
        /// </summary>
        public void DeleteSelectedQuotations()
        {
            DeleteQuotations(SelectedItems?.Where(item => !item.HasCooccurringContext).Select(each => each.Context.Quotation).ExceptNulls().ToArray());
        }

        #endregion // Suggested Code Actions

        #region open network

        /// <summary>
        /// With an entity, only tag-quotation links contribute: the link's tag source and its
        /// quotation target; any other entity opens nothing. Without an entity, the selected items'
        /// quotations and the quotations they co-occur with are gathered. The HashSet drops
        /// duplicates, and no network opens when the set is empty.
        /// </summary>
        public void OpenNetwork(Entity entity = null)
        {
            HashSet<Entity> infos = new HashSet<Entity>();
            if (entity != null)
            {
                // we only want informations for links between quotation and tags
                if (entity.EntityType == EntityType.TagQuotationLink)
                {
                    if (!(entity is Link link))
                    {
                        return;
                    }

                    var tag       = link.Source as Tag;
                    var quotation = link.Target as Quotation;

                    if (tag != null)
                    {
                        infos.Add(tag);
                    }

                    if (quotation != null)
                    {
                        infos.Add(quotation);
                    }
                }
            }
            else if (SelectedItems != null && SelectedItems.Count > 0)
            {
                infos.UnionWith(SelectedItems.Select(item => item.Quotation).ExceptNulls());
                infos.UnionWith(SelectedItems.Where(item => item.HasCooccurringContext).Select(item => item.CooccurringAnnotationViewModel?.Quotation).ExceptNulls());
            }

            if (infos.Count > 0)
            {
                DefaultOpenNetworkViewService.OpenAdHocNetwork(Session as ProjectSession, infos, UiService);
            }
        }

        #endregion // open network

        #region copy entity

        /// <summary>
        /// Builds plain text and, unless contentOnly is set, rich text, then replaces the clipboard
        /// content. For a selection, each quotation is written on its own line and the joined text
        /// is trimmed. A single quotation gets both forms, a tag gets only its text form, and other
        /// entity types leave both empty. The clipboard is cleared and set even when there is
        /// nothing to put on it.
        /// </summary>
        public void Copy(Entity entity = null, Boolean contentOnly = false)
        {
            String textRepresentation = String.Empty;
            String richTextRepresentation = String.Empty;
            if (entity is null)
            {
                if (SelectedItems != null && SelectedItems.Count > 0)
                {
                    IEnumerable<Quotation> selectedQuotations = SelectedItems.Select(item => item.Quotation).ExceptNulls();

                    StringWriter sw = new StringWriter();
                    foreach (Quotation item in selectedQuotations)
                    {
                        sw.WriteLine(GetTextRepresentation(item, contentOnly));
                    }

                    textRepresentation = sw.ToString().Trim();

                    if (contentOnly == false)
                    {
                        richTextRepresentation = QuotationDragDropDataProvider.GetRichTextRepresentation(selectedQuotations.ToArray(), Session as ProjectSession);
                    }
                }
            }
            else
            {
                switch (entity.EntityType)
                {
                    case EntityType.Quotation:
                        textRepresentation = GetTextRepresentation(entity, contentOnly);

                        if (contentOnly == false)
                        {
                            richTextRepresentation = QuotationDragDropDataProvider.GetRichTextRepresentation(new[] { entity as Quotation }, Session as ProjectSession);
                        }

                        break;

                    case EntityType.Tag:
                        textRepresentation = GetTextRepresentation(entity, contentOnly);

                        break;
                }
            }

            SecureClipboard.Clear();

            var ido = new DataObject();

            if (!String.IsNullOrEmpty(textRepresentation))
            {
                ido.SetData(DataFormats.UnicodeText, textRepresentation);
            }

            if (!String.IsNullOrEmpty(richTextRepresentation))
            {
                ido.SetData(DataFormats.Rtf, richTextRepresentation   );
                // Set only together with the RTF form, so a content-only copy carries plain text
                // alone.
                ido.SetData(DragDropFormats.QuotationData, true       );
            }

            SecureClipboard.SetDataObject(ido);
        }

        /// <summary>
        /// A quotation is formatted by the drag-and-drop data provider. Any other entity yields its
        /// name, and a null entity falls to the default case and yields an empty string.
        /// </summary>
        internal String GetTextRepresentation(Entity entity, Boolean contentOnly = false)
        {
            switch (entity)
            {
                case Quotation quotation:
                    return QuotationDragDropDataProvider.GetTextRepresentation(quotation, Session as ProjectSession, contentOnly);
                default:
                    return entity?.Name ?? String.Empty;
            }
        }

        #endregion // copy entity

        /// <summary>
        /// Casts the session to a project UI session and wraps the quotation in a rename dialog
        /// client; the tag overload below does the same for codes.
        /// </summary>
        public RenameDialogClient GetRenameQuotationViewModel(Quotation quotation)
        {
            return new RenameQuotationRenameDialogClient(Session as ProjectUiSession, quotation);
        }

        public RenameDialogClient GetRenameDialogClient(Tag tag)
        {
            return new RenameCodeRenameDialogClient(Session as ProjectUiSession, tag);
        }

        /// <summary>
        /// Pushes the grouping flag to existing items.
        /// </summary>
        private void UpdateCategorizationEnablement()
        {
            foreach (QuotationItem item in Items)
            {
                item.IsCategorizationEnabled = IsCodeGroupingEnabled;
            }
        }

        /// <summary>
        /// Both ShowMargin and HideMargin update the existing items first, then the flag that new
        /// items read at creation.
        /// </summary>
        public void ShowMargin()
        {
            foreach (QuotationItem item in Items)
            {
                item.IsMarginVisible = true;
            }

            IsMarginVisible = true;
        }

        public void HideMargin()
        {
            foreach (QuotationItem item in Items)
            {
                item.IsMarginVisible = false;
            }

            IsMarginVisible = false;
        }

        #region Merging Cooccurring Quotations

        /// <summary>
        /// True when at least one selected item co-occurs with another quotation; a null selection
        /// gives false.
        /// </summary>
        public Boolean CanMergeCoocQuotations()
        {
            IEnumerable<(Quotation, Quotation)> quotationTuples = GetMergeCoocQuotationsList();
            if (quotationTuples == null)
            {
                return false;
            }

            return quotationTuples.Any();
        }

        /// <summary>
        /// Pairs each selected co-occurring item's quotation with the quotation it co-occurs with.
        /// The query is deferred, so it runs each time it is enumerated, over the selection
        /// captured here.
        /// </summary>
        private IEnumerable<(Quotation, Quotation)> GetMergeCoocQuotationsList()
        {
            IReadOnlyCollection<QuotationItem> selection = SelectedItems;
            if (selection == null)
            {
                return null;
            }

            return selection.Where(item => item.HasCooccurringContext)
                            .Select(item => (item.Quotation, item.CooccurringAnnotationViewModel.Quotation));
        }

        /// <summary>
        /// Turns the pairs into an array before the work runs and merges them in one work unit. It
        /// then reselects by the locations of the first quotation of each pair at ContextIdle
        /// priority, which lets pending Normal-priority dispatcher work, such as a queued
        /// UpdateItems, run first.
        /// </summary>
        public void MergeCoocQuotations()
        {
            IEnumerable<(Quotation, Quotation)> quotationTuples = GetMergeCoocQuotationsList();
            if (quotationTuples != null && quotationTuples.Any())
            {
                (Quotation, Quotation)[] quotationArray = quotationTuples.ToArray();
                var                      mergeAction    =
                    new MergeCooccurringQuotationsAction(Session as ProjectSession, quotationArray);
                UiService.ExecuteWork(false, Global__Merge_Quotations.UiString(), wu =>
                {
                    mergeAction.Execute(wu);
                    return WorkOutcome.Success;
                });

                IEnumerable<Quotation>    quotations         = quotationArray.Select(each => each.Item1);
                HashSet<Location> selectedLocations =
                    new HashSet<Location>(quotations.Select(each => each.Location).ExceptNulls());

                Dispatcher.InvokeAsync(() => { SetSelection(selectedLocations); }, DispatcherPriority.ContextIdle);
            }
        }

        #endregion

        #region Splitting Cooccurring Quotations

        public Boolean CanSplitCoocQuotations()
        {
            IEnumerable<Quotation> quotations = GetSplitCoocQuotationsList();
            if (quotations == null)
            {
                return false;
            }

            return quotations.Any();
        }

        /// <summary>
        /// An item qualifies when it co-occurs with a quotation at a different location and its
        /// context location is text, PDF text or multimedia. Both quotations of each qualifying
        /// pair go into the result, and Distinct removes a quotation that appears in several pairs.
        /// </summary>
        private IEnumerable<Quotation> GetSplitCoocQuotationsList()
        {
            IReadOnlyCollection<QuotationItem> selection = SelectedItems;
            if (selection == null)
            {
                return null;
            }

            return selection.Where(item => item.HasCooccurringContext && !item.Quotation.Location.LocationEquals(item.CooccurringAnnotationViewModel.Quotation.Location) &&
                                           (item.Context.Location is TextLocation || item.Context.Location is PDFTextLocation || item.Context.Location is MultimediaLocation))
                            .SelectMany(item => new[] { item.Quotation, item.CooccurringAnnotationViewModel.Quotation })
                            .Distinct();
        }

        /// <summary>
        /// The result stays null unless the work unit has run its delegate. The returned
        /// quotations' locations are then selected at ContextIdle priority, after pending
        /// Normal-priority dispatcher work.
        /// </summary>
        public void SplitCoocQuotations()
        {
            IEnumerable<Quotation> quotations = GetSplitCoocQuotationsList();
            if (quotations != null && quotations.Any())
            {
                var mergeAction =
                    new SplitCooccurringQuotationsAction(Session as ProjectSession,
                                                         quotations.ToArray());

                List<Quotation> result = null;

                UiService.ExecuteWork(false, TEMP__Split_Quotations.UiString(), wu =>
                {
                    result = mergeAction.Execute(wu);
                    return WorkOutcome.Success;
                });

                if (result != null && result.Count > 0)
                {
                    // Determine the spliced Quotations
                    HashSet<Location> selectedLocations =
                        new HashSet<Location>(result.Select(each => each.Location).ExceptNulls());

                    Dispatcher.InvokeAsync(() => { SetSelection(selectedLocations); }, DispatcherPriority.ContextIdle);

                }
            }
        }
        #endregion

        #region Commands
        public GenericCommand InsertQuotationCommand    { get; set; }
        #endregion

        #region IDisposable
        /// <summary>
        /// Removes every subscription this instance made, disposes the items and drops the UI
        /// references. DisposedValue is also set when disposing is false, and later change handlers
        /// return early on it. A second call does nothing.
        /// </summary>
        protected virtual void Dispose(Boolean disposing)
        {
            if (!DisposedValue)
            {
                if (disposing)
                {
                    AdvancedFilterModel.Refresh    -= QuotationFilterChanged;
                    UnregisterForSouceEntityQuotationChanges();
                    UnregisterQuotationChangedEvents();

                    foreach (QuotationItem item in Items)
                    {
                        item.Dispose();
                    }
                    Items.Clear();
                    SelectedItems                  = null;
                    UiService                      = null;
                    UserInterface                  = null;
                }

                DisposedValue = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
        }        
        #endregion
    }
}
