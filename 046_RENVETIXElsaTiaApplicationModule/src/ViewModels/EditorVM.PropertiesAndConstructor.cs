/*
 * Holds the state and event wiring of a network editor view model that mirrors project entities as
 * graph nodes and edges. The constructor builds the graph, relation colors, styles, filters and
 * commands from the given session, and it subscribes to the project's relation type and link
 * collections. Assigning a network view attaches to its node collection and property changes, and
 * those handlers rebuild node view models and reapply layout or routing on the dispatcher. Graph
 * selection callbacks keep the node and edge selection collections, the single-selection view
 * model and the empty-selection flag in step. Filter refreshes dim nodes whose entity fails its
 * type's predicate, and then dim every link that touches a dimmed node.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using RENVETIX.ElsaTia.ApplicationModules.Managers;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.UI.Filters;
using RENVETIX.ElsaTia.Model.Core;
using yWorks.Canvas;
using yWorks.Controls;
using yWorks.Controls.Input;
using yWorks.Controls.Utils;
using yWorks.Geometry;
using yWorks.Graph;
using yWorks.Graph.LabelModels;
using yWorks.Graph.Styles;
using yWorks.Layout;
using yWorks.Layout.Circular;
using yWorks.Layout.Organic;
using yWorks.Layout.Orthogonal;
using Brushes = System.Windows.Media.Brushes;
using System.Windows.Documents;
using yWorks.Layout.Tree;
using Point = System.Windows.Point;
using PointD = yWorks.Geometry.PointD;
using Rectangle = System.Windows.Shapes.Rectangle;
using RENVETIX.ElsaTia.Common;
using LayoutType = RENVETIX.ElsaTia.Common.NetworkEditor.LayoutType;
using RouteType = RENVETIX.ElsaTia.Common.NetworkEditor.RouteType;
using TextAlignment = System.Windows.TextAlignment;
using Color = System.Windows.Media.Color;

namespace RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels
{
    public partial class EditorVM : ViewModel
    {
        /// <summary>
        /// Derives the density toggle state from the code nodes alone. For example, with three code
        /// nodes of which two have density, neither All check passes, so the toggle shows as
        /// intermediate and not enabled. When the view holds no code nodes, both flags keep
        /// whatever values they already had.
        /// </summary>
        public void UpdateIsDensityProperty()
        {
            var nodes = NodeViewModels.Where(n => n is CodeVM).OfType<CodeVM>();
            if (nodes.Any())
            {
                // Clear the intermediate flag first so that only the mixed case below turns it
                // back on.
                IsShowDensityIntermediate = false;

                if (nodes.All(c => c.Frequencies.HasDensity))
                {
                    IsShowDensityEnabled = true;
                }
                else if (nodes.All(c => !c.Frequencies.HasDensity))
                {
                    IsShowDensityEnabled = false;
                }
                else
                {
                    IsShowDensityEnabled = false;
                    IsShowDensityIntermediate = true;
                }
            }
        }
        
        public bool IsShowDensityEnabled
        {
            get => (bool)GetValue(IsShowDensityEnabledProperty);
            set => SetValue(IsShowDensityEnabledProperty, value);
        }

        public bool IsShowDensityIntermediate
        {
            get => (bool)GetValue(IsShowDensityIntermediateProperty);
            set => SetValue(IsShowDensityIntermediateProperty, value);
        }

        public bool IsShowGroundednessEnabled
        {
            get => (bool)GetValue(IsShowGroundednessEnabledProperty);
            set => SetValue(IsShowGroundednessEnabledProperty, value);
        }

        public bool IsShowGroundednessIntermediate
        {
            get => (bool)GetValue(IsShowGroundednessIntermediateProperty);
            set => SetValue(IsShowGroundednessIntermediateProperty, value);
        }


        public ZoomClient ZoomClient
        {
            get => (ZoomClient)GetValue(ZoomClientProperty);
            set => SetValue(ZoomClientProperty, value);
        }

        /// <summary>
        /// Invokes the delegate stored by SetUiServiceAction on every read, so the service is
        /// resolved late and is never cached here.
        /// </summary>
        public IUiService UiService => UiServiceAction.Invoke();

        /// <summary>
        /// Raises PropertyChanged only when a different session is assigned. Assigning the same
        /// instance again stores it and sends no notification.
        /// </summary>
        public ProjectSession Session
        {
            get => _Session;
            set
            {
                bool changed = _Session!=value;
                _Session = value;

                if (changed)
                {
                    OnPropertyChanged("Session");
                }
            }
        }


        public RenderContext RenderContext { get; set; }
        public IGraph Graph { get; }
        public FilterViewModel FilterViewModel { get; private set; }
        public ObservableCollection<LabelTextPolicy> LinkLablePolicies { get; }

        public bool IsEmptyStateVisible
        {
            get => (bool)GetValue(IsEmptyStateVisibleProperty);
            set => SetValue(IsEmptyStateVisibleProperty, value);
        }

        /// <summary>
        /// Position where the first node has been dropped onto an empty graph
        /// </summary>
        public Point EmptyStateDropPosition { get; set; }

        /// <summary>
        /// The network view being edited
        /// </summary>
        public NetworkView NetworkView
        {
            get => (NetworkView)GetValue(NetworkViewProperty);
            set => SetValue(NetworkViewProperty, value);
        }

        /// <summary>
        /// All selected entities
        /// </summary>
        public IEnumerable<Entity> SelectedEntities =>
            NodeSelection.Select(e => ((NodeVM)e.Tag).Entity).ToArray();

        /// <summary>
        /// The selected tags
        /// </summary>
        public IEnumerable<Tag> SelectedTags =>
            NodeSelection.Where(n => n.Tag is CodeVM).Select(n => ((CodeVM)n.Tag).Entity).Cast<Tag>();

        public NodeSelectionViewModel NodeSelectionModel { get; } = new();

        /// <summary>
        /// Last used layout of a network view
        /// </summary>
        public LayoutType LastUsedLayout
        {
            get => (LayoutType)GetValue(LastUsedLayoutProperty);
            set => SetValue(LastUsedLayoutProperty, value);
        }

        /// <summary>
        /// Last used routing setting of a network view
        /// </summary>
        public RouteType LastUsedRouting
        {
            get => (RouteType)GetValue(LastUsedRoutingProperty);
            set => SetValue(LastUsedRoutingProperty, value);
        }

        public ColorDefinition SelectedColorDefinition
        {
            get => (ColorDefinition)GetValue(SelectedColorDefinitionProperty);
            set => SetValue(SelectedColorDefinitionProperty, value);
        }

        internal RelationTypeVM GroupMembershipRelationViewModel { get; private set; }
        internal RelationTypeVM DocumentCodeRelationViewModel { get; private set; }
        internal RelationTypeVM MemoCodeRelationViewModel { get; private set; }
        internal RelationTypeVM ParentChildRelationViewModel { get; private set; }

        internal RelationTypeVM FolderCodeRelationViewModel { get; private set; }
        internal RelationTypeVM FolderEntryRelationViewModel { get; private set; }

        public UserInterfaceInteractionProvider InteractionProvider { get; set; }


        /// <summary>
        /// Color used for group membership links.
        /// </summary>
        public Color GroupMembershipRelationColor
        {
                get;
                set;
        }

        /// <summary>
        /// Color used for document code links.
        /// </summary>
        public Color DocumentCodeRelationColor
        {
            get;
            set;
        }

        public Color MemoCodeRelationColor
        {
            get;
            set;
        }

        /// <summary>
        /// Color used for document group code links.
        /// </summary>
        public Color DocumentGroupCodeRelationColor
        {
            get;
            set;
        }

        /// <summary>
        /// Color used for document quotation links.
        /// </summary>
        public Color DocumentQuotationRelationColor
        {
            get;
            set;
        }

        /// <summary>
        /// Color used for Memmo quotation links.
        /// </summary>
        public Color MemoQuotationRelationColor
        {
            get;
            set;
        }


        /// <summary>
        /// Color used for parent child links.
        /// </summary>
        public Color ParentChildRelationColor
        {
            get;
            set;
        }

        public Color FolderCodeRelationColor
        {
            get;
            set;
        }

        public Color FolderEntryRelationColor
        {
            get;
            set;
        }

        /// <summary>
        /// Keep track of current hyperlink Relation
        /// </summary>
        public RelationType SelectedLinkRelationType
        {
            // Notifies only on a real change, using the same pattern as the other hand-written
            // properties below.
            get => _SelectedLinkRelationType;
            set
            {
                bool changed = _SelectedLinkRelationType != value;
                _SelectedLinkRelationType = value;
                if (changed)
                {
                    OnPropertyChanged("SelectedLinkRelationType");
                }
            }
        }

        /// <summary>
        /// Currently selected single item viewmodel
        /// </summary>
        public ViewModel SingleSelectionViewModel
        {
            get => _SingleSelectionViewModel;
            set
            {
                bool changed = _SingleSelectionViewModel!=value;
                _SingleSelectionViewModel = value;
                if (changed)
                {
                    OnPropertyChanged("SingleSelectionViewModel");
                }
            }
        }

        /// <summary>
        /// Indicates if single Selection details be visible
        /// </summary>
        public bool ShowSingleSelectionDetails
        {
            get => _ShowSingleSelectionDetails;
            set
            {
                bool changed  = _ShowSingleSelectionDetails != value;
                _ShowSingleSelectionDetails = value;
                if (changed)
                {
                    OnPropertyChanged("ShowSingleSelectionDetails");
                }
            }
        }

        /// <summary>
        /// Can we change the relation type of the selected link?
        /// </summary>
        public bool CanChangeRelationOfSelectedLink
        {
             get => _CanChangeRelationOfSelectedLink;
             set
             {
                 bool changed = _CanChangeRelationOfSelectedLink != value;
                 _CanChangeRelationOfSelectedLink = value;
                 if (changed)
                 {
                     OnPropertyChanged("CanChangeRelationOfSelectedLink");
                 }
             }
        }


        /// <summary>
        /// Can we change the color of the current selection?
        /// </summary>
        public bool IsChangeColorEnabled
        {
            get => _IsChangeColorEnabled;
            set
            {
                bool changed = _IsChangeColorEnabled != value;
                _IsChangeColorEnabled = value;
                if (changed)
                {
                    OnPropertyChanged("IsChangeColorEnabled");
                }
            }
        }

        public AddNodeVM AddNodeVM { get; set; }

        /// <summary>
        /// False whenever no network view is assigned, so callers need not null-check NetworkView
        /// themselves.
        /// </summary>
        public bool IsAdhoc => NetworkView != null && NetworkView.IsAdHocNetwork;

        /// <summary>
        /// Graph nodes currently selected, kept in selection order by OnNodeSelected and
        /// OnNodeDeselected. The single-selection logic reads the first entry when exactly one
        /// remains.
        /// </summary>
        internal readonly ObservableCollection<INode> NodeSelection = new ObservableCollection<INode>();
        /// <summary>
        /// Selected graph edges, maintained by OnEdgeSelected and OnEdgeDeselected in the same way
        /// as the node selection.
        /// </summary>
        private readonly ObservableCollection<IEdge> EdgeSelection = new ObservableCollection<IEdge>();
        
        public void SelectNeighbors()
        {
            SelectNeighbors(NodeSelection);
        }

        public void InvertSelection()
        {
            InvertSelection(NodeSelection);
        }

        /// <summary>
        /// Edges which haven't been inserted into the graph yet.
        /// </summary>
        public List<IEdge> PrematureEdges { get; private set; } = new List<IEdge>();


        /// <summary>
        /// Node view models collected as modified, holding only NodeVM references and not graph
        /// nodes.
        /// </summary>
        private List<NodeVM> ModifiedNodes = new List<NodeVM>();
        
        /// <summary>
        /// Leaves Graph, Session and the other constructor-initialized members unset.
        /// </summary>
        internal EditorVM()
        {
            
        }

        public EditorVM(ProjectSession session)
        {
            // The session must be set first, because AddNodeVM, the Bind call and the collection
            // subscriptions below all read Session.Project.
            this.Session = session;

            Graph = new DefaultGraph();
            StylePolicies = new();
            
            NodeViewModels = new ();

            AddNodeVM = new AddNodeVM();
            AddNodeVM.Session = session;
            AddNodeVM.Parent = this;

            HyperlinkRelationTypes = new ObservableCollection<RelationType>();
            ChangeRelationCommandItems = new ObservableCollection<ChangeRelationCommandItem>();

            // Fixed default link colors, one per relation kind. Several kinds share the same
            // value.
            GroupMembershipRelationColor = "#B9BBC6".ToColor();
            DocumentCodeRelationColor = "#92CEAC".ToColor();
            MemoCodeRelationColor = "#92CEAC".ToColor();
            DocumentGroupCodeRelationColor = "#B9BBC6".ToColor();
            DocumentQuotationRelationColor = "#B9BBC6".ToColor();
            MemoQuotationRelationColor = "#B9BBC6".ToColor();
            ParentChildRelationColor = "#B9BBC6".ToColor();
            FolderCodeRelationColor = "#B9BBC6".ToColor();
            FolderEntryRelationColor = "#D4A574".ToColor(); // light brown

            // Relation type view models must exist before the style repository is built, because
            // the repository is constructed from RelationTypeViewModels.
            CreateRelationTypeViewModels();
            StyleRepository = new StyleRepository(RelationTypeViewModels);

            // Keeps the editor's color definitions in step with the project's color definitions.
            Bind(Session.Project.ColorDefinitions, EditorVM.ColorDefinitionsProperty);
            
            // These subscriptions live as long as the project collections, and nothing in this
            // file removes them.
            Session.Project.RelationTypes.CollectionChanged += RelationTypes_CollectionChanged;
            Session.Project.Links.CollectionChanged += Links_CollectionChanged;

            // Needs Graph to exist, which is why the graph is created at the start of the
            // constructor.
            RegisterPortCandidateProvider();
            
            // Start of the order-number counter, reset before any node view models are created.
            HighwaterOrderNumber = 0;

            // All preview, comment, density and groundedness toggles start cleared. Update methods
            // such as UpdateIsDensityProperty set them later from the actual nodes.
            IsDocumentPreviewVisible = false;
            IsDocumentPreviewIntermediate = false;
            IsQuotationPreviewVisible = false;
            IsQuotationPreviewIntermediate = false;
            IsMemoPreviewVisible = false;
            IsMemoPreviewIntermediate = false;

            IsShowDocumentCommentsEnabled = false;
            IsShowDocumentCommentsIntermediate = false;
            IsShowCodeCommentsEnabled = false;
            IsShowCodeCommentsIntermediate = false;
            IsShowMemoCommentsEnabled = false;
            IsShowMemoCommentsIntermediate = false;
            IsShowQuotationCommentsEnabled = false;
            IsShowQuotationCommentsIntermediate = false;
            IsShowGroupCommentsEnabled = false;
            IsShowGroupCommentsIntermediate = false;

            IsShowDensityEnabled = false;
            IsShowDensityIntermediate = false;
            IsShowGroundednessEnabled = false;
            IsShowGroundednessIntermediate = false;

            // Builds the global filter model for the session's project and hooks its Refresh event
            // to FilterViewModel_Refresh.
            InitializeGlobalFilters();

            CreateCommands();

            // Label policies offered for link labels, listed from long through short to symbolic.
            LinkLablePolicies = new ObservableCollection<LabelTextPolicy> { LabelTextPolicy.Long, LabelTextPolicy.Short, LabelTextPolicy.Symbolic };

            LoadPreviewProviders();
            ApplyTextScalingMode(TextScalingMode.Scaled);

            // Runs last, after everything the selection model may depend on has been set up.
            NodeSelectionModel.UpdateState();
        }

        /// <summary>
        /// Detaches from the old view before attaching to the new one, so node or property changes
        /// in a replaced view no longer reach this editor. With a new view, its stored layout and
        /// routing are copied before the node view models are rebuilt.
        /// </summary>
        private void NetworkViewChanged(NetworkView oldNetworkView, NetworkView newNetworkView)
        {
            if (oldNetworkView != null)
            {
                oldNetworkView.Nodes.CollectionChanged -= OnNetworkViewItemsChanged;
                oldNetworkView.PropertyChanged -= OnNetworkViewPropertyChanged;
            }

            if (newNetworkView != null)
            {
                newNetworkView.Nodes.CollectionChanged += OnNetworkViewItemsChanged;
                newNetworkView.PropertyChanged += OnNetworkViewPropertyChanged;
                LastUsedLayout = newNetworkView.LastUsedLayout;
                LastUsedRouting = newNetworkView.Routing;
                UpdateNodeViewModels();
            }
        }

        /// <summary>
        /// Queues updates with Dispatcher.InvokeAsync, so they always run later on the UI thread
        /// and never inside the raising call. A routing change is always copied and reapplied. A
        /// layout change runs Layout only when the stored layout differs, which skips a redundant
        /// relayout when the value already matches.
        /// </summary>
        private void OnNetworkViewPropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(NetworkView.Routing))
            {
                this.Dispatcher.InvokeAsync(() =>
                {
                    LastUsedRouting = NetworkView.Routing;
                    ApplyLastUsedRouting();
                });
            }
            else if (e.PropertyName == nameof(NetworkView.LastUsedLayout))
            {
                this.Dispatcher.InvokeAsync(() =>
                {
                    // Compares inside the queued action, so the check uses the values present when
                    // it runs and not when the event fired.
                    if (LastUsedLayout != NetworkView.LastUsedLayout)
                    {
                        LastUsedLayout = NetworkView.LastUsedLayout;
                        Layout(LastUsedLayout);
                    }
                });
            }
        }

        /// <summary>
        /// Copies the selected tags into an array before queuing the recolor, so later selection
        /// changes cannot alter which tags are recolored. With no tag nodes selected, nothing is
        /// queued. The old value is not used.
        /// </summary>
        private void SelectedColorColorDefinitionChanged(ColorDefinition oldValue, ColorDefinition newValue)
        {
            var selectedTags = SelectedTags.ToArray();
            if (!selectedTags.Any())
            {
                return;
            }

            Dispatcher.InvokeAsync(() => ChangeTagColor(selectedTags, newValue));
        }

        /// <summary>
        /// Rebuilds node view models at once when called on the UI thread, and otherwise queues the
        /// rebuild at normal priority. This keeps all view model changes on the dispatcher thread.
        /// </summary>
        private void OnNetworkViewItemsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (this.Dispatcher.CheckAccess())
            {
                UpdateNodeViewModels();
            }
            else
            {
                this.Dispatcher.InvokeAsync(UpdateNodeViewModels, System.Windows.Threading.DispatcherPriority.Normal);
            }
        }

        /// <summary>
        /// Mirrors OnNodeSelected. When exactly one node remains, its NodeVM becomes the
        /// single-selection view model, and in every other case that view model is null. The
        /// empty-selection flag is only raised here, at zero, and OnNodeSelected lowers it.
        /// </summary>
        private void OnNodeDeselected(INode node)
        {
            NodeSelection.Remove(node);
            // Keeps the node selection view model in step with the raw graph selection, using the
            // node's NetworkView node view model.
            NodeSelectionModel.Remove(node.GetNetworkViewNodeVM());

            if (NodeSelection.Count == 1)
            {
                SingleSelectionViewModel = NodeSelection.First().Tag as NodeVM;
            }
            else
            {
                SingleSelectionViewModel = null;
            }

            if (NodeSelection.Count == 0)
            {
                HasEmptyNodeSelection = true;
            }

            // Notifies a property named Selection so bindings can re-read selection-derived
            // members such as SelectedEntities and SelectedTags.
            OnPropertyChanged("Selection");
        }

        /// <summary>
        /// Appends the node, so a second selection changes the count from 1 to 2 and clears
        /// SingleSelectionViewModel. Any selection at all clears the empty-selection flag.
        /// </summary>
        private void OnNodeSelected(INode node)
        {
            NodeSelection.Add(node);
            NodeSelectionModel.Add(node.GetNetworkViewNodeVM());

            if (NodeSelection.Count == 1)
            {
                SingleSelectionViewModel = NodeSelection.First().Tag as NodeVM;
            }
            else
            {
                SingleSelectionViewModel = null;
            }

            HasEmptyNodeSelection= false;

            OnPropertyChanged("Selection");
        }

        /// <summary>
        /// Always clears CanChangeRelationOfSelectedLink, even when other edges stay selected. If
        /// one edge remains, its LinkVM becomes the single-selection view model.
        /// </summary>
        private void OnEdgeDeselected(IEdge edge)
        {
            EdgeSelection.Remove(edge);

            if (EdgeSelection.Count == 1)
            {
                SingleSelectionViewModel = EdgeSelection.First().Tag as LinkVM;
            }
            else
            {
                SingleSelectionViewModel = null;
            }

            CanChangeRelationOfSelectedLink = false;
            OnPropertyChanged("Selection");
        }

        /// <summary>
        /// Uses the same count rule as the node handlers, but leaves
        /// CanChangeRelationOfSelectedLink and the empty-selection flag untouched.
        /// </summary>
        private void OnEdgeSelected(IEdge edge)
        {
            EdgeSelection.Add(edge);

            if (EdgeSelection.Count == 1)
            {
                SingleSelectionViewModel = EdgeSelection.First().Tag as LinkVM;
            }
            else
            {
                SingleSelectionViewModel = null;
            }

            OnPropertyChanged("Selection");
        }
        
        
        /// <summary>
        /// Rebuilds link view models from the project's links, inline on the UI thread or otherwise
        /// queued at normal priority with BeginInvoke.
        /// </summary>
        private void Links_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (this.Dispatcher.CheckAccess())
            {
                UpdateLinkViewModelsFromProject();
            }
            else
            {
                this.Dispatcher.BeginInvoke(new Action(UpdateLinkViewModelsFromProject), System.Windows.Threading.DispatcherPriority.Normal);
            }
        }

        /// <summary>
        /// Stores the service factory and passes it on to the add-node view model, so both resolve
        /// the UI service from the same delegate.
        /// </summary>
        internal void SetUiServiceAction(Func<IUiService> action)
        {
            UiServiceAction = action;

            if (AddNodeVM is not null)
            {
                AddNodeVM.UiServiceAction = UiServiceAction;
            }
        }

        /// <summary>
        /// Register a port candidate provider for nodes that carry a node view model.
        /// </summary>
        private void RegisterPortCandidateProvider()
        {
            // The factory runs for each node the graph asks about. A node tagged with a NodeVM
            // gets a business-aware port candidate provider with a fresh selection style. Any
            // other node gets PortCandidateProvider.Missing and so offers no port candidates.
            Graph.GetDecorator().NodeDecorator.PortCandidateProviderDecorator.SetFactory(node =>
            {
                if (node.Tag is NodeVM vm)
                {
                    NodeControlNodeStyle underlyingStyle = new NodeControlNodeStyle(StringExtensions.NlsNeutral("SelectionStyle"));
                    return new BusinessNodePortCandidateProvider(Graph, node, Session, UiService, underlyingStyle);
                }

                return PortCandidateProvider.Missing;
            });
        }

        /// <summary>
        /// Returns an empty array when there is no session or nothing to drop. Otherwise the
        /// sources are grouped by runtime type, with one link-entities drag-drop action per group.
        /// For example, two documents and one memo dropped on a target give two actions, one per
        /// type, in first-seen order.
        /// </summary>
        private IEnumerable<IBusinessAction> GetDragDropActions<TEntity>(IEnumerable<Entity> sourceEntities, Entity target) where TEntity : Entity
        {
            if (Session is null || sourceEntities is null || !sourceEntities.Any())
            {
                return Array.Empty<IBusinessAction>();
            }

            List<IBusinessAction> actions = new();
            var groups = sourceEntities.GroupBy(e => e.GetType());
            foreach (var g in groups)
            {
                actions.Add(new RENVETIX.ElsaTia.Model.BusinessModel.DragDrop.DragDropAction(Session, g.ToArray(), target, RENVETIX.ElsaTia.Model.BusinessModel.DragDrop.DragDropActionType.LinkEntities, null, 1000));
            }

            return actions;
        }

        /// <summary>
        /// Creates the filter model even without a session, passing a null project in that case,
        /// and then hooks its Refresh event.
        /// </summary>
        private void InitializeGlobalFilters()
        {
            FilterViewModel = FilterViewModel.CreateGlobalFilterModel(Session?.Project);
            FilterViewModel.Refresh += FilterViewModel_Refresh;
        }

        /// <summary>
        /// Reads each type's predicate once, then updates only the nodes whose entity type the
        /// event reports as affected. Other nodes keep their dimmed state, except unmatched entity
        /// types, which are always undimmed. A null predicate means no filter for that type, so the
        /// node is not dimmed. Link dimming is recomputed afterwards because it depends on the new
        /// node states.
        /// </summary>
        private void FilterViewModel_Refresh(object sender, FilterViewModel.RefreshEventArgs e)
        {
            var tagFilter = FilterViewModel.GetPredicateForType(typeof(Tag));
            var documentFilter = FilterViewModel.GetPredicateForType(typeof(Document));
            var quotationFilter = FilterViewModel.GetPredicateForType(typeof(Quotation));
            var memoFilter = FilterViewModel.GetPredicateForType(typeof(Memo));
            var networkViewFilter = FilterViewModel.GetPredicateForType(typeof(NetworkView));

            foreach (var nodeViewModel in NodeViewModels)
            {
                switch (nodeViewModel.Entity.EntityType)
                {
                    case EntityType.Document:
                        if (e.AffectsType(typeof(Document)))
                        {
                            // A node is dimmed only when a predicate exists and rejects the
                            // entity. For example, a document that passes the document filter gets
                            // false here.
                            nodeViewModel.IsDimmed = documentFilter is not null && !documentFilter((Document)nodeViewModel.Entity);
                        }
                        break;

                    case EntityType.Memo:
                        if (e.AffectsType(typeof(Memo)))
                        {
                            nodeViewModel.IsDimmed = memoFilter is not null && !memoFilter((Memo)nodeViewModel.Entity);
                        }
                        break;

                    case EntityType.Quotation:
                        if (e.AffectsType(typeof(Quotation)))
                        {
                            nodeViewModel.IsDimmed = quotationFilter is not null && !quotationFilter((Quotation)nodeViewModel.Entity);
                        }
                        break;

                    case EntityType.Code:
                        if (e.AffectsType(typeof(Tag)))
                        {
                            nodeViewModel.IsDimmed = tagFilter is not null && !tagFilter((Tag)nodeViewModel.Entity);
                        }
                        break;

                    case EntityType.NetworkView:
                        if (e.AffectsType(typeof(NetworkView)))
                        {
                            nodeViewModel.IsDimmed = networkViewFilter is not null && !networkViewFilter((NetworkView)nodeViewModel.Entity);
                        }

                        break;

                    default:
                        nodeViewModel.IsDimmed = false;
                        break;
                }
            }

            // Runs after every node's flag is final, because a link's state reads both of its end
            // nodes.
            foreach (var nodeViewModel in NodeViewModels)
            {
                UpdateLinkOpacity(nodeViewModel);
            }
        }

        /// <summary>
        /// Shows the empty state exactly when the editor holds no node view models.
        /// </summary>
        private void UpdateEmptyStateStatus()
        {
            if (!NodeViewModels.Any())
            {
                IsEmptyStateVisible = true;
            }
            else
            {
                IsEmptyStateVisible = false;
            }
        }

        /// <summary>
        /// Unlike FilterViewModel_Refresh, this applies every type's predicate to the given nodes
        /// without checking which types changed. Link opacity is then recomputed for all nodes in
        /// the editor, not only the given ones, so links from unchanged nodes to these nodes also
        /// pick up the new state.
        /// </summary>
        private void UpdateVisiblilty(IEnumerable<NodeVM> nodeViewModels)
        {
            var tagFilter = FilterViewModel.GetPredicateForType(typeof(Tag));
            var documentFilter = FilterViewModel.GetPredicateForType(typeof(Document));
            var quotationFilter = FilterViewModel.GetPredicateForType(typeof(Quotation));
            var memoFilter = FilterViewModel.GetPredicateForType(typeof(Memo));
            var networkViewFilter = FilterViewModel.GetPredicateForType(typeof(NetworkView));

            foreach (var nodeViewModel in nodeViewModels)
            {
                switch (nodeViewModel.Entity.EntityType)
                {
                    case EntityType.Document:
                        nodeViewModel.IsDimmed = documentFilter is not null && !documentFilter((Document)nodeViewModel.Entity);
                        break;

                    case EntityType.Memo:
                        nodeViewModel.IsDimmed = memoFilter is not null && !memoFilter((Memo)nodeViewModel.Entity);
                        break;

                    case EntityType.Quotation:
                        nodeViewModel.IsDimmed = quotationFilter is not null && !quotationFilter((Quotation)nodeViewModel.Entity);
                        break;

                    case EntityType.Code:
                        nodeViewModel.IsDimmed = tagFilter is not null && !tagFilter((Tag)nodeViewModel.Entity);
                        break;

                    case EntityType.NetworkView:
                        nodeViewModel.IsDimmed = networkViewFilter is not null && !networkViewFilter((NetworkView)nodeViewModel.Entity);
                        break;

                    default:
                        nodeViewModel.IsDimmed = false;
                        break;
                }
            }

            foreach (var nodeViewModel in NodeViewModels)
            {
                UpdateLinkOpacity(nodeViewModel);
            }
        }

        /// <summary>
        /// Handles only outgoing links, so each link is processed once, from its source node, when
        /// every node is visited. A link is dimmed when either end is dimmed, and the graph edge is
        /// updated to match.
        /// </summary>
        private void UpdateLinkOpacity(NodeVM nodeViewModel)
        {
            foreach (var linkViewModel in nodeViewModel.OutgoingLinks)
            {
                linkViewModel.IsDimmed = linkViewModel.Source.IsDimmed || linkViewModel.Target.IsDimmed;
                UpdateGraphEdges(linkViewModel);
            }
        }

        /// <summary>
        /// Returns the NodeVM corresponding to the entity or null.
        /// </summary>
        internal NodeVM? GetNodeViewModel(Entity entity)
        {
            // Matches by entity using the == operator and returns the first match, or null when
            // the entity has no node in this view.
            return NodeViewModels.FirstOrDefault(n => n.Entity == entity);
        }

        /// <summary>
        /// Removes from the graph only the edges whose source and target ports are both set. The
        /// list is cleared in every case, so edges that were not removed are no longer tracked.
        /// </summary>
        internal void RemovePrematureEdges()
        {
            foreach (var edge in PrematureEdges)
            {
                if (edge.SourcePort is not null && edge.TargetPort is not null)
                {
                    Graph.Remove(edge);
                }
            }
            PrematureEdges.Clear();
        }
        
        /// <summary>
        /// Picks the first node view model, in collection order, whose Order is higher than the
        /// given node's; this is not necessarily the one with the nearest Order. With no such node,
        /// the given node moves to the front; otherwise it is placed before the node found.
        /// InteractionProvider must already be set.
        /// </summary>
        internal void UpdateZOrder(NodeVM nodeVM)
        {
            var node =
                NodeViewModels.FirstOrDefault(n => n != nodeVM && n.Order > nodeVM.Order);
            
            if (node is null)
            {
                InteractionProvider.MoveToFront([Graph.GetNode(nodeVM)]);
            }
            else
            {
                InteractionProvider.MoveBefore(Graph.GetNode(nodeVM), Graph.GetNode(node));
            }
            
        }
    }
}
