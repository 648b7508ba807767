/*
 * View model for one entry in a quotation reader list. It wraps a location context and builds
 * context and annotation view models for that context, and for its co-occurring context when there
 * is one. It also exposes layout, selection and display flags, most of which raise change
 * notifications. ResolveQuotation links the item to the context's quotation and subscribes to that
 * quotation's property and incoming-link changes; those events go through UpdateContext, which
 * moves work to the dispatcher thread and refreshes the child view models and the count text.
 * Match combines quotation, context and document filters with a case-insensitive text search, and
 * Dispose detaches handlers so that later updates are ignored.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using RENVETIX.ElsaTia.ApplicationModules.Common.ViewModels;
using RENVETIX.ElsaTia.AsposeExporter;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Management.Users;
using RENVETIX.ElsaTia.Model.BusinessModel.Quotations;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Filters;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.Services.Documents;
using RENVETIX.ElsaTia.Model.TextualContentIteration;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Services;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.QuotationReader.ViewModels
{
    public class QuotationItem : ViewModelBase, IDisposable
    {
        /// <summary>
        /// Backing field for the link menu controls; nothing in this class assigns it, so it stays
        /// null until code with access to the private setter fills it.
        /// </summary>
        private Control[] _ShowLinksMenuItems;

        /// <summary>
        /// Width of the margin column, in pixels, used as the start value for both MarginAreaWidth
        /// and PreviousMarginAreaWidth.
        /// </summary>
        public static readonly GridLength DefaultMarginAreaWidth = new GridLength(200);

        #region attributes

        private LocationContextViewModel       _ContextViewModel;
        private LocationContextViewModel       _CooccurringContextViewModel;
        private int                            _DocumentNumber;
        private int                            _Number;
        private bool                           _UseDragAndDrop;
        private Quotation                      _Quotation;
        private AnnotationViewModel            _AnnotationViewModel;
        private AnnotationViewModel            _CooccurringAnnotationViewModel;
        private bool                           _HasCooccurringContext;
        /// <summary>
        /// Another QuotationItem bound as a preview of this one; it is held and announced here and
        /// is not built or disposed by this class.
        /// </summary>
        private QuotationItem                  _PreviewViewModel;
        private Model.QuotationLocation.LocationContext            _Context;
        private QuotationReaderItemSize        _SymbolicSize;
        private bool                           _IsPreviewVisible;
        private bool                           _IsMarginVisible;
        private bool                           _IsReadonly;
        private string                         _NumberOfCodingsText;
        /// <summary>
        /// Derived from SymbolicSize through GetItemHeight, so it can be NaN for unlimited size; it
        /// can also be set directly.
        /// </summary>
        private double                         _Height;
        private GridLength                     _MarginAreaWidth = QuotationItem.DefaultMarginAreaWidth;
        private bool                           _IsSelected;
        private bool                           _IsSplitterDrag;
        private bool                           _IsReferenceVisible;
        private bool                           _IsResult;
        private bool                           _ShowAnnotationTitle;
        private bool                           _ShowCoocOptions;
        private SystemPrincipalKind?           _actingPrincipal;
        /// <summary>
        /// Set once by Dispose; UpdateContext and UpdateContextWorker check it so that refreshes
        /// queued before disposal do nothing.
        /// </summary>
        private bool                           DisposedValue;

        #endregion attributes

        /// <summary>
        /// Comparison for sorting. A null item sorts before any non-null item, and two nulls are
        /// equal. Items from non-memo sources come before memo items, because false.CompareTo(true)
        /// is -1. Within the same kind, items are ordered by document number, then by quotation
        /// number. Example: x has document 2 and number 5, y has document 2 and number 3, and
        /// neither is a memo; the numbers are compared and the result is 1, so x sorts after y.
        /// </summary>
        public static int CompareByNumbers(QuotationItem x, QuotationItem y)
        {
            if (x is null)
            {
                return y is null ? 0 : -1;
            }

            if (y is null)
            {
                return 1;
            }

            bool isMemoContext_x = x.IsMemoContext;
            bool isMemoContext_y = y.IsMemoContext;
            return isMemoContext_x != isMemoContext_y ? isMemoContext_x.CompareTo(isMemoContext_y) :
                x.DocumentNumber == y.DocumentNumber ? x.Number.CompareTo(y.Number)
                    :
                    x.DocumentNumber.CompareTo(y.DocumentNumber);
        }

        #region properties

        /// <summary>
        /// Source and Document both read through Context and give null when Context is null.
        /// </summary>
        private Source Source
        {
            get
            {
                return Context?.Source;
            }
        }

        private Document Document
        {
            get
            {
                return Context?.Document;
            }
        }

        /// <summary>
        /// Drives both the memo-first rule in CompareByNumbers and SourceTypeSortOrder.
        /// </summary>
        private bool IsMemoContext => Source is Memo;

        /// <summary>
        /// True when the quotation has hyperlinks in either direction, or has an incoming link from
        /// a project URL or a media source; false when there is no quotation. It is only
        /// re-announced when the Quotation property changes.
        /// </summary>
        public bool HasShowLinks
        {
            get
            {
                return Quotation?.HasIncomingHyperlinks == true ||
                       Quotation?.HasOutgoingHyperlinks == true ||
                       Quotation?.IncomingLinks.Any(l => l.SourceType == EntityType.ProjectUrl ||
                                                         l.SourceType == EntityType.MediaSource) == true;
            }
        }

        public Control[] ShowLinksMenuItems
        {
            get
            {
                return _ShowLinksMenuItems;
            }

            private set
            {
                // The array is compared by reference, so assigning a new array with the same
                // controls still raises the notification.
                bool changed = !(_ShowLinksMenuItems == value);
                _ShowLinksMenuItems = value;

                if (changed)
                {
                    OnPropertyChanged(nameof(ShowLinksMenuItems));
                }
            }
        }

        public LocationContextViewModel ContextViewModel
        {
            get
            {
                return _ContextViewModel;
            }

            private set
            {
                // Compared by reference, so a new view model always notifies, even if it wraps the
                // same context.
                bool changed = !ReferenceEquals(_ContextViewModel, value);
                _ContextViewModel = value;

                if (changed)
                {
                    OnPropertyChanged(nameof(ContextViewModel));
                }
            }
        }

        public LocationContextViewModel CooccurringContextViewModel
        {
            get
            {
                return _CooccurringContextViewModel;
            }

            private set
            {
                bool changed = !ReferenceEquals(_CooccurringContextViewModel, value);
                _CooccurringContextViewModel = value;

                if (changed)
                {
                    OnPropertyChanged(nameof(CooccurringContextViewModel));
                }
            }
        }

        public int DocumentNumber
        {
            get
            {
                return _DocumentNumber;
            }

            private set
            {
                bool changed = !(_DocumentNumber == value);
                _DocumentNumber = value;

                if (changed)
                {
                    OnPropertyChanged(nameof(DocumentNumber));
                }
            }
        }

        public int Number
        {
            get
            {
                return _Number;
            }

            private set
            {
                bool changed = !(_Number == value);
                _Number = value;

                if (changed)
                {
                    OnPropertyChanged(nameof(Number));
                }
            }
        }

        public bool UseDragAndDrop
        {
            get
            {
                return _UseDragAndDrop;
            }

            set
            {
                bool changed = !(_UseDragAndDrop == value);
                _UseDragAndDrop = value;

                if (changed)
                {
                    OnPropertyChanged(nameof(UseDragAndDrop));
                }
            }
        }

        public Quotation Quotation
        {
            get
            {
                return _Quotation;
            }

            private set
            {
                // A change also raises HasShowLinks, because that flag is computed from the
                // quotation and has no setter of its own to notify.
                bool changed = !(_Quotation == value);
                _Quotation = value;

                if (changed)
                {
                    OnPropertyChanged(nameof(Quotation));
                    OnPropertyChanged(nameof(HasShowLinks));
                }
            }
        }

        public AnnotationViewModel AnnotationViewModel
        {
            get
            {
                return _AnnotationViewModel;
            }

            // Before notifying, the new view model is given the current ActingPrincipal, so a
            // replacement keeps the principal that was set on this item earlier.
            private set
            {
                bool changed = !(_AnnotationViewModel == value);
                _AnnotationViewModel = value;
                if (value != null)
                {
                    value.ActingPrincipal = ActingPrincipal;
                }

                if (changed)
                {
                    OnPropertyChanged(nameof(AnnotationViewModel));
                }
            }
        }

        public AnnotationViewModel CooccurringAnnotationViewModel
        {
            get
            {
                return _CooccurringAnnotationViewModel;
            }

            // Same principal hand-over as AnnotationViewModel, but this setter is public, so
            // outside code can replace the co-occurring annotation view model.
            set
            {
                bool changed = !(_CooccurringAnnotationViewModel == value);
                _CooccurringAnnotationViewModel = value;
                if (value != null)
                {
                    value.ActingPrincipal = ActingPrincipal;
                }

                if (changed)
                {
                    OnPropertyChanged(nameof(CooccurringAnnotationViewModel));
                }
            }
        }

        public bool HasCooccurringContext
        {
            get
            {
                return _HasCooccurringContext;
            }

            set
            {
                bool changed = !(_HasCooccurringContext == value);
                _HasCooccurringContext = value;

                if (changed)
                {
                    OnPropertyChanged(nameof(HasCooccurringContext));
                }
            }
        }

        public QuotationItem PreviewViewModel
        {
            get
            {
                return _PreviewViewModel;
            }

            set
            {
                bool changed = !(_PreviewViewModel == value);
                _PreviewViewModel = value;

                if (changed)
                {
                    OnPropertyChanged(nameof(PreviewViewModel));
                }
            }
        }

        public Model.QuotationLocation.LocationContext Context
        {
            get
            {
                return _Context;
            }

            internal set
            {
                bool changed = !(_Context == value);
                _Context = value;

                if (changed)
                {
                    OnPropertyChanged(nameof(Context));
                }
            }
        }

        /// <summary>
        /// Setting symbolic size affect height of item when symbolic size is different then actual size
        /// </summary>
        public QuotationReaderItemSize SymbolicSize
        {
            get
            {
                return _SymbolicSize;
            }

            // Returns early when the size does not change, so Height and IsPreviewVisible are only
            // recomputed on a real change. For example, Line gives a height of 25 and hides the
            // preview; Large gives 250 with the preview shown. The property itself raises no
            // notification; bindings see the change through Height and IsPreviewVisible.
            internal set
            {
                if (_SymbolicSize == value)
                {
                    return;
                }

                _SymbolicSize = value;

                Height = GetItemHeight(value);
                IsPreviewVisible = SymbolicSize != QuotationReaderItemSize.Line;
            }
        }

        public bool IsPreviewVisible
        {
            get
            {
                return _IsPreviewVisible;
            }

            set
            {
                bool changed = !(_IsPreviewVisible == value);
                _IsPreviewVisible = value;

                if (changed)
                {
                    OnPropertyChanged(nameof(IsPreviewVisible));
                }
            }
        }

        public bool IsMarginVisible
        {
            get
            {
                return _IsMarginVisible;
            }

            internal set
            {
                bool changed = _IsMarginVisible != value;
                _IsMarginVisible = value;

                if (changed)
                {
                    OnPropertyChanged(nameof(IsMarginVisible));
                }
            }
        }

        public bool IsReadonly
        {
            get
            {
                return _IsReadonly;
            }

            internal set
            {
                bool changed = _IsReadonly != value;
                _IsReadonly = value;

                if (changed)
                {
                    OnPropertyChanged(nameof(IsReadonly));
                }
            }
        }

        /// <summary>
        /// Reads Context directly, so it requires a non-null Context; the constructor guarantees
        /// one.
        /// </summary>
        public bool IsSuggested => Context.IsUnresolved;

        public string NumberOfCodingsText
        {
            get
            {
                return _NumberOfCodingsText;
            }

            private set
            {
                bool changed = _NumberOfCodingsText != value;
                _NumberOfCodingsText = value;

                if (changed)
                {
                    OnPropertyChanged(nameof(NumberOfCodingsText));
                }
            }
        }

        public double Height
        {
            get
            {
                return _Height;
            }

            set
            {
                bool changed = _Height != value;
                _Height = value;

                if (changed)
                {
                    OnPropertyChanged(nameof(Height));
                }
            }
        }

        public GridLength MarginAreaWidth
        {
            get
            {
                return _MarginAreaWidth;
            }

            // Every non-zero width is remembered in PreviousMarginAreaWidth, so collapsing to zero
            // keeps the last real width. Example: set 300 and then 0; MarginAreaWidth becomes 0
            // while PreviousMarginAreaWidth stays 300.
            set
            {
                bool changed = _MarginAreaWidth != value;
                _MarginAreaWidth = value;

                if (changed)
                {
                    if (value != new GridLength(0))
                    {
                        PreviousMarginAreaWidth = value;
                    }

                    OnPropertyChanged(nameof(MarginAreaWidth));
                }
            }
        }

        /// <summary>
        /// Announces no change of its own; it is only updated from the MarginAreaWidth setter.
        /// </summary>
        public GridLength PreviousMarginAreaWidth { get; private set; } = DefaultMarginAreaWidth;

        public bool IsSelected
        {
            get
            {
                return _IsSelected;
            }

            set
            {
                bool changed = !(_IsSelected == value);
                _IsSelected = value;

                if (changed)
                {
                    OnPropertyChanged(nameof(IsSelected));
                }
            }
        }

        public bool IsSplitterDrag
        {
            get
            {
                return _IsSplitterDrag;
            }

            set
            {
                bool changed = !(_IsSplitterDrag == value);
                _IsSplitterDrag = value;

                if (changed)
                {
                    OnPropertyChanged(nameof(IsSplitterDrag));
                }
            }
        }

        public bool IsReferenceVisible
        {
            get
            {
                return _IsReferenceVisible;
            }

            set
            {
                bool changed = !(_IsReferenceVisible == value);
                _IsReferenceVisible = value;

                if (changed)
                {
                    OnPropertyChanged(nameof(IsReferenceVisible));
                }
            }
        }

        /// <summary>
        /// Dereferences ContextViewModel, which the constructor always creates.
        /// </summary>
        public ulong SortReference
        {
            get
            {
                return ContextViewModel.SortReference;
            }
        }

        /// <summary>
        /// Gives 0 when there is no co-occurring context, so those items all share the lowest
        /// co-occurring sort key.
        /// </summary>
        public ulong CooccurringSortReference
        {
            get
            {
                return CooccurringContextViewModel?.SortReference ?? 0;
            }
        }

        /// <summary>
        /// Numeric form of the memo test: 0 for other sources and 1 for memos, matching the
        /// memo-last order of CompareByNumbers.
        /// </summary>
        public int SourceTypeSortOrder
        {
            get
            {
                return IsMemoContext ? 1 : 0;
            }
        }

        /// <summary>
        /// Passed on to AnnotationViewModel.LinkToSuggestedWorker when suggested codings are
        /// realized.
        /// </summary>
        public bool IsCategorizationEnabled { get; set; }

        public bool IsResult
        {
            get
            {
                return _IsResult;
            }

            set
            {
                bool changed = !(_IsResult == value);
                _IsResult = value;

                if (changed)
                {
                    OnPropertyChanged(nameof(IsResult));
                }
            }
        }

        public bool ShowAnnotationTitle
        {
            get
            {
                return _ShowAnnotationTitle;
            }

            set
            {
                bool changed = !(_ShowAnnotationTitle == value);
                _ShowAnnotationTitle = value;

                if (changed)
                {
                    OnPropertyChanged(nameof(ShowAnnotationTitle));
                }
            }
        }

        public bool ShowCoocOptions
        {
            get
            {
                return _ShowCoocOptions;
            }

            set
            {
                bool changed = !(_ShowCoocOptions == value);
                _ShowCoocOptions = value;

                if (changed)
                {
                    OnPropertyChanged(nameof(ShowCoocOptions));
                }
            }
        }
        #endregion properties

        /// <summary>
        /// The context, coding relation and session are checked for null first. The main context
        /// and annotation view models are then always built, and the co-occurring ones only when
        /// the context has a co-occurring context. The read-only flag also reaches the annotation
        /// view models, which have no way to see it later.
        /// </summary>
        public QuotationItem(Model.QuotationLocation.LocationContext context, RelationType codingRelation, Model.Core.ISession session, IUiService service, bool isReadonly = false, bool isMarginVisible = true, bool categorize = false)
          : base(session, service)
        {
            Contract.RequiresNotNull(context, nameof(context));
            Contract.RequiresNotNull(codingRelation, nameof(codingRelation));
            Contract.RequiresNotNull(session, nameof(session));

            // Context is assigned first, so Source, Document and IsMemoContext work for the steps
            // after it.
            Context = context;
            ContextViewModel = new LocationContextViewModel(context, false);
            // ActingPrincipal is still null at this point; a later assignment to ActingPrincipal
            // reaches this view model through its setter.
            AnnotationViewModel = new AnnotationViewModel(context, codingRelation, session, isReadonly, service);
            Model.QuotationLocation.LocationContext cooccurringContext = context.CooccurringContext;
            if (cooccurringContext != null)
            {
                CooccurringAnnotationViewModel = new AnnotationViewModel(cooccurringContext, codingRelation, session, isReadonly, service);
                HasCooccurringContext = true;
                CooccurringContextViewModel = new LocationContextViewModel(cooccurringContext, false);
            }

            // Goes through the SymbolicSize setter: if Small differs from the current value,
            // Height becomes 110 (the default case of GetItemHeight) and the preview is shown.
            SymbolicSize = QuotationReaderItemSize.Small;
            IsMarginVisible = isMarginVisible;
            IsReferenceVisible = true;
            IsCategorizationEnabled = categorize;
            IsReadonly = isReadonly;
        }

        /// <summary>
        /// Refreshes the document number, asks the context to resolve its quotation, and then
        /// brings the local Quotation and its event subscriptions in line with Context.Quotation.
        /// Each branch unsubscribes while Quotation still holds the old object, because the
        /// unregister method detaches through that property. Once Quotation is null, no handlers
        /// remain attached.
        /// </summary>
        internal void ResolveQuotation(Quotation quotation = null)
        {
            // Items with no document get document number 0, which sorts them before numbered
            // documents in CompareByNumbers.
            DocumentNumber = Document?.Number ?? 0;

            Context.ResolveQuotation(quotation, false);
            if (Quotation != null)
            {
                // The context has lost its quotation: handlers are detached, and the number and
                // quotation are cleared.
                if (Context.Quotation == null)
                {
                    UnregisterForQuotationChanges();

                    Number = 0;
                    Quotation = null;
                    return;
                }

                // The context now points at a different quotation, so subscriptions move from the
                // old object to the new one.
                if (Context.Quotation != Quotation)
                {
                    UnregisterForQuotationChanges();

                    Quotation = Context.Quotation;
                    RegisterForQuotationChanges();
                }
            }
            else if (Context.Quotation != null)
            {
                // First resolution: the item takes the quotation's number for sorting and starts
                // listening for its changes.
                Quotation = Context.Quotation;
                Number = Quotation.Number;

                RegisterForQuotationChanges();
            }
        }

        /// <summary>
        /// Builds a quotation for the given location on the document's active layer; it does
        /// nothing when the document is null. Only text locations get a content iterator limited to
        /// the location within the document's medium; other locations pass a null iterator. The
        /// action runs inside a UI work unit, and the quotation that its callback stores is checked
        /// after ExecuteWork returns; a non-null quotation is then resolved into this item.
        /// </summary>
        internal void CreateQuotation(Model.QuotationLocation.Location location, Document document)
        {
            if (document == null)
            {
                return;
            }

            // Cast with as, so a session of another type reaches the iterator service and the
            // action as null.
            ProjectSession session = Session as ProjectSession;

            Layer layer = document.ActiveLayer();
            ITextualContentIterator iterator = location.IsKindOfTextLocation()
                    ? TextualContentIteratorService.Execute(session, new TextualContentIteratorService.Parameters
                    {
                        Medium          = document.Medium,
                        LimitingLocation = location
                    }).Result
                    : null;

            Quotation quotation = null;
            CreateQuotationAction action = new CreateQuotationAction(session, layer, location, iterator);
            UiService.ExecuteWork(false, UiStrings.Global__Created_Quotation.UiString(), wu =>
            {
                quotation = action.Execute(wu);
                return WorkUnit.WorkOutcome.Completed;
            });

            if (quotation != null)
            {
                ResolveQuotation(quotation);
            }
        }

        /// <summary>
        /// Passes the new UI service on to the annotation view model, which holds its own
        /// reference.
        /// </summary>
        public override void UpdateUiService(IUiService uiService)
        {
            base.UpdateUiService(uiService);
            AnnotationViewModel?.UpdateUiService(uiService);
        }

        /// <summary>
        /// Entry point for refreshes from events and callers. It is skipped when there is no
        /// dispatcher or the item is disposed. On the dispatcher thread the worker runs at once;
        /// from any other thread it is queued with InvokeAsync and runs later. The worker checks
        /// disposal again because the item may be disposed while the call is queued.
        /// </summary>
        internal void UpdateContext()
        {
            if (Dispatcher == null || DisposedValue)
            {
                return;
            }

            if (Dispatcher.CheckAccess())
            {
                UpdateContextWorker();
            }
            else
            {
                Dispatcher.InvokeAsync(UpdateContextWorker);
            }
        }

        /// <summary>
        /// Refreshes the annotation and context view models for both contexts, then rewrites the
        /// count text. When co-occurrence options are shown, the text gives the number of
        /// quotations; otherwise it gives the number of linked codings.
        /// </summary>
        protected virtual void UpdateContextWorker()
        {
            if (DisposedValue)
            {
                return;
            }

            AnnotationViewModel?.UpdateContext();
            CooccurringAnnotationViewModel?.UpdateContext();
            ContextViewModel?.Update();
            CooccurringContextViewModel?.Update();

            if (ShowCoocOptions)
            {
                UpdateNumberOfQuotations();
            }
            else
            {
                UpdateNumberOfCodings();
            }
        }

        /// <summary>
        /// Picks the text form by count: 0 gives the no-codings text, 1 the single text, and any
        /// higher count the plural text with the number formatted in. For example, three linked
        /// coding items give the plural text with 3 inserted. Only coding items whose IsLinked is
        /// true are counted.
        /// </summary>
        private void UpdateNumberOfCodings()
        {
            UiString text_NoCoding = UiStrings.QuotationItem__No_Codings.UiString();
            UiString text_OneCoding = UiStrings.QuotationItem__1_Coding.UiString();
            UiString text_NCodings = UiStrings.QuotationItem__〳0〵_Codings.UiString();
            if (AnnotationViewModel == null)
            {
                NumberOfCodingsText = text_NoCoding;
                return;
            }

            int count = AnnotationViewModel.CodingItems.Count(each => each.IsLinked);
            switch (count)
            {
                case 0:
                    NumberOfCodingsText = string.Format(text_NoCoding, count);
                    break;

                case 1:
                    NumberOfCodingsText = string.Format(text_OneCoding, count);
                    break;

                default:
                    NumberOfCodingsText = string.Format(text_NCodings, count);
                    break;
            }
        }

        /// <summary>
        /// With an annotation view model, the text is the two-quotations form when a co-occurring
        /// annotation view model exists, and the one-quotation form otherwise.
        /// </summary>
        private void UpdateNumberOfQuotations()
        {
            UiString text_NoQuot = UiStrings.TEMP__No_Quotations.UiString();
            UiString text_One = UiStrings.TEMP__1_Quotation.UiString();
            UiString text_Two = UiStrings.TEMP__2_Quotations.UiString();
            if (AnnotationViewModel == null)
            {
                NumberOfCodingsText = text_NoQuot;
                return;
            }

            NumberOfCodingsText = CooccurringAnnotationViewModel == null
                                        ? text_One : text_Two;
        }

        /// <summary>
        /// Requires a non-null Quotation; callers only call it right after assigning one.
        /// </summary>
        private void RegisterForQuotationChanges()
        {
            Quotation.PropertyChanged      += Quotation_PropertyChanged;
            Quotation.IncomingLinks.CollectionChanged += IncomingLinks_CollectionChanged;
        }

        private void UnregisterForQuotationChanges()
        {
            Quotation.PropertyChanged      -= Quotation_PropertyChanged;
            Quotation.IncomingLinks.CollectionChanged -= IncomingLinks_CollectionChanged;
        }

        /// <summary>
        /// Only changes of HasModification trigger a refresh; other quotation property changes are
        /// ignored here.
        /// </summary>
        private void Quotation_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(Quotation.HasModification))
            {
                UpdateContext();
            }
        }

        /// <summary>
        /// Any change to the incoming link collection triggers a full context refresh.
        /// </summary>
        private void IncomingLinks_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            UpdateContext();
        }

        /// <summary>
        /// Runs the default quotation action as if it came from the mouse; items without a resolved
        /// quotation do nothing.
        /// </summary>
        internal void DefaultQuotationAction()
        {
            if (Context.Quotation == null)
            {
                return;
            }

            DefaultQuotationActionService.Execute(Session as ProjectUiSession, new DefaultQuotationActionService.Parameters
            {
                Quotation         = Context.Quotation,
                UiService         = UiService,
                WasMouseInitiated = true
            });
        }

        /// <summary>
        /// Writes to the backing fields rather than the properties, so setting the principal raises
        /// no notifications. It reaches whichever annotation view models exist now; view models
        /// assigned later pick it up in their own setters.
        /// </summary>
        internal SystemPrincipalKind? ActingPrincipal
        {
            get { return _actingPrincipal; }
            set
            {
                _actingPrincipal = value;

                if (_AnnotationViewModel != null)
                {
                    _AnnotationViewModel.ActingPrincipal = value;
                }

                if (_CooccurringAnnotationViewModel != null)
                {
                    _CooccurringAnnotationViewModel.ActingPrincipal = value;
                }
            }
        }

        /// <summary>
        /// Returns without work when the session is not a project session or is closing. Otherwise
        /// it wraps the single code name in an array and runs the linking inside a UI work unit.
        /// </summary>
        public void RealizeSuggestedCodings(string codename)
        {
            if (!(Session is ProjectSession ps) || ps.State == Model.Core.SessionState.Closing)
            {
                return;
            }
            UiService.ExecuteWork(false, UiStrings.Global__Coding_with_proposed_codes.UiString(), wu =>
            {
                RealizeSuggestedCodingsWorker(new[] { codename }, wu);
                return WorkUnit.WorkOutcome.Completed;
            });
        }

        /// <summary>
        /// Works on the current work unit; AnnotationViewModel must not be null, so this cannot be
        /// used after Dispose.
        /// </summary>
        internal void RealizeSuggestedCodingsWorker(string[] codeNames, Model.Core.WorkUnit wu)
        {
            AnnotationViewModel.LinkToSuggestedWorker(codeNames, wu, IsCategorizationEnabled);
        }

        internal void UnlinkSuggestedWorker(string codename, Model.Core.WorkUnit wu)
        {
            AnnotationViewModel.UnlinkSuggestedWorker(codename, wu);
        }

        internal void ColorThemeChanged()
        {
            AnnotationViewModel.ColorThemeChanged();
        }

        /// <summary>
        /// Filtering comes first, and then the text search. In the special-case path, the context
        /// filter result is combined by AND with the quotation filter, applied only when the
        /// context has a quotation. Items with no quotation but with a document must also have
        /// their document in the global document filter when that filter names any documents. In
        /// the normal path, nothing filters unless filter is set: then the quotation is tested, or,
        /// when there is no quotation, the document is checked against the global document filter.
        /// </summary>
        internal bool Match(string searchText, Predicate<Quotation> filter, Predicate<Model.QuotationLocation.LocationContext> contextFilter, bool useSpecialCaseFiltering)
        {
            bool isMatch = true;

            if (useSpecialCaseFiltering)
            {
                if (contextFilter != null && Context != null)
                {
                    isMatch = contextFilter(Context);
                }

                if (filter != null)
                {
                    if (Context?.Quotation != null)
                    {
                        isMatch = isMatch && filter(Context.Quotation);
                    }
                }

                if (Quotation == null && Document != null)
                {
                    Document[] documents = GetGlobalFilterDocuments();
                    if (documents != null)
                    {
                        if (documents.Any())
                        {
                            isMatch = isMatch && documents.Contains(Document);
                        }
                    }
                }
            }
            else
            {
                if (filter != null)
                {
                    if (Quotation != null)
                    {
                        isMatch = filter(Quotation);
                    }
                    else if (Document != null)
                    {
                        Document[] documents = GetGlobalFilterDocuments();
                        if (documents != null)
                        {
                            if (documents.Any())
                            {
                                isMatch = documents.Contains(Document);
                            }
                        }
                    }
                }
            }

            // With no search text, or no context view model, the filter result alone decides.
            if (ContextViewModel == null || string.IsNullOrWhiteSpace(searchText))
            {
                return isMatch;
            }

            if (!isMatch)
            {
                return false;
            }

            // A title hit wins before any text is read. The comparison uses the current culture
            // and ignores case, so a search for "abc" matches a title containing "ABC".
            if (ContextViewModel.Title?.IndexOf(searchText, StringComparison.CurrentCultureIgnoreCase) >= 0)
            {
                return true;
            }

            // Only sources with textual content are searched. The cache is built on first use:
            // null means not yet built, while an empty string means built but with no text, so
            // failed reads are not retried.
            if (Source?.HasTextualContent == true)
            {
                if (TextCache == null)
                {
                    UpdateTextCache();
                }

                return TextCache != null && TextCache.IndexOf(searchText, StringComparison.CurrentCultureIgnoreCase) != -1;
            }
            return false;
        }

        /// <summary>
        /// Reads the criterion of the third filter in the project's quotation filter. A single-item
        /// criterion gives a one-element array, whose element is null when the item is not a
        /// Document. A multiple-item criterion gives all its items; Cast throws
        /// InvalidCastException for an item that is not a Document. Any other criterion, or none,
        /// gives null, which callers treat as no document restriction.
        /// </summary>
        internal Document[] GetGlobalFilterDocuments()
        {
            FilterCriterion<Quotation> filterCriterion = Session.Project.QuotationFilter.Filters[2].Criterion;
            if (filterCriterion != null)
            {
                switch (filterCriterion)
                {
                    case SingleItemCriterion<Quotation> singleItemCriterion:
                        return new[] { singleItemCriterion.Item as Document };

                    case MultipleItemsCriterion<Quotation> multipleItemsCriterion:
                        return multipleItemsCriterion.Items.Cast<Document>().ToArray();
                }
            }
            return null;
        }

        /// <summary>
        /// Positions the iterator at the context's location and reads to the end; if there is no
        /// iterator or the reset fails, the cache becomes an empty string, marking it as built.
        /// </summary>
        internal void UpdateTextCache(ITextualContentIterator iterator)
        {
            if (iterator != null && iterator.Reset(Context.Location))
            {
                TextCache = iterator.UpToEnd();
            }
            else
            {
                TextCache = string.Empty;
            }
        }

        /// <summary>
        /// Without a source, the cache is set to empty. Otherwise a content iterator is built,
        /// limited to the context's location within the source medium; the call waits on the
        /// service result before reading the text.
        /// </summary>
        internal void UpdateTextCache()
        {
            Source source = Source;
            if (source == null)
            {
                TextCache = string.Empty;
                return;
            }

            ITextualContentIterator iterator = TextualContentIteratorService.Execute(Session as ProjectSession, new TextualContentIteratorService.Parameters
            {
                LimitingLocation = Context.Location,
                Medium = source.Medium
            }).Result;
            if (iterator != null)
            {
                UpdateTextCache(iterator);
            }
            else
            {
                TextCache = string.Empty;
            }
        }

        private string TextCache { get; set; }

        private static double GetItemHeight(QuotationReaderItemSize itemSize)
        {
            double height;

            switch(itemSize)
            {
                case QuotationReaderItemSize.Line:
                    height = 25;
                    break;
                default:
                    height = 110;
                    break;
                case QuotationReaderItemSize.Large:
                    height = 250;
                    break;
                case QuotationReaderItemSize.Unlimited:
                    height = double.NaN;
                    break;
            }

            return height;
        }

        #region IDisposable Support
        /// <summary>
        /// Dispose(true) detaches the two quotation handlers directly and disposes the annotation
        /// view model, clearing it through its setter. That setter raises a change notification.
        /// Both calls to Dispose only mark the item as disposed, and repeated calls do nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!DisposedValue)
            {
                if (disposing)
                {
                    if (Quotation != null)
                    {
                        Quotation.PropertyChanged -= Quotation_PropertyChanged;
                        Quotation.IncomingLinks.CollectionChanged -= IncomingLinks_CollectionChanged;
                    }

                    if (AnnotationViewModel != null)
                    {
                        AnnotationViewModel.Dispose();
                        AnnotationViewModel = null;
                    }
                }

                DisposedValue = true;
            }
        }

        /// <summary>
        /// Public dispose with nothing after it; the class declares no finalizer.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
        }
        #endregion IDisposable Support
    }
}
