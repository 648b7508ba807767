/*
 * Drives a graphical editor for a query term: it mirrors the term tree held by an entity as a
 * graph of nodes, tracks which nodes are selected, and evaluates the selected term to fill a
 * result list. When the entity reports a change to its Term property, the update is moved onto the
 * dispatcher thread. There the view models are matched to the new term by id, the graph is rebuilt
 * and laid out, and the previous selection is restored. Node selection events from GraphSelection
 * feed NodeSelection, which drives the term string, the result list and the command handlers.
 * Delete, complement and operator edits are wrapped as actions and run as work units through the
 * UI service factory. InteractionAdapter, GraphSelection and the UI service must be assigned
 * before the graph is populated or a command runs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Terms;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Query;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.DragAndDrop;
using yWorks.Geometry;
using yWorks.Graph;
using yWorks.Graph.Styles;
using yWorks.Layout;
using yWorks.Layout.Hierarchic;
using yWorks.Rendering;
using Size = System.Windows.Size;
using yWorks.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.QueryEditors.ViewModels
{
    /// <summary>
    /// Generic over the kind of library object a query returns. Subclasses supply the filtered root
    /// results and the undo title of the complement command.
    /// </summary>
    public abstract class ViewModel<T> : ViewModelBase, IDisposable
        where T : ProjectLibraryObject
    {
        #region Fields

        /// <summary>
        /// Backing field of Entity. The setter keeps the PropertyChanged subscription attached only
        /// to the current entity.
        /// </summary>
        private Entity _Entity;
        private ObservableCollection<T> _FilteredRootResults;
        private string _TermString;
        /// <summary>
        /// Name passed to OnPropertyChanged after every node selection event, so listeners of that
        /// name can re-read values derived from the selection.
        /// </summary>
        private readonly string SelectionPropertyName = "Selection".NlsNeutral();
        /// <summary>
        /// Backing delegate of QueryTermChanged. It is null while nobody subscribes, which is why
        /// it is invoked with the null-conditional operator.
        /// </summary>
        private TermChangedEventHandler _QueryTermChanged;
        private ObservableCollection<T> _Results;
        private IReadOnlyCollection<T> _SelectedResults;
        /// <summary>
        /// Backing field of GraphSelection. The setter moves the item-selection handlers from the
        /// old instance to the new one.
        /// </summary>
        private IGraphSelection _GraphSelection;

        #endregion Fields

        #region Properties

        /// <summary>
        /// Incremental hierarchic layouter built in the constructor. The rotate command switches
        /// its orientation.
        /// </summary>
        private ILayouter Layouter { get; set; }

        /// <summary>
        /// Holds the sequence constraints that SetLayoutConstraint writes for sibling nodes.
        /// </summary>
        private HierarchicLayoutData LayoutData { get; set; }

        private LayoutOrientation LayoutOrientation { get; set; }

        protected Entity[] RecentlyAddedEntities { get; set; }

        public Project Project { get; }

        /// <summary>
        /// Stores a factory rather than a service instance. Each command calls the factory when it
        /// executes, so the service is fetched at that moment.
        /// </summary>
        public void SetUiService(Func<IUiService> service)
        {
            UiService = service;
        }

        internal Func<IUiService> UiService
        {
            get;
            private set;
        }

        /// <summary>
        /// Creates and measures term nodes, runs animated layouts and fits the view. It must be set
        /// before PopulateGraph, the animated layout or the fit command runs.
        /// </summary>
        public GraphInteractionAdapter InteractionAdapter { get; set; }

        #endregion Properties

        #region Constructors

        /// <summary>
        /// Creates the selection collections, the query processor and the result collections that
        /// the session constructors rely on. These constructors chain here, so all of these exist
        /// before Entity is assigned.
        /// </summary>
        public ViewModel()
        {
            NodeSelection = new ObservableCollection<INode>();
            EdgeSelection = new ObservableCollection<IEdge>();
            QueryProcessor = new QueryProcessor<T>();
            Results = new ObservableCollection<T>();
            FilteredRootResults = new ObservableCollection<T>();
        }

        /// <summary>
        /// Passes a null entity, so Entity, QueryHolder and the root view model stay unset until
        /// Entity is assigned.
        /// </summary>
        public ViewModel(ProjectSession session, IGraph graphInterface) : this(session, graphInterface, null)
        {
        }

        /// <summary>
        /// Assigning Entity subscribes to its changes and builds the root view model from the
        /// holder's term. It throws ArgumentException when the entity is not an IQueryHolder of T.
        /// </summary>
        public ViewModel(ProjectSession session, IGraph graphInterface, Entity entity) : this()

        {
            Session = session;
            Project = session.Project;
            Graph = graphInterface;
            Entity = entity;
            CreateCommands();

            // Layout starts rightward. The rotate command toggles between Rightward and Leftward.
            LayoutOrientation = LayoutOrientation.Rightward;
            IncrementalHierarchicLayouter layouter = new IncrementalHierarchicLayouter();
            layouter.SetOrientationLayouterEnabled(LayoutOrientation);
            layouter.PortConstraintOptimizer = PortConstraintOptimizer.INSTANCE;
            Layouter = layouter;

            LayoutData = new HierarchicLayoutData();
            // Arranges separate graph components along a single line.
            Layouter.CoreLayouter.Configuration.AddConfiguration(new ComponentLayoutConfiguration(ComponentArrangementStyles.SINGLE_LINE, false));


        }

        #endregion Constructors

        #region Event Handlers

        /// <summary>
        /// Ignores senders that are not query holders of T and reacts only to the Term property.
        /// Other property changes on the entity leave the graph untouched.
        /// </summary>
        private void Entity_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs args)
        {
            if (!(sender is IQueryHolder<T>)) return;

            if (args.PropertyName == "Term".NlsNeutral())
                TermChanged();
        }

        #endregion Event Handlers

        #region Methods

        /// <summary>
        /// PropertyChanged may arrive on another thread, while the graph and the bound collections
        /// are touched here only on the dispatcher thread. Off-thread calls are therefore queued
        /// asynchronously, and this method returns before the update runs.
        /// </summary>
        private void TermChanged()
        {
            if (this.Dispatcher.CheckAccess())
            {
                TermChangedWorker();
            }
            else
            {
                Dispatcher.InvokeAsync(TermChangedWorker);
            }
        }

        /// <summary>
        /// The graph is rebuilt first because the next steps depend on its results: the term string
        /// reads the root view model that UpdateGraph replaces, and the result list reads the node
        /// selection it restores. Listeners are notified last, with either the empty-term event or
        /// the changed term.
        /// </summary>
        private void TermChangedWorker()
        {
            UpdateGraph();
            UpdateTermString();
            UpdateCommands();
            UpdateResultList();

            // An empty root raises event args with no context, no term and HasEmptyTerm true.
            // Otherwise the entity is passed as the query context together with the root term.
            if (RootTermComponentViewModel is EmptyTermViewModel<T>)
                OnQueryTermEmpty();
            else
                OnQueryTermChanged((IQueryContext<T>)Entity, RootTermComponentViewModel.Term);
        }

        protected void OnQueryTermEmpty()
        {
            _QueryTermChanged?.Invoke(this, new TermChangedEventArgs<T>());
        }

        protected void OnQueryTermChanged(IQueryContext<T> context, TermComponent<T> term)
        {
            _QueryTermChanged?.Invoke(this, new TermChangedEventArgs<T>((IQueryContext<T>)Entity, term));
        }

        /// <summary>
        /// Hook for subclasses. It runs after every term change so that command state can follow
        /// the new term.
        /// </summary>
        protected virtual void UpdateCommands()
        {
        }

        public event TermChangedEventHandler QueryTermChanged
        {
            add => _QueryTermChanged += value;
            remove => _QueryTermChanged -= value;
        }

        #endregion Event Handlers

        #region Properties

        /// <summary>
        /// Root of the view-model tree that mirrors the query term. Assigning Entity replaces it,
        /// and each graph rebuild sets it again through the factory in UpdateViewModel.
        /// </summary>
        public TermComponentViewModel<T> RootTermComponentViewModel { get; set; }

        /// <summary>
        /// Raises a change notification only when a different collection instance is assigned.
        /// Changes to the contents rely on the collection's own events.
        /// </summary>
        public ObservableCollection<T> FilteredRootResults
        {
            get => _FilteredRootResults;
            set
            {
                if (_FilteredRootResults != value)
                {
                    _FilteredRootResults = value;
                    OnPropertyChanged(nameof(FilteredRootResults));
                }
            }
        }

        /// <summary>
        /// Assigning the same instance does nothing. The old entity is always unsubscribed first.
        /// Assigning null returns early, so QueryHolder and the root view model keep their previous
        /// values.
        /// </summary>
        public Entity Entity
        {
            get => _Entity;
            set
            {
                if (_Entity == value)
                    return;

                if (_Entity != null)
                    _Entity.PropertyChanged -= Entity_PropertyChanged;

                _Entity = value;

                if (value == null)
                    return;

                // Only entities that implement IQueryHolder of T are accepted. When the exception
                // is thrown, _Entity already holds the new value and the subscription below has
                // not been made.
                QueryHolder = _Entity as IQueryHolder<T>;
                if (QueryHolder == null)
                    throw new ArgumentException("Missing smart object".NlsNeutral());

                RootTermComponentViewModel = TermComponentViewModelFactory<T>.CreateViewModel(QueryHolder.GetTerm(), this);

                _Entity.PropertyChanged += Entity_PropertyChanged;
            }
        }

        public ProjectSession Session { get; }

        public QueryProcessor<T> QueryProcessor { get; }

        public IQueryHolder<T> QueryHolder { get; private set; }

        /// <summary>
        /// Stores every assigned value but raises a notification only when the value differs from
        /// the previous one.
        /// </summary>
        public string TermString
        {
            get => _TermString;
            set
            {
                var changed = _TermString != value;
                _TermString = value;
                if (changed)
                {
                    OnPropertyChanged(nameof(TermString));
                }
            }
        }

        #endregion Properties

        #region Results

        public ObservableCollection<T> Results_ { get; }
        /// <summary>
        /// Virtual so subclasses can change how the list is exposed. UpdateResultList normally
        /// refills the same instance in place and assigns a new one only when nothing is selected
        /// or no list exists.
        /// </summary>
        public virtual ObservableCollection<T> Results
        {
            get => _Results;
            set
            {
                if (_Results != value)
                {
                    _Results = value;
                    OnPropertyChanged(nameof(Results));
                }
            }
        }

        /// <summary>
        /// Raises a notification only when a different collection instance is assigned.
        /// </summary>
        public IReadOnlyCollection<T> SelectedResults
        {
            get => _SelectedResults;
            set
            {
                if (_SelectedResults != value)
                {
                    _SelectedResults = value;
                    OnPropertyChanged(nameof(SelectedResults));
                }
            }
        }

        #endregion Results

        #region Graph/Selection

        /// <summary>
        /// Kept in step with the selected nodes by SelectedNodes_ItemSelectionChanged. Throughout
        /// this class, its first element is treated as the selected term.
        /// </summary>
        protected ObservableCollection<INode> NodeSelection { get; }
        /// <summary>
        /// Kept in step with the selected edges by SelectedEdges_ItemSelectionChanged.
        /// </summary>
        protected ObservableCollection<IEdge> EdgeSelection { get; }
        /// <summary>
        /// Returns the term of the first selected node, or null when nothing is selected. The cast
        /// throws if that node's Tag is not a term view model of T.
        /// </summary>
        public TermComponent<T> SelectedTerm => NodeSelection.FirstOrDefault() is INode selectedNode ? ((TermComponentViewModel<T>)selectedNode.Tag).Term : null;
        public IGraph Graph { get; }

        /// <summary>
        /// The selected view model and its parent are captured before the graph is cleared, because
        /// clearing removes the selected nodes. Graph.Clear runs with selection handling suspended,
        /// so any deselection it causes only updates NodeSelection instead of recomputing the term
        /// string and results. After the graph is repopulated and laid out, the selection is
        /// restored by the same term id, then by the parent's id, then on the root. For example, if
        /// a selected atom was deleted, its id is gone and its former parent term is selected. With
        /// no earlier selection, the root node is selected.
        /// </summary>
        public virtual void UpdateGraph()
        {
            var selectedViewModel = SelectedTermViewModel;
            var previousParent = selectedViewModel?.Parent;

            UpdateViewModel(QueryHolder.GetTerm());

            IsSelectionHandlingSuspended = true;
            try
            {
                Graph.Clear();
            }
            finally
            {
                IsSelectionHandlingSuspended = false;
            }

            PopulateGraph();
            AutoLayoutViewModels();
            if (selectedViewModel != null)
            {
                if (!TrySelectNodeById(selectedViewModel.Term.Id))
                {
                    if (previousParent == null || !TrySelectNodeById(previousParent.Term.Id))
                        TrySelectNode(RootTermComponentViewModel);
                }
            }
            else
                GraphSelection.SetSelected(GetNode(RootTermComponentViewModel), true);
        }

        /// <summary>
        /// Looks up the node by view model reference rather than by term id, and returns false when
        /// no node carries that view model.
        /// </summary>
        private bool TrySelectNode(TermComponentViewModel<T> viewModel)
        {
            var node = GetNode(viewModel);
            if (node == null)
                return false;

            GraphSelection.SetSelected(node, true);
            return true;
        }

        private bool TrySelectNodeById(Guid id)
        {
            var node = GetNode(id);
            if (node == null)
                return false;

            GraphSelection.SetSelected(node, true);
            return true;
        }

        /// <summary>
        /// Performs a linear search over all nodes and casts every Tag, so each node must carry a
        /// term view model of T.
        /// </summary>
        private INode GetNode(Guid id)
        {
            return Graph.Nodes.FirstOrDefault(n => ((TermComponentViewModel<T>)n.Tag).Term.Id == id);
        }

        /// <summary>
        /// Chains the children of each term pairwise as sequence constraints, then recurses into
        /// child terms. For example, children A, B and C give the pairs A-B and B-C. A term without
        /// children returns at once without touching the constraints.
        /// </summary>
        private void SetLayoutConstraint(TermViewModel<T> tvm)
        {
            using (var node = tvm.ChildViewModels.GetEnumerator())
            {
                if (!node.MoveNext())
                    return;

                // Clears the existing sequence constraints before adding this term's pairs.
                LayoutData.Constraints().ClearSequenceConstraints();
                var prev = node.Current;
                while (node.MoveNext())
                {
                    var curr = node.Current;
                    LayoutData.Constraints().AddSubgraphSequenceConstraint(GetNode(prev), GetNode(curr));
                    prev = curr;
                }

                foreach (var child in tvm.ChildViewModels)
                {
                    if (child is TermViewModel<T>)
                    {
                        SetLayoutConstraint(child as TermViewModel<T>);
                    }
                }
            }
        }

        /// <summary>
        /// Compares each node's Tag to the view model through Equals, so every node in the graph
        /// needs a non-null Tag at this point.
        /// </summary>
        private INode GetNode(TermComponentViewModel<T> viewModel)
        {
            return Graph.Nodes.FirstOrDefault(n => n.Tag.Equals(viewModel));
        }

        /// <summary>
        /// Sets constraints only when the root is a composite term. The layout is animated over 500
        /// ms, and NodeBoundsToViewModel is passed along so the resulting bounds are copied into
        /// the view models.
        /// </summary>
        public void AutoLayoutViewModelsAnimated(bool adaptViewport)
        {
            if (RootTermComponentViewModel is TermViewModel<T> tvm)
            {
                SetLayoutConstraint(tvm);
            }

            InteractionAdapter.RunLayout(Layouter, TimeSpan.FromMilliseconds(500), adaptViewport, NodeBoundsToViewModel);
        }

        /// <summary>
        /// Synchronous variant used during rebuilds. It applies the layout directly to the graph
        /// and then copies the node bounds back at once.
        /// </summary>
        public void AutoLayoutViewModels()
        {
            if (RootTermComponentViewModel is TermViewModel<T> tvm)
            {
                SetLayoutConstraint(tvm);
            }

            Graph.ApplyLayout(Layouter, null);
            NodeBoundsToViewModel();
        }

        #endregion Graph/Selection

        #region Graph Updates

        /// <summary>
        /// Adds nodes for the whole view-model tree starting at the root. Nothing is removed here,
        /// so callers clear the graph first, as UpdateGraph does.
        /// </summary>
        public void PopulateGraph()
        {
            PopulateGraph(RootTermComponentViewModel);
        }

        /// <summary>
        /// Recursively creates one node per view model, plus one edge from each child node to its
        /// parent node, so edges point toward the root. A view model with children is cast to
        /// TermViewModel, so HasChildren must imply that type. Atomic nodes use the ceiling of the
        /// preferred size plus 5 in width. For example, a preferred size of 80.3 by 20.1 gives a
        /// node of 86 by 21. Composite nodes are created at the preferred size, while their view
        /// model records the width plus 5.
        /// </summary>
        private INode PopulateGraph(TermComponentViewModel<T> tcvm)
        {
            if (tcvm == null)
                return null;

            // Extra horizontal room added to node widths.
            int cropWidth = 5;
            INode newNode = null;
            // Temporary node that is never added to the graph. It exists only so the adapter can
            // measure the view model's preferred size.
            var node = new SimpleNode { Tag = tcvm };
            if (tcvm.HasChildren())
            {
                var size = InteractionAdapter.GetPreferredTermNodeSize(node);
                tcvm.Size = new Size(size.Width + cropWidth, size.Height);

                newNode = InteractionAdapter.CreateTermNode(new RectD(new PointD(tcvm.Position.X, tcvm.Position.Y), size), tcvm);

                foreach (TermComponentViewModel<T> child in ((TermViewModel<T>)tcvm).ChildViewModels)
                {
                    INode childnode = PopulateGraph(child);

                    var edgeStyle = CreateEdgeStyle();
                    Graph.CreateEdge(childnode, newNode, edgeStyle);
                }
            }
            else
            {
                var size = InteractionAdapter.GetPreferredAtomicTermNodeSize(node);
                var rectD = new RectD(tcvm.Position.X, tcvm.Position.Y, Math.Ceiling(size.Width) + cropWidth, Math.Ceiling(size.Height));
                tcvm.Size = (Size)rectD.Size;
                newNode = InteractionAdapter.CreateAtomicTermNode(rectD, tcvm);
            }
            return newNode;
        }

        /// <summary>
        /// Matches existing nodes to the new term by id. View models whose term id still appears
        /// receive the new term object and keep their Position and Size. The others are collected,
        /// detached from the graph, and their terms are disposed when they implement IDisposable.
        /// The factory then yields the root view model from the new term and the current root.
        /// </summary>
        private void UpdateViewModel(TermComponent<T> newTerm)
        {
            List<TermComponent<T>> removeList = new List<TermComponent<T>>();
            foreach (var node in Graph.Nodes)
            {
                var viewModel = node.Tag as TermComponentViewModel<T>;
                if (viewModel != null)
                {
                    var foundTermComponent = newTerm.FirstOrDefault(t => t.Id == viewModel.Term.Id);
                    if (foundTermComponent != null)
                    {
                        viewModel.Term = foundTermComponent;
                    }
                    else
                    {
                        removeList.Add(viewModel.Term);
                    }
                }
            }

            RemoveViewModels(removeList);

            // Terms are disposed only after their view models are detached and their nodes are
            // removed.
            foreach (var term in removeList)
            {
                if (term is IDisposable termDisposable)
                    termDisposable.Dispose();
            }

            RootTermComponentViewModel = TermComponentViewModelFactory<T>.GetOrCreateViewModel(newTerm, RootTermComponentViewModel, this);
        }

        private INode CreateNode(TermComponentViewModel<T> tcvm)
        {
            if (tcvm == null)
                return null;

            int cropWidth = 5;
            INode newNode = null;
            var node = new SimpleNode { Tag = tcvm };
            if (tcvm.Term.Type == QueryTermType.Term)
            {
                var size = InteractionAdapter.GetPreferredTermNodeSize(node);
                tcvm.Size = new Size(size.Width + cropWidth, size.Height);
                newNode = InteractionAdapter.CreateTermNode(new RectD(new PointD(tcvm.Position.X, tcvm.Position.Y), size), tcvm);
            }
            else
            {
                var size = InteractionAdapter.GetPreferredAtomicTermNodeSize(node);
                tcvm.Size = new Size(size.Width + cropWidth, size.Height);
                newNode = InteractionAdapter.CreateAtomicTermNode(new RectD(new PointD(tcvm.Position.X, tcvm.Position.Y), size), tcvm);
            }
            return newNode;
        }

        /// <summary>
        /// Iterates over a snapshot of the nodes because nodes are removed inside the loop. For
        /// each node whose term is in the list, the children lose their parent link, the view model
        /// is taken out of its parent's child list, and the Tag is cleared before the node leaves
        /// the graph.
        /// </summary>
        private void RemoveViewModels(List<TermComponent<T>> removeList)
        {
            foreach (var node in Graph.Nodes.ToArray())
            {
                var viewModel = node.Tag as TermComponentViewModel<T>;
                if (viewModel != null && removeList.Contains(viewModel.Term))
                {
                    if (viewModel is TermViewModel<T> termViewModel)
                    {
                        foreach (var child in termViewModel.ChildViewModels)
                        {
                            child.Parent = null;
                        }
                    }

                    if (viewModel.Parent != null)
                        (viewModel.Parent as TermViewModel<T>).ChildViewModels.Remove(viewModel);

                    viewModel.Parent = null;
                    node.Tag = null;
                    Graph.Remove(node);
                }
            }
        }

        /// <summary>
        /// Builds a new style for each edge: a 1-pixel Bezier pen with round caps and a filled
        /// default arrow at the target. The color comes from the application's
        /// DefaultForegroundColor resource, or black when that resource is missing. The resource
        /// value is cast to Color, so it must be stored as a Color.
        /// </summary>
        private IEdgeStyle CreateEdgeStyle()
        {
            Color edgeColor = Colors.Black;
            if (Application.Current.Resources.Contains(RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("DefaultForegroundColor")))
            {
                edgeColor = (Color)Application.Current.Resources[RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("DefaultForegroundColor")];
            }

            Brush brush = new SolidColorBrush(edgeColor);

            Pen edgePen = new Pen(brush, 1)
            {
                StartLineCap = PenLineCap.Round,
                EndLineCap = PenLineCap.Round,
                DashStyle = DashStyles.Solid,
                DashCap = PenLineCap.Flat
            };
            // Freezing makes the pen immutable, so WPF can share it and skip change tracking when
            // rendering.
            edgePen.Freeze();

            return new BezierEdgeStyle
            {
                Pen = edgePen,
                TargetArrow = new Arrow
                {
                    Type = ArrowType.Default,
                    Brush = brush,
                    Pen = null,
                    CropLength = 2
                }
            };
        }

        #endregion Graph Updates

        #region Graph Selection

        /// <summary>
        /// PropertyChanged is raised on every assignment, including the same instance, while the
        /// handlers are rewired only on an actual change.
        /// </summary>
        public IGraphSelection GraphSelection
        {
            get => _GraphSelection;
            set
            {
                var changed = _GraphSelection != value;
                var previousSelection = _GraphSelection;
                _GraphSelection = value;
                if (changed)
                {
                    GraphSelectionChanged(previousSelection, value);
                }
                OnPropertyChanged("GraphSelection");
            }
        }

        /// <summary>
        /// Unsubscribes from the old selection before subscribing to the new one, so a replaced
        /// selection no longer feeds NodeSelection or EdgeSelection.
        /// </summary>
        private void GraphSelectionChanged(IGraphSelection oldSelection, IGraphSelection newSelection)
        {
            if (oldSelection != null)
            {
                oldSelection.SelectedNodes.ItemSelectionChanged -= SelectedNodes_ItemSelectionChanged;
                oldSelection.SelectedEdges.ItemSelectionChanged -= SelectedEdges_ItemSelectionChanged;
            }

            if (newSelection != null)
            {
                newSelection.SelectedNodes.ItemSelectionChanged += SelectedNodes_ItemSelectionChanged;
                newSelection.SelectedEdges.ItemSelectionChanged += SelectedEdges_ItemSelectionChanged;
            }
        }

        private void SelectedEdges_ItemSelectionChanged(object sender, ItemSelectionChangedEventArgs<IEdge> e)
        {
            if (e.ItemSelected)
            {
                EdgeSelection.Add(e.Item);
            }
            else
            {
                EdgeSelection.Remove(e.Item);
            }
        }

        /// <summary>
        /// Set only around Graph.Clear in UpdateGraph. While it is true, selection events still
        /// update NodeSelection but skip refreshing the term string and results.
        /// </summary>
        private bool IsSelectionHandlingSuspended;

        /// <summary>
        /// Additions and removals both update NodeSelection and, unless handling is suspended,
        /// refresh the term string and the result list. The selection notification is raised in
        /// every case.
        /// </summary>
        private void SelectedNodes_ItemSelectionChanged(object sender, ItemSelectionChangedEventArgs<INode> e)
        {
            if (e.ItemSelected)
            {
                NodeSelection.Add(e.Item);
                if (!IsSelectionHandlingSuspended)
                {
                    UpdateTermString();
                    UpdateResultList();
                }
            }
            else
            {
                NodeSelection.Remove(e.Item);
                if (!IsSelectionHandlingSuspended)
                {
                    UpdateTermString();
                    UpdateResultList();
                }
            }

            OnPropertyChanged(SelectionPropertyName);
        }

        /// <summary>
        /// Does nothing when there is no root view model, which leaves the previous string in
        /// place.
        /// </summary>
        private void UpdateTermString()
        {
            if (RootTermComponentViewModel != null)
            {
                // An empty root has no term string; TermString is set to null.
                if (RootTermComponentViewModel.TermType == QueryTermType.EmptyTerm)
                    TermString = null;
                else
                    TermString = TermNameGenerator<T>.ToString(RootTermComponentViewModel.Term);
            }
        }

        #endregion Graph Selection

        #region Query

        internal IQueryContext<T> Context
        {
            get
            {
                return QueryProcessor.Context;
            }
        }

        /// <summary>
        /// Both the processor's context and ContextTerm change before the list is evaluated again,
        /// so the selected node's query runs against the new context.
        /// </summary>
        internal void SetContext(IQueryContext<T> context, TermComponent<T> term)
        {
            QueryProcessor.Context = context;
            ContextTerm = term;
            UpdateResultList();
        }

        internal TermComponent<T> ContextTerm
        {
            get; private set;
        }

        /// <summary>
        /// Undoes SetContext and evaluates the list again with no context.
        /// </summary>
        internal void ClearContext()
        {
            ContextTerm = null;
            QueryProcessor.Context = null;
            UpdateResultList();
        }

        /// <summary>
        /// Root results are refreshed first, whatever the selection. Only the first selected node
        /// is evaluated. With no selection, Results is replaced by a new empty collection. A
        /// selected node whose Tag is not a term view model of T leaves the results untouched.
        /// Otherwise the existing collection is cleared and refilled in place, and
        /// ResultListUpdated fires only in this refill path, not when a new collection is assigned.
        /// </summary>
        protected void UpdateResultList()
        {
            UpdateFilteredRootResults();

            var node = NodeSelection.FirstOrDefault();
            if (node == null)
            {
                Results = new ObservableCollection<T>();
                return;
            }

            if (!(node.Tag is TermComponentViewModel<T> tcvm))
                return;

            var newResults = tcvm.EvaluateQuery(QueryProcessor);
            if (Results == null)
            {
                Results = new ObservableCollection<T>(newResults);
            }
            else
            {
                Results.Clear();
                Results.AddRange(newResults);
                _ResultListUpdated(Results, new EventArgs());
            }
        }

        protected abstract void UpdateFilteredRootResults();

        /// <summary>
        /// Starts with an empty handler so the event can be invoked without a null check.
        /// </summary>
        private ResultListUpdatedEventHandler _ResultListUpdated = (e, f) => { };

        public event ResultListUpdatedEventHandler ResultListUpdated
        {
            add => _ResultListUpdated += value;
            remove => _ResultListUpdated -= value;
        }

        #endregion Query

        #region Selection Helpers

        /// <summary>
        /// Null when nothing is selected or when the first node's Tag is not a term view model of
        /// T.
        /// </summary>
        private TermComponentViewModel<T> SelectedTermViewModel => NodeSelection.FirstOrDefault()?.Tag as TermComponentViewModel<T>;

        #endregion Selection Helpers

        #region Commands

        /// <summary>
        /// Execute caption shared by AddOperator and the complement command. It is virtual so
        /// subclasses can replace it.
        /// </summary>
        public virtual UiString OperatorAddedExecuteCaption => ElsaTia.I18N.UiStrings.ViewModel_TermChangedEventArgs__Operator_Added.UiString();

        /// <summary>
        /// The delete and complement commands are built on NodeSelection, with can-execute handlers
        /// that read its count and first node.
        /// </summary>
        protected virtual void CreateCommands()
        {
            DeleteCommand = NodeSelection.CreateCollectionObserverCommand(DeleteCommand_CanExecute, DeleteCommand_Execute);
            ComplementCommand = NodeSelection.CreateCollectionObserverCommand(Complement_CanExecute, Complement_Execute);
            RefreshCommand = new GenericCommand(Refresh_Execute);
            RotateLayoutCommand = new GenericCommand(RotateLayoutCommand_Execute);
            FitContentCommand = new GenericCommand(FitContentCommand_Execute);
        }

        /// <summary>
        /// Builds an ExchangeTermAction for the operator type on the first selected term and runs
        /// it as a work unit that always reports success. It does nothing when nothing is selected.
        /// </summary>
        protected void AddOperator<TOperator>(UiString undoTitle) where TOperator : Operator<T>, new()
        {
            UiString execTitle = OperatorAddedExecuteCaption;
            var node = NodeSelection.FirstOrDefault();
            if (node == null)
                return;

            var term = ((TermComponentViewModel<T>)node.Tag).Term;
            var action = new ExchangeTermAction<T, TOperator>(Session, Entity, term);
            UiService().ExecuteWork(false, undoTitle, execTitle, wu => { action.Execute(wu); return WorkUnit.WorkOutcome.Success; });
        }

        public CollectionObserverCommand DeleteCommand { get; private set; }

        /// <summary>
        /// Enabled only when exactly one node is selected and that entry is not null.
        /// </summary>
        private void DeleteCommand_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs e)
        {
            e.CanExecute = false;
            if (NodeSelection.Count != 1)
                return;
            var node = NodeSelection.FirstOrDefault();
            if (node == null)
                return;

            e.CanExecute = true;
        }

        /// <summary>
        /// Takes the first selected node, builds a RemoveTermAction for its term and runs it as a
        /// work unit with the delete captions. The cast throws if the Tag is not a term view model
        /// of T.
        /// </summary>
        private void DeleteCommand_Execute(object sender, ObserverCommand.ExecuteEventArgs e)
        {
            var node = NodeSelection.FirstOrDefault();
            if (node == null)
                return;

            var term = ((TermComponentViewModel<T>)node.Tag).Term;
            var action = new RemoveTermAction<T>(Session, Entity, term);

            UiService().ExecuteWork(false, ElsaTia.I18N.UiStrings.ViewModel_TermChangedEventArgs__Delete_Term_Component.UiString(), ElsaTia.I18N.UiStrings.ViewModel_TermChangedEventArgs__Removing_Term_Component.UiString(), wu => { action.Execute(wu); return WorkUnit.WorkOutcome.Success; });
        }

        public CollectionObserverCommand ComplementCommand { get; private set; }

        /// <summary>
        /// Enabled only when exactly one node is selected, its Tag is a term view model of T, and
        /// that view model's operator type is not Not.
        /// </summary>
        private void Complement_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs canExecuteEventArgs)
        {
            canExecuteEventArgs.CanExecute = false;

            if (NodeSelection.Count != 1)
                return;
            var node = NodeSelection.FirstOrDefault();
            if (node == null)
                return;

            var tcvn = node.Tag as TermComponentViewModel<T>;
            canExecuteEventArgs.CanExecute = tcvn != null && tcvn.Operator.Type != QueryTermType.Not;
        }

        /// <summary>
        /// Builds an InvertTermAction for the first selected term and runs it under the subclass's
        /// undo title and the operator-added caption.
        /// </summary>
        private void Complement_Execute(object sender, ObserverCommand.ExecuteEventArgs e)
        {
            var node = NodeSelection.FirstOrDefault();
            if (node == null)
                return;

            var term = ((TermComponentViewModel<T>)node.Tag).Term;
            var action = new InvertTermAction<T>(Session, Entity, term);

            UiService().ExecuteWork(false, ComplementCommandUndoTitle, OperatorAddedExecuteCaption, wu => { action.Execute(wu); return WorkUnit.WorkOutcome.Success; });
        }

        public abstract UiString ComplementCommandUndoTitle { get; }

        public GenericCommand RefreshCommand { get; private set; }

        /// <summary>
        /// Rebuilds the graph from the holder's term, then evaluates the result list again.
        /// </summary>
        private void Refresh_Execute()
        {
            UpdateGraph();
            UpdateResultList();
        }

        public GenericCommand FitContentCommand { get; private set; }

        private void FitContentCommand_Execute()
        {
            InteractionAdapter.FitContent();
        }

        public GenericCommand RotateLayoutCommand { get; private set; }

        private void RotateLayoutCommand_Execute()
        {
            // Switch to whichever option is not the current
            LayoutOrientation = LayoutOrientation == LayoutOrientation.Leftward ? LayoutOrientation.Rightward : LayoutOrientation.Leftward;

            // The layouter must receive the new orientation before the layout runs, or the
            // animation would keep the old direction.
            Layouter.SetOrientationLayouterEnabled(LayoutOrientation);

            // Then auto-layout
            AutoLayoutViewModelsAnimated(adaptViewport: true);
        }

        /// <summary>
        /// Descends from a component to a target for appending. Atoms, empty terms, Not terms and
        /// childless terms are returned as they are, and any other term descends into its last
        /// child. For example, a term with children x and a term holding y and z resolves to z.
        /// Null input, or any other type, gives null.
        /// </summary>
        protected TermComponent<T> GetBestAppendTerm(TermComponent<T> component)
        {
            TermComponent<T> appendTerm = null;
            if (component == null)
                return appendTerm;

            if (component.Type == QueryTermType.Atom || component.Type == QueryTermType.EmptyTerm)
            {
                appendTerm = component;
            }
            else if (component.Type == QueryTermType.Term)
            {
                var term = (Term<T>)component;

                if (term.Operator.Type == QueryTermType.Not)
                    appendTerm = component;
                else
                {
                    if (term.HasChildren())
                    {
                        appendTerm = GetBestAppendTerm(term.GetChildren().Last());
                    }
                    else
                        appendTerm = component;
                }
            }

            return appendTerm;
        }

        protected INode GetSingleSelectedOrEmptyNode()
        {
            var node = NodeSelection.FirstOrDefault();
            if (node == null)
            {
                // When nothing is selected, falls back to the first empty node. Tags are
                // read as view models of Quotation, not of T.
                var nodesEmpty = Graph.Nodes.Where(n => (n.Tag as TermComponentViewModel<Quotation>).TermType == QueryTermType.EmptyTerm);
                // A count of one or more picks the first empty node, and a count of zero gives
                // null.
                var cntNodesEmpty = nodesEmpty.Count();
                if (cntNodesEmpty == 1 || cntNodesEmpty > 1)
                {
                    node = nodesEmpty.First();
                }
                else
                    node = null;
            }

            return node;
        }

        /// <summary>
        /// Returns null unless exactly one node is selected and its Tag is a term view model of T.
        /// The action targets that view model's term.
        /// </summary>
        protected ChangeTermOperatorAction<T, TOperator> CreateChangeTermOperatorAction<TOperator>() where TOperator : Operator<T>, new()
        {
            if (NodeSelection.Count != 1)
                return null;

            var node = NodeSelection.FirstOrDefault();
            if (node == null)
                return null;

            var viewModel = node.Tag as TermComponentViewModel<T>;
            if (viewModel == null)
                return null;

            return new ChangeTermOperatorAction<T, TOperator>(Session, Entity, viewModel.Term);
        }

        /// <summary>
        /// The action is created inside the work-unit callback, so the selection is read when the
        /// work runs. When no action can be created, the work still reports success without making
        /// changes.
        /// </summary>
        protected void ChangeSelectedTermOperator<TOperator>() where TOperator : Operator<T>, new()
        {
            UiService().ExecuteWork(false, ElsaTia.I18N.UiStrings.Global__Change_Operator.UiString(), wu =>
            {
                var action = CreateChangeTermOperatorAction<TOperator>();
                action?.Execute(wu);
                return WorkUnit.WorkOutcome.Success;
            });
        }

        /// <summary>
        /// Copies each node's layout rectangle into its view model, so a later rebuild creates
        /// nodes at the laid-out positions. Nodes without a term view model Tag are skipped.
        /// </summary>
        protected void NodeBoundsToViewModel()
        {
            foreach (INode n in Graph.Nodes)
            {
                if (n.Tag is TermComponentViewModel<T> viewModel)
                {
                    viewModel.Size = new Size(n.Layout.Width, n.Layout.Height);
                    viewModel.Position = new System.Windows.Point(n.Layout.X, n.Layout.Y);
                }
            }
        }

        /// <summary>
        /// For each target kind, entering a target is handled the same way as dragging over it. The
        /// DragOver overloads leave the effect at None, so subclasses override them to accept
        /// drops.
        /// </summary>
        internal virtual void OnTermComponentDragEnter(EmptyTermViewModel<T> targetViewModel, DragEventArgs e)
        {
            OnTermComponentDragOver(targetViewModel, e);
        }

        internal virtual void OnTermComponentDragEnter(AtomViewModel<T> targetViewModel, DragEventArgs e)
        {
            OnTermComponentDragOver(targetViewModel, e);
        }

        internal virtual void OnTermComponentDragEnter(TermViewModel<T> targetViewModel, DragEventArgs e)
        {
            OnTermComponentDragOver(targetViewModel, e);
        }

        internal virtual void OnTermComponentDragOver(EmptyTermViewModel<T> targetViewModel, DragEventArgs e)
        {
            // Do nothing, leave drag effect at the default value of None
        }

        internal virtual void OnTermComponentDragOver(AtomViewModel<T> targetViewModel, DragEventArgs e)
        {
            // Do nothing, leave drag effect at the default value of None
        }

        internal virtual void OnTermComponentDragOver(TermViewModel<T> targetViewModel, DragEventArgs e)
        {
            // Do nothing, leave drag effect at the default value of None
        }

        /// <summary>
        /// By default a drop does nothing for any of the three target kinds.
        /// </summary>
        internal virtual void OnTermComponentDrop(EmptyTermViewModel<T> targetViewModel, DragEventArgs e)
        {
        }

        internal virtual void OnTermComponentDrop(AtomViewModel<T> targetViewModel, DragEventArgs e)
        {
        }

        internal virtual void OnTermComponentDrop(TermViewModel<T> targetViewModel, DragEventArgs e)
        {
        }

        /// <summary>
        /// Reads the drag data for this session only. It returns an empty array when the session
        /// has no data or the data holds no items of TEntity. Session is converted with as, so a
        /// session that is not a ProjectUiSession is passed on as null.
        /// </summary>
        protected TEntity[] GetEntititiesFromDragData<TEntity>(IDataObject dataObject)
        {
            ProjectUiSession session = Session as ProjectUiSession;
            IDragDropData data = dataObject.GetSessionData(session);
            if (data == null)
                return Array.Empty<TEntity>();

            if (data.HasItems<TEntity>())
                return data.GetItems<TEntity>().ToArray();

            return Array.Empty<TEntity>();
        }

        /// <summary>
        /// Returns false for a null term or for null or empty entities. Otherwise it asks an
        /// AppendTermAfterAction to check its rules, without executing the action.
        /// </summary>
        protected bool CheckAddEntitesOnDrop<TEntity>(IEnumerable<TEntity> entities, TermComponent<T> term) where TEntity : Entity
        {
            if (term == null || entities == null || !entities.Any())
                return false;

            return new AppendTermAfterAction<T>(Session, Entity, term, entities.ToArray()).CheckRules();
        }
        #endregion Commands

        #region IDisposable

        #region Fields

        private bool disposedValue = false;

        #endregion Fields

        #region Methods

        /// <summary>
        /// Disposing clears Entity, which unsubscribes from the entity's PropertyChanged. Further
        /// calls do nothing once disposedValue is set.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    Entity = null;
                }

                disposedValue = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
        }

        #endregion Methods

        #endregion IDisposable

        #region Delegates
        #region Nested Types

        /// <summary>
        /// The parameterless constructor describes an empty query: no context, no term, and
        /// HasEmptyTerm true. The other constructor sets HasEmptyTerm only when the given term is
        /// an EmptyTerm.
        /// </summary>
        public class TermChangedEventArgs<TItem> : EventArgs where TItem : ProjectLibraryObject
        {
            #region Properties

            public TermComponent<TItem> Term { get; }

            public IQueryContext<TItem> Context { get; }

            public bool HasEmptyTerm { get; }

            #endregion Properties

            #region Constructors

            public TermChangedEventArgs() : base()
            {
                Context = null;
                HasEmptyTerm = true;
            }

            public TermChangedEventArgs(IQueryContext<TItem> context, TermComponent<TItem> term) : base()
            {
                Context = context;
                Term = term;
                HasEmptyTerm = term is EmptyTerm<TItem>;
            }

            #endregion Constructors
        }

        #endregion Nested Types

        #region Delegates

        /// <summary>
        /// Handler type of QueryTermChanged. The sender is the view model that raised the event.
        /// </summary>
        public delegate void TermChangedEventHandler(object sender, ViewModel<T>.TermChangedEventArgs<T> e);
        public delegate void ResultListUpdatedEventHandler(object sender, System.EventArgs e);

        #endregion Delegates
        #endregion Delegates
    }
}
