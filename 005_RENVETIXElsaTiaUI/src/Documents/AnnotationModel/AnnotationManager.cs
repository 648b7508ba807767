/*
 * Keeps the annotation state of one document view: the set of annotation groups, which of them are
 * selected or highlighted, which sub-annotation shows its preview, and the events that report
 * changes to all of this. Content is built in two steps. RefreshContent has the current
 * AnnotationProvider create annotations for the host's document and layers, and Layout asks the
 * host to arrange them. Both steps are put off while the host is invisible or cannot perform
 * annotation services, and they run again from the host's change events. AtomicUpdate buffers
 * collection and property change notifications so that listeners get them once, after the
 * outermost update ends.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Threading;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.Documents.Diagnostics;
using RENVETIX.ElsaTia.UI.Documents.DocumentAnnotations;

namespace RENVETIX.ElsaTia.UI.Documents.AnnotationModel
{
    /// <summary>
    /// Each instance belongs to one host, which it subscribes to in the constructor. It also acts
    /// as the IDeferredChangedEventManager through which notifications are buffered or passed
    /// straight on, and as a mouse diagnostic item.
    /// </summary>
    public sealed class AnnotationManager : INotifyPropertyChanged, IDeferredChangedEventManager, IMouseDiagnosticItem
    {
        /// <summary>
        /// Fixed at false, so the selection handlers below always take their non-logical branch:
        /// selecting a group or sub-annotation keeps related selections rather than clearing the
        /// other collection.
        /// </summary>
        static readonly bool LogicalSelection = false;
        internal readonly AnnotationGroupCollection _AnnotationGroups;
        internal readonly AnnotationCollection _Annotations;
        AnnotationProvider _AnnotationProvider;
        /// <summary>
        /// Guards CurrentEventCollector; every read or swap of the collector happens inside this
        /// lock.
        /// </summary>
        readonly object EventCollectorSync = new object();
        /// <summary>
        /// The layers last passed to DisplayLayers. A null value is treated as "still loading", and
        /// RefreshContent then creates no annotations.
        /// </summary>
        IEnumerable<Layer> CurrentLayers;
        static readonly AnnotationGroup[] EmptyAnnotationGroups = Array.Empty<AnnotationGroup>();
        bool _ShowAllQuotations;
        AnnotationGroup _FirstHighlightedAnnotationGroup;
        AnnotationGroup _FirstSelectedAnnotationGroup;
        SubAnnotation _FirstSelectedSubAnnotation;
        SubAnnotation _SubAnnotationShowingPreview;
        /// <summary>
        /// Zoom factor seen by the previous layout. It starts at 0, so the first layout always
        /// reports a changed zoom.
        /// </summary>
        double LastLayoutZoomFactor;
        /// <summary>
        /// Non-null only while an AtomicUpdate is running; notifications raised meanwhile are
        /// queued in it.
        /// </summary>
        AnnotationManager.EventCollector CurrentEventCollector;
        /// <summary>
        /// Set when a refresh was skipped because the host was not ready;
        /// RefreshAndLayoutIfDeferred reads and clears it.
        /// </summary>
        bool NeedsRefresh;
        /// <summary>
        /// Set when a layout was skipped because the host was not ready; the matching invalidated
        /// groups are kept in the next field.
        /// </summary>
        bool NeedsLayout;
        IEnumerable<AnnotationGroup> DeferredLayotInvalidatedAnnotationGroups;

        /// <summary>
        /// Initializes a new instance of the <see cref="AnnotationManager" /> class.
        /// </summary>
        /// <param name="host">The host.</param>
        internal AnnotationManager(IAnnotationManagerHost host)
        {
            // The host must exist before anything else, because the collections and the event
            // subscriptions below all depend on it.
            host.RequiresNotNull("host");
            AnnotationManagerHost = host;

            _AnnotationGroups = new AnnotationGroupCollection(this);
            _Annotations = new AnnotationCollection(this);
            // A placeholder provider that creates nothing, so AnnotationProvider and Categories
            // are never null before a real provider is assigned.
            AnnotationProvider = new DummyAnnotationProvider(this);

            SelectedAnnotationGroups = new SelectedAnnotationGroupsCollection(this);
            SelectedSubAnnotations = new SelectedSubAnnotationsCollection(this);
            HighlightedAnnotationGroups = new HighlightedAnnotationGroupsCollection(this);
            // Several groups can be highlighted at once. Whether several can be selected is left
            // to AllowMultipleSelectedAnnotations.
            HighlightedAnnotationGroups.AllowMultipleItems = true;

            // These handlers run any refresh or layout that was put off while the host was hidden
            // or unable to perform annotation services.
            host.VisibilityChanged += OnHostVisibilityChanged;
            host.CanPerformAnnotationServicesChanged += OnHostCanPerformAnnotationServices;
        }

        /// <summary>
        /// The annotation manager host.
        /// </summary>
        public IAnnotationManagerHost AnnotationManagerHost { get; }

        /// <summary>
        /// Gets the annotation groups.
        /// </summary>
        /// <value>
        /// The annotation groups.
        /// </value>
        public ISet<AnnotationGroup> AnnotationGroups { get { return _AnnotationGroups; } }

        /// <summary>
        /// Gets the annotations.
        /// </summary>
        /// <value>
        /// The annotations.
        /// </value>
        public IReadOnlyCollection<Annotation> Annotations { get { return _Annotations; } }

        /// <summary>
        /// Gets the categories.
        /// </summary>
        /// <value>
        /// The categories.
        /// </value>
        public IReadOnlyList<AnnotationCategory> Categories { get { return AnnotationProvider.Categories; } }

        /// <summary>
        /// Gets or sets the annotation provider.
        /// </summary>
        /// <value>
        /// The annotation provider.
        /// </value>
        public AnnotationProvider AnnotationProvider
        {
            get { return _AnnotationProvider; }
            set
            {
                // Null is rejected, so the provider stays non-null once the constructor has set
                // it.
                if (value is null)
                    throw new ArgumentNullException(nameof(value));

                if (ReferenceEquals(_AnnotationProvider, value))
                    return;

                // Only the current provider's RefreshContents event drives RefreshContent, so the
                // old provider is unsubscribed before it is replaced.
                if (_AnnotationProvider is not null)
                    _AnnotationProvider.RefreshContents -= AnnotationProvider_RefreshContents;

                _AnnotationProvider = value;

                if (_AnnotationProvider is not null)
                    _AnnotationProvider.RefreshContents += AnnotationProvider_RefreshContents;

                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Displays the layers.
        /// </summary>
        /// <param name="context">Context.</param>
        /// <param name="layers">The layers.</param>
        public void DisplayLayers(AnnotationRefreshAndLayoutContext context, IEnumerable<Layer> layers)
        {
            context.RequiresNotNull("context");

            // The layers are stored before the refresh, so a refresh deferred because the host is
            // not ready later uses them from RefreshAndLayoutIfDeferred.
            CurrentLayers = layers;
            RefreshContent(context);
        }

        void RefreshContent(AnnotationRefreshAndLayoutContext context)
        {
            context.RequiresNotNull("context");

            context.StartupTimer.Enter(nameof(AnnotationManager), nameof(RefreshContent));

            // Cleared first so that a refresh that is deferred, finds no layers, or throws leaves
            // IsContentCreated false. SelectQuotation relies on this to wait for real content.
            IsContentCreated = false;

            // host is not ready
            if (CheckDeferredRefresh())
            {
                return;
            }

            using (PerformanceParameter.Create(nameof(RefreshContent), AnnotationManagerHost.PerformanceMonitor))
            using (context.CreatePerformanceParameter(nameof(RefreshContent)))
                AtomicUpdate(() =>
                {
                    // RefreshContent can be re-entered, for example from
                    // AnnotationProvider_RefreshContents. The outer value is restored in finally
                    // rather than set to false, so an inner call does not end the outer refresh's
                    // flag.
                    var reentrant = IsRefreshingContent;
                    IsRefreshingContent = true;
                    try
                    {
                        // UnloadDocument sets CurrentLayers to null, so the layers are saved here
                        // and put back after unloading.
                        var layers = CurrentLayers;
                        UnloadDocument(true);
                        CurrentLayers = layers;

                        BeforeContentRefresh?.Invoke(this, new AnnotationRefreshAndLayoutContextEventArgs(context));

                        // This return only leaves the lambda. Without layers, no annotations are
                        // created, IsContentCreated stays false and ContentRefreshed is not
                        // raised.
                        if (CurrentLayers is null)
                            return; // idiom for "loading"

                        AnnotationProvider.CreateAnnotations(context, AnnotationManagerHost.Document, CurrentLayers);
                        IsContentCreated = true;
                        // The host gets a chance to order the groups once the provider has filled
                        // them in.
                        AnnotationManagerHost.PreSortAnnotationGroups(_AnnotationGroups, context);
                    }
                    finally
                    {
                        IsRefreshingContent = reentrant;
                    }

                    // Raised inside AtomicUpdate after IsRefreshingContent has been restored.
                    // Change notifications from the refresh are still buffered at this point, and
                    // they are delivered when the outermost update ends.
                    ContentRefreshed?.Invoke(this, new AnnotationRefreshAndLayoutContextEventArgs(context));
                });
        }

        /// <summary>
        /// Gets a value indicating whether the annotation manager has created the content or not. This value
        /// can for example be used to check whether the document view context menu can be initialized, because
        /// some features in the context menu need to know whether annotations exists linked to their values.
        ///
        /// Initially false, set to true on calling DisplayLayers.
        /// </summary>
        /// <value>
        /// <c>true</c> if content is created; otherwise, <c>false</c>.
        /// </value>
        public bool IsContentCreated { get; private set; }
        public event EventHandler<AnnotationRefreshAndLayoutContextEventArgs> BeforeContentRefresh;
        public event EventHandler<AnnotationRefreshAndLayoutContextEventArgs> ContentRefreshed;
        internal bool IsRefreshingContent { get; private set; }

        /// <summary>
        /// Unloads the document.
        /// </summary>
        public void UnloadDocument(bool forceUnload)
        {
            using (PerformanceParameter.Create(nameof(UnloadDocument), AnnotationManagerHost.PerformanceMonitor))
            {
                // The provider unloads its annotations before the group set is cleared.
                // CurrentLayers is reset, so a later refresh without new layers counts as loading.
                AnnotationProvider.UnloadAnnotations();
                AnnotationGroups.Clear();
                CurrentLayers = null;
            }
        }

        public event EventHandler ShowAllQuotationsChanged;

        /// <summary>
        /// Gets or sets a value indicating whether to show all quotations.
        /// </summary>
        /// <value>
        /// <c>true</c> if show all quotations; otherwise, <c>false</c>.
        /// </value>
        public bool ShowAllQuotations
        {
            get { return _ShowAllQuotations; }
            set
            {
                // The value is stored even when unchanged, but ShowAllQuotationsChanged and
                // PropertyChanged are raised only on a real change, in that order.
                var hasChanged = _ShowAllQuotations != value;
                _ShowAllQuotations = value;

                if (!hasChanged)
                    return;

                ShowAllQuotationsChanged?.Invoke(this, new EventArgs());
                OnPropertyChanged();
            }
        }

        public AnnotationGroup FirstHighlightedAnnotationGroup
        {
            get { return _FirstHighlightedAnnotationGroup; }
            set
            {
                // The first highlighted, first selected and first selected sub-annotation
                // properties are set by the selection callbacks below from each collection's
                // FirstItem. They raise PropertyChanged only when the reference changes.
                var hasChanged = _FirstHighlightedAnnotationGroup != value;
                _FirstHighlightedAnnotationGroup = value;

                if (hasChanged)
                    OnPropertyChanged();
            }
        }

        public AnnotationGroup FirstSelectedAnnotationGroup
        {
            get { return _FirstSelectedAnnotationGroup; }
            set
            {
                var hasChanged = _FirstSelectedAnnotationGroup != value;
                _FirstSelectedAnnotationGroup = value;

                if (hasChanged)
                    OnPropertyChanged();
            }
        }

        public SubAnnotation FirstSelectedSubAnnotation
        {
            get { return _FirstSelectedSubAnnotation; }
            set
            {
                var hasChanged = _FirstSelectedSubAnnotation != value;
                _FirstSelectedSubAnnotation = value;

                if (hasChanged)
                    OnPropertyChanged();
            }
        }

        public SelectedAnnotationGroupsCollection SelectedAnnotationGroups { get; }

        public bool AllowMultipleSelectedAnnotations
        {
            get { return SelectedAnnotationGroups.AllowMultipleItems; }
            set { SelectedAnnotationGroups.AllowMultipleItems = value; }
        }

        public HighlightedAnnotationGroupsCollection HighlightedAnnotationGroups { get; }
        public SelectedSubAnnotationsCollection SelectedSubAnnotations { get; }

        public SelectionAnnotationGroup FreeSelection
        {
            get
            {
                // With multi-selection, the first SelectionAnnotationGroup found among the
                // selected groups is returned. Otherwise it is the single selected item, or null
                // when that item is not a SelectionAnnotationGroup.
                return SelectedAnnotationGroups.AllowMultipleItems
                    ? SelectedAnnotationGroups.OfType<SelectionAnnotationGroup>().FirstOrDefault()
                    : SelectedAnnotationGroups.FirstItem as SelectionAnnotationGroup;
            }
            set
            {
                // Replacing the free selection deselects the current one first and then selects
                // the new one. Assigning the current value does nothing.
                var current = FreeSelection;
                if (current == value)
                    return;

                if (current != null)
                    current.IsSelected = false;

                if (value != null)
                    value.IsSelected = true;
            }
        }

        public void SelectQuotation(Quotation quotation)
        {
            quotation.RequiresNotNull("quotation");

            // When content exists, the first QuotationAnnotationGroup whose Quotation equals the
            // argument is selected. If none matches, nothing happens.
            if (IsContentCreated)
                foreach (var annotationGroup in AnnotationGroups)
                {
                    var quotationGroup = annotationGroup as QuotationAnnotationGroup;
                    if (quotationGroup != null && quotationGroup.Quotation == quotation)
                    {
                        quotationGroup.IsSelected = true;
                        return;
                    }
                }
            else
                ContentRefreshed += new SelectQuotationAction(quotation).OnContentRefreshed;
        }

        /// <summary>
        /// Holds the quotation for a deferred SelectQuotation call until content exists.
        /// </summary>
        class SelectQuotationAction
        {
            public readonly Quotation Quotation;

            public SelectQuotationAction(Quotation q)
            {
                Quotation = q;
            }

            public void OnContentRefreshed(object sender, EventArgs e)
            {
                // A refresh without layers raises no ContentRefreshed, but the check keeps the
                // handler subscribed should it fire while IsContentCreated is still false.
                var annotationManager = (AnnotationManager)sender; if (!annotationManager.IsContentCreated)
                    return;
                // Unsubscribing before calling SelectQuotation means the retry, now with content
                // present, selects directly and does not subscribe again.
                annotationManager.ContentRefreshed -= OnContentRefreshed; annotationManager.SelectQuotation(Quotation);
            }
        }

        internal void
        OnAnnotationGroupHighlightChanged(AnnotationGroup annotationGroup, bool value)
        {
            // The argument values are not used. The first highlighted group is always taken from
            // the collection's current state.
            FirstHighlightedAnnotationGroup = HighlightedAnnotationGroups.FirstItem;
        }

        internal void OnAnnotationGroupHighlightCleared()
        {
            FirstHighlightedAnnotationGroup = HighlightedAnnotationGroups.FirstItem;
        }

        internal void OnAnnotationGroupSelectedChanged(AnnotationGroup annotationGroup, bool value)
        {
            // Free selection groups are in AnnotationGroups only while selected. Selecting one
            // adds it, and deselecting removes it, which also changes FreeSelection.
            if (annotationGroup is SelectionAnnotationGroup)
            {
                if (value)
                    AnnotationGroups.Add(annotationGroup);
                else
                    AnnotationGroups.Remove(annotationGroup);

                OnPropertyChanged("FreeSelection");
            }

            if (value)
            {
                if (LogicalSelection)
                {
                    SelectedSubAnnotations.Clear();
                }
                else
                {
                    // When a group becomes selected, selected sub-annotations whose container
                    // annotation belongs to another group are removed, while the group's own
                    // sub-annotations stay selected. ToArray takes a snapshot before RemoveRange
                    // changes the collection.
                    SubAnnotation[] subAnnotations = SelectedSubAnnotations
                        .Where(subAnnotation =>
                               subAnnotation.ContainerAnnotation.Group != annotationGroup).ToArray();
                    SelectedSubAnnotations.RemoveRange(subAnnotations);
                }
            }

            FirstSelectedAnnotationGroup = SelectedAnnotationGroups.FirstItem;
        }

        internal void OnAnnotationGroupSelectedCleared()
        {
            // When the selection is cleared, every free selection group is taken out of
            // AnnotationGroups, the same as deselecting each one. FreeSelection is reported only
            // if there was one.
            SelectionAnnotationGroup[] selectionGroups =
                AnnotationGroups.OfType<SelectionAnnotationGroup>().ToArray();

            if (selectionGroups.Length > 0)
            {
                AnnotationGroups.RemoveRange(selectionGroups);
                OnPropertyChanged("FreeSelection");
            }

            FirstSelectedAnnotationGroup = SelectedAnnotationGroups.FirstItem;
        }

        internal void OnSubAnnotationSelectedChanged(SubAnnotation subAnnotation, bool value)
        {
            if (value)
            {
                // Selecting a sub-annotation also selects the group of its container annotation,
                // keeping group and sub-annotation selection consistent. Deselecting one leaves
                // the group selected.
                if (LogicalSelection)
                    SelectedAnnotationGroups.Clear();
                else
                    SelectedAnnotationGroups.Add(subAnnotation.ContainerAnnotation.Group);
            }

            FirstSelectedSubAnnotation = SelectedSubAnnotations.FirstItem;
        }

        internal void OnSubAnnotationSelectedCleared()
        {
            FirstSelectedSubAnnotation = SelectedSubAnnotations.FirstItem;
        }

        public SubAnnotation SubAnnotationShowingPreview
        {
            get { return _SubAnnotationShowingPreview; }
            set
            {
                // At most one sub-annotation shows a preview at a time. Setting a new one turns
                // the previous one's ShowPreview off before turning the new one's on.
                var hasChanged = _SubAnnotationShowingPreview != value;
                if (!hasChanged)
                    return;

                var current = _SubAnnotationShowingPreview;
                _SubAnnotationShowingPreview = value;

                if (current != null)
                    current.ShowPreview = false;

                if (value != null)
                    value.ShowPreview = true;

                if (hasChanged)
                    OnPropertyChanged();
            }
        }

        internal void OnShowPreview(SubAnnotation subAnnotation, bool show)
        {
            subAnnotation.RequiresNotNull("subAnnotation");

            // A request to hide clears the preview only if this sub-annotation is the one showing
            // it, so a late hide from another sub-annotation does not remove the current preview.
            if (show)
            {
                if (SubAnnotationShowingPreview != subAnnotation)
                    SubAnnotationShowingPreview = subAnnotation;
            }
            else
            {
                if (SubAnnotationShowingPreview == subAnnotation)
                    SubAnnotationShowingPreview = null;
            }
        }

        internal void
        AnnotationBoundsChanged(AnnotationRefreshAndLayoutContext context, IEnumerable<AnnotationGroup> invalidatedAnnotationGroups)
        {
            context.RequiresNotNull("context");

            context.StartupTimer.Enter(nameof(AnnotationManager), nameof(AnnotationBoundsChanged));

            using (PerformanceParameter.Create(nameof(AnnotationBoundsChanged), AnnotationManagerHost.PerformanceMonitor))
            using (context.CreatePerformanceParameter(nameof(AnnotationBoundsChanged)))
                Layout(context, invalidatedAnnotationGroups)
                    .ContinueOnCurrentThreadWith(DispatcherPriority.Normal, task =>
                                                                            {
                                                                                if (task.IsCompleted && !task.IsFaulted && !task.IsCanceled && task.Result)
                                                                                    RequeryMargin();
                                                                            });
        }

        void AnnotationProvider_RefreshContents(object sender, RefreshContentsEventArgs e)
        {
            // The provider's event arguments become a refresh context. Refresh and layout run
            // inside one AtomicUpdate, so their notifications are delivered together.
            var context = AnnotationRefreshAndLayoutContext.Create(AnnotationManagerHost, e);

            using (PerformanceParameter.Create(nameof(AnnotationProvider_RefreshContents), AnnotationManagerHost.PerformanceMonitor))
            using (context.CreatePerformanceParameter(nameof(AnnotationProvider_RefreshContents)))
                AtomicUpdate(() =>
                {
                    RefreshContent(context);
                    // A null list of invalidated groups is passed here, while the public Layout
                    // overload passes an empty array. The host decides what each means.
                    Layout(context, null);
                });
        }

        public Task<bool> Layout(AnnotationRefreshAndLayoutContext context)
        {
            context.RequiresNotNull("context");
            return Layout(context, EmptyAnnotationGroups);
        }

        Task<bool> Layout(AnnotationRefreshAndLayoutContext context, IEnumerable<AnnotationGroup> invalidatedAnnotationGroups)
        {
            context.RequiresNotNull("context");

            // When the host is not ready, the invalidated groups are remembered, NeedsLayout is
            // set and the task completes at once with false.
            if (CheckDeferredLayout(ref invalidatedAnnotationGroups))
                return Task.FromResult(false); // host is not ready

            using (PerformanceParameter.Create(nameof(Layout), AnnotationManagerHost.PerformanceMonitor))
            using (context.CreatePerformanceParameter(nameof(Layout)))
                return AnnotationManagerHost.Layout(invalidatedAnnotationGroups, context, HasZoomFactorChangedSinceLastLayout).ContinueOnCurrentThreadWith(DispatcherPriority.Normal, t =>
                    {
                        if (t.IsCompleted && !t.IsFaulted && !t.IsCanceled && t.Result)
                        {
                            // Layouted is raised only when the host's layout task ran to
                            // completion and returned true. The resulting task then yields true;
                            // every other outcome yields false.
                            var eh = Volatile.Read(ref Layouted);
                            if (eh != null)
                                using (PerformanceParameter.Create(StringExtensions.NlsNeutral("Raise Layouted"), AnnotationManagerHost.PerformanceMonitor))
                                using (context.CreatePerformanceParameter(StringExtensions.NlsNeutral("Raise Layouted")))
                                    eh(this, new AnnotationRefreshAndLayoutContextEventArgs(context));
                            return true;
                        }
                        return false;
                    });
        }

        bool HasZoomFactorChangedSinceLastLayout
        {
            get
            {
                // Each read stores the current zoom, so two reads in a row at zoom 1.5 give true
                // and then false. Reading it anywhere but in Layout would hide a change from the
                // next layout.
                var zoomFactor = AnnotationManagerHost.ZoomFactor;
                var lcf = LastLayoutZoomFactor;
                LastLayoutZoomFactor = zoomFactor;
                return zoomFactor != lcf;
            }
        }

        public event EventHandler<AnnotationRefreshAndLayoutContextEventArgs> Layouted;

        /// <summary>
        /// Requeries the overlay contents.
        /// </summary>
        internal void RequeryOverlay()
        {
            SelectedAnnotationGroups.OverlayContents.OnQueryInvalidated();
            _AnnotationGroups.OverlayContents.OnQueryInvalidated();
        }

        internal void RequeryMargin()
        {
            // Margin content of annotations and overlay content of all groups are marked for
            // requery. RequeryOverlay instead covers the overlays of selected and of all groups.
            _Annotations.MarginContents.OnQueryInvalidated();
            _AnnotationGroups.OverlayContents.OnQueryInvalidated();
        }

        /// <summary>
        /// This method has two effects:
        ///
        /// 1. As long as event collection is on, all events will be buffered in an event collection which will
        /// be first executed (sender and event are stored in parallel) and then reset.
        /// 2. To allow for re-entrancy, if an atomic update is executed from within an atomic update, event collection
        /// will already be on. In this case event collection is not switched off and collected events are
        /// not executed until the outermost atomic update has terminated.
        ///
        /// The effect of this is that all events that are fired in refresh context are buffered and
        /// executed at the end of the outermost atomic update.
        /// </summary>
        public void AtomicUpdate(Action action)
        {
            action.RequiresNotNull("action");
            var turnedMarshallerOn = false;
            // Only the call that finds no active collector creates one and takes ownership. Nested
            // calls see the existing collector and leave delivery to the owner.
            lock (EventCollectorSync)
            {
                if (CurrentEventCollector is null)
                {
                    CurrentEventCollector = new EventCollector();
                    turnedMarshallerOn = true;
                }
            }

            try
            {
                action();
            }
            finally
            {
                // The owner delivers the buffered events even when the action throws, so listeners
                // are not left without notifications.
                if (turnedMarshallerOn)
                {
                    lock (EventCollectorSync)
                    {
                        var collector = CurrentEventCollector;
                        // The collector is detached before its events are raised. A handler that
                        // causes further changes is then notified directly instead of adding to
                        // dictionaries that are being enumerated. The lock is held during
                        // delivery; Monitor is re-entrant on the same thread.
                        CurrentEventCollector = null;
                        collector.RaiseEvents();
                    }
                }
            }
        }

        /// <summary>
        /// Buffers notifications per handler and per sender. Repeated collection changes are
        /// merged, and repeated property names are removed.
        /// </summary>
        class EventCollector
        {
            readonly Dictionary<NotifyCollectionChangedEventHandler, Dictionary<object, NotifyCollectionChangedEventArgs>> CollectionChanges = new Dictionary<NotifyCollectionChangedEventHandler, Dictionary<object, NotifyCollectionChangedEventArgs>>();
            readonly Dictionary<PropertyChangedEventHandler, Dictionary<object, HashSet<string>>> PropertyChanges = new Dictionary<PropertyChangedEventHandler, Dictionary<object, HashSet<string>>>();


            public void OnCollectionChanged(NotifyCollectionChangedEventHandler handler, object sender, NotifyCollectionChangedEventArgs e)
            {
                Dictionary<object, NotifyCollectionChangedEventArgs> sen2args = null;
                CollectionChanges.TryGetValue(handler, out sen2args);
                if (sen2args is null)
                    CollectionChanges.Add(handler, sen2args = new Dictionary<object, NotifyCollectionChangedEventArgs>());

                NotifyCollectionChangedEventArgs previousArgs = null;
                sen2args.TryGetValue(sender, out previousArgs);
                // The first collection change for a handler and sender pair is kept as it is. A
                // second one replaces it with a single Reset, because several changes cannot be
                // merged precisely. For example, an Add followed by a Remove for the same sender
                // becomes one Reset.
                if (previousArgs is null)
                {
                    sen2args.Add(sender, e);
                    return;
                }

                // more than one change: reset
                if (previousArgs.Action != NotifyCollectionChangedAction.Reset)
                    sen2args[sender] = new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset);
            }

            public void OnPropertyChanged(PropertyChangedEventHandler handler, object sender, string propertyName)
            {
                Dictionary<object, HashSet<string>> sen2names = null;
                PropertyChanges.TryGetValue(handler, out sen2names);
                if (sen2names is null)
                    PropertyChanges.Add(handler, sen2names = new Dictionary<object, HashSet<string>>());

                HashSet<string> names = null;
                sen2names.TryGetValue(sender, out names);
                if (names is null)
                    sen2names.Add(sender, names = new HashSet<string>());

                // The set holds each property name once. Setting "Name" three times inside an
                // update yields one PropertyChanged for "Name".
                names.Add(propertyName);
            }

            public void RaiseEvents()
            {
                // All buffered collection changes are raised before any property changes, and each
                // dictionary is cleared after its pass.
                foreach (var handlerChanges in CollectionChanges)
                    foreach (var senderChanges in handlerChanges.Value)
                        handlerChanges.Key(senderChanges.Key, senderChanges.Value);
                CollectionChanges.Clear();

                foreach (var handlerChanges in PropertyChanges)
                    foreach (var senderChanges in handlerChanges.Value)
                        foreach (var name in senderChanges.Value)
                            handlerChanges.Key(senderChanges.Key, new PropertyChangedEventArgs(name));
                PropertyChanges.Clear();
            }
        }

        void IDeferredChangedEventManager.OnCollectionChanged(NotifyCollectionChangedEventHandler handler, object sender, NotifyCollectionChangedEventArgs e)
        {
            handler.RequiresNotNull("handler");
            // While an AtomicUpdate is running, notifications go to the collector. Otherwise the
            // handler is called at once, still inside the lock.
            lock (EventCollectorSync)
            {
                if (CurrentEventCollector is not null)
                    CurrentEventCollector.OnCollectionChanged(handler, sender, e);
                else
                    handler(sender, e);
            }
        }

        void IDeferredChangedEventManager.OnPropertyChanged(PropertyChangedEventHandler handler, object sender, string propertyName)
        {
            handler.RequiresNotNull("handler");
            lock (EventCollectorSync)
            {
                if (CurrentEventCollector is not null)
                    CurrentEventCollector.OnPropertyChanged(handler, sender, propertyName);
                else
                    handler(sender, new PropertyChangedEventArgs(propertyName));
            }
        }

        bool CheckDeferredRefresh()
        {
            // The flag is recomputed on every call. A refresh attempted while the host is ready
            // clears a pending refresh flag, and one attempted while it is not ready sets it.
            NeedsRefresh = !AnnotationManagerHost.IsVisible;
            if (NeedsRefresh)
                return true;
            NeedsRefresh = !AnnotationManagerHost.CanPerformAnnotationServices;
            return NeedsRefresh;
        }

        bool CheckDeferredLayout(ref IEnumerable<AnnotationGroup> invalidatedAnnotationGroups)
        {
            // Layout uses the same two host conditions as refresh, but it keeps its own flag and
            // invalidated group list.
            bool needDefer = !AnnotationManagerHost.IsVisible || !AnnotationManagerHost.CanPerformAnnotationServices;

            if (needDefer)
            {
                // While deferred, the most recent invalidated group list is kept.
                if (!NeedsLayout)
                    DeferredLayotInvalidatedAnnotationGroups = invalidatedAnnotationGroups;
                else if (!Equals(DeferredLayotInvalidatedAnnotationGroups, invalidatedAnnotationGroups))
                    DeferredLayotInvalidatedAnnotationGroups = invalidatedAnnotationGroups;
                NeedsLayout = true;
            }
            else
            {
                // When a deferred list exists and the host is ready again, the caller's list is
                // replaced with null. That list is then what reaches the host's Layout. Both the
                // deferred list and NeedsLayout are reset.
                if (DeferredLayotInvalidatedAnnotationGroups != null)
                    invalidatedAnnotationGroups = null;
                DeferredLayotInvalidatedAnnotationGroups = null;
                NeedsLayout = false;
            }

            return needDefer;
        }

        void OnHostVisibilityChanged(object sender, EventArgs e)
        {
            // Only the change to visible matters. Becoming hidden just lets later refresh and
            // layout calls defer themselves.
            if (!AnnotationManagerHost.IsVisible)
                return;

            RefreshAndLayoutIfDeferred(AnnotationRefreshAndLayoutContext.Create(AnnotationManagerHost, AnnotationRefreshAndLayoutReason.HostBecameVisible));
        }

        void OnHostCanPerformAnnotationServices(object sender, EventArgs e)
        {
            if (!AnnotationManagerHost.CanPerformAnnotationServices)
                return;

            RefreshAndLayoutIfDeferred(AnnotationRefreshAndLayoutContext.Create(AnnotationManagerHost, AnnotationRefreshAndLayoutReason.HostCanPerformAnnotationServices));
        }

        void RefreshAndLayoutIfDeferred(AnnotationRefreshAndLayoutContext context)
        {
            context.RequiresNotNull("context");

            context.StartupTimer.Enter(nameof(AnnotationManager), nameof(RefreshAndLayoutIfDeferred));

            // Each flag is cleared before its step runs, so a step that defers again sets the flag
            // again. Refresh runs before layout, so layout works on newly created content.
            if (NeedsRefresh)
            {
                NeedsRefresh = false;
                RefreshContent(context);
            }

            if (NeedsLayout)
            {
                NeedsLayout = false;
                var ags = DeferredLayotInvalidatedAnnotationGroups;
                // The returned task is not observed here, and Layouted reports its result.
                Layout(context, ags);
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // Reads the handler once, so a listener removed at the same moment does not cause a
            // null invocation.
            var eh = Volatile.Read(ref PropertyChanged);
            eh?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        string IMouseDiagnosticItem.Description { get { return nameof(AnnotationManager); } }

        List<MouseOperationDiagnosticProperty> IMouseDiagnosticItem.GetItems()
        {
            // Reports the first selected and highlighted groups, the first selected sub-annotation
            // and the free selection for mouse diagnostics.
            return new List<MouseOperationDiagnosticProperty>
            {
                new MouseOperationDiagnosticProperty(nameof(FirstSelectedAnnotationGroup), FirstSelectedAnnotationGroup),
                new MouseOperationDiagnosticProperty(nameof(FirstHighlightedAnnotationGroup), FirstHighlightedAnnotationGroup),
                new MouseOperationDiagnosticProperty(nameof(FirstSelectedSubAnnotation), FirstSelectedSubAnnotation),
                new MouseOperationDiagnosticProperty(nameof(FreeSelection), FreeSelection)
            };
        }

        #region Inner type: sub

        /// <summary>
        /// Default provider set in the constructor. Its CreateAnnotations adds nothing, so a
        /// refresh with it yields an empty group set until a real provider is assigned.
        /// </summary>
        private class DummyAnnotationProvider : AnnotationProvider
        {
            public DummyAnnotationProvider(AnnotationManager annotationManager)
                : base(annotationManager)
            {}

            public override void CreateAnnotations(AnnotationRefreshAndLayoutContext context, Document document, IEnumerable<Layer> layers)
            {}

            public bool ShowTags { get; set; }
            public bool ShowMemos { get; set; }
            public bool ShowHyperlinks { get; set; }
            public bool ShowMemoGroups { get; set; }
            public bool ShowTagGroups { get; set; }
            public bool ShowNetworkViews { get; set; }
            public bool IsSurveyDocument { get; set; }
            public bool ShowOpenEndedQuestionCodes { get; set; }
            public bool ShowClosedQuestionCodes { get; set; }
        }

        #endregion
    }
}
