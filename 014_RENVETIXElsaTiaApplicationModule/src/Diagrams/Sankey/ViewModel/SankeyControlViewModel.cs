/*
 * Turns an IDiagram into a Sankey graph. A rebuild disposes the old node view models and creates
 * one for each diagram root and for each target that a root reaches through a link with a positive
 * value. It then mirrors them into a yWorks DefaultGraph, tagging every graph node with its
 * EntityNodeViewModel and every edge with its LinkViewModel. Nodes are placed in columns, and edge
 * thickness is scaled from link values so that the largest value maps to 100. Layout,
 * fit-to-window and selection are passed to the optional ISankeyUserInterfaceProvider. BuildGraph
 * relies on RootViewModels already being filled, and lookups from view model to graph item scan
 * the graph linearly by tag.
 */
using System;
using System.Windows.Media;
using System.Windows.Input;
using System.Collections.Generic;
using System.Linq;

using yWorks.Graph;
using yWorks.Graph.Styles;
using yWorks.Graph.LabelModels;
using yWorks.Geometry;
using yWorks.Layout;
using yWorks.Layout.Hierarchic;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.ApplicationModules.Visualization.Diagrams.Sankey.Model;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using Link = RENVETIX.ElsaTia.ApplicationModules.Visualization.Diagrams.Sankey.Model.Link;

namespace RENVETIX.ElsaTia.ApplicationModules.Visualization.Diagrams.Sankey.ViewModel
{
    public class SankeyControlViewModel : ViewModelBase
    {
        public delegate void OnEmptyAreaClickedDelegate();

        /// <summary>
        /// May be null, which is the constructor default; calls made through ?. then do nothing.
        /// </summary>
        private readonly ISankeyUserInterfaceProvider UserInterfaceProvider;

        /// <summary>
        /// Created once in the constructor, then cleared and refilled on each rebuild.
        /// </summary>
        internal IGraph Graph { get; }

        internal Brush CurrentNodeLabelBrush { get; set; } = new SolidColorBrush {
            Color = Color.FromArgb(255, 20, 20, 20)
        };

        private Brush _BackgroundBrush;

        public Brush BackgroundBrush
        {
            get { return _BackgroundBrush; }
            set
            {
                if (_BackgroundBrush != value)
                {
                    _BackgroundBrush = value;
                    OnPropertyChanged(nameof(BackgroundBrush));
                }
            }
        }

        /// <summary>
        /// The preferred size given to every node label in AddNode.
        /// </summary>
        public SizeD LabelBounds = new SizeD(150, 30);

        private LayoutOrientation _LayoutOrientation;

        public LayoutOrientation LayoutOrientation
        {
            get { return _LayoutOrientation; }
            set
            {
                if (_LayoutOrientation != value)
                {
                    _LayoutOrientation = value;
                    OnPropertyChanged(nameof(LayoutOrientation));
                }
            }
        }

        private IDiagram _Diagram;
        public IDiagram Diagram
        {
            get { return _Diagram; }
            set
            {
                // The rebuild is started before PropertyChanged is raised. On the dispatcher
                // thread it finishes first; from any other thread it is only queued, so listeners
                // can see the new Diagram before the view models match it.
                if(_Diagram != value)
                {
                    _Diagram = value;
                    UpdateViewModelsDispatched();
                    OnPropertyChanged(nameof(Diagram));
                }
            }
        }

        public INodeStyle NodeStyle { get; set; }

        public ILabelStyle NodeLabelStyle { get; set; }

        public ZoomInvariantLabelStyle ZoomInvariantNodeLabelStyle { get; set; }

        public LabelControlLabelStyle InnerNodeLabelStyle { get; set; }

        public ILabelStyle LinkLabelStyle { get; set; }

        public ILabelModelParameter NodelLabelParameters { get; set; }

        public IEdgeStyle LinkStyle { get; set; }

        internal bool UseExteriorLabel { get; set; }

        private bool _RespectManualNodePlacement;

        public bool RespectManualNodePlacement
        {
            get { return _RespectManualNodePlacement; }
            set
            {
                if (_RespectManualNodePlacement != value)
                {
                    _RespectManualNodePlacement = value;
                    OnPropertyChanged(nameof(RespectManualNodePlacement));
                }
            }
        }

        private LinkColoringMode _LinkColoringMode;

        public LinkColoringMode LinkColoringMode
        {
            get { return _LinkColoringMode; }
            set
            {
                if (_LinkColoringMode != value)
                {
                    _LinkColoringMode = value;
                    OnPropertyChanged(nameof(LinkColoringMode));
                }
            }
        }

        private bool _IsIconDisplayEnabled;

        public bool IsIconDisplayEnabled
        {
            get { return _IsIconDisplayEnabled; }
            set
            {
                if (_IsIconDisplayEnabled != value)
                {
                    _IsIconDisplayEnabled = value;
                    UpdateNodeIconVisibility(value);
                    OnPropertyChanged(nameof(IsIconDisplayEnabled));
                }
            }
        }

        /// <summary>
        /// Every view model created so far, roots and targets alike. CreateEntityViewModel also
        /// uses it as a cache keyed by Node.
        /// </summary>
        public HashSet<EntityNodeViewModel> EntityViewModels { get; private set; }

        /// <summary>
        /// A subset of EntityViewModels; only these view models get OutgoingLinks and are laid out
        /// as starting points.
        /// </summary>
        public HashSet<EntityNodeViewModel> RootViewModels { get; private set; }

        private bool _IsAutoLayoutEnabled;

        public bool IsAutoLayoutEnabled
        {
            get { return _IsAutoLayoutEnabled; }
            set
            {
                if (_IsAutoLayoutEnabled != value)
                {
                    _IsAutoLayoutEnabled = value;
                    OnPropertyChanged(nameof(IsAutoLayoutEnabled));
                }
            }
        }

        private IReadOnlyCollection<LinkViewModel> _SelectedLinks;

        public IReadOnlyCollection<LinkViewModel> SelectedLinks
        {
            get { return _SelectedLinks; }
            set
            {
                if(_SelectedLinks != value)
                {
                    _SelectedLinks = value;
                    OnPropertyChanged(nameof(SelectedLinks));
                }
            }
        }

        private IReadOnlyCollection<EntityNodeViewModel> _SelectedNodes;

        public IReadOnlyCollection<EntityNodeViewModel> SelectedNodes
        {
            get { return _SelectedNodes; }
            set
            {
                if(_SelectedNodes != value)
                {
                    _SelectedNodes = value;
                    OnPropertyChanged(nameof(SelectedNodes));
                }
            }
        }

        private EntityNodeViewModel _SelectedSourceNode;

        public EntityNodeViewModel SelectedSourceNode
        {
            get { return _SelectedSourceNode; }
            set
            {
                if(_SelectedSourceNode != value)
                {
                    _SelectedSourceNode = value;
                    OnPropertyChanged(nameof(SelectedSourceNode));
                }
            }
        }

        private void ApplyLayout()
        {
            try
            {
                UserInterfaceProvider.RunLayout();
            }
            catch (Exception ex)
            {
            }
        }

        public event OnEmptyAreaClickedDelegate OnEmptyAreaClicked;

        public void OnClickedEmptyArea()
        {
            if (this.OnEmptyAreaClicked != null)
            {
                this.OnEmptyAreaClicked.Invoke();
            }
        }

        /// <summary>
        /// The smallest and largest Link.Value over all root outgoing links, as found by
        /// CalculateLinksMinMaxValue and used to scale thickness.
        /// </summary>
        private double MinLinkValue;
        private double MaxLinkValue;

        /// <summary>
        /// False until the first BuildGraph, which sets it to true; nothing shown sets it back.
        /// </summary>
        public bool NormalizeBelowMax { get; private set; }

        public SankeyControlViewModel(LinkColoringMode linkColoringMode = LinkColoringMode.Both,
                                      Boolean showIcons = false,
                                      ISankeyUserInterfaceProvider userInterface = null)
        {
            // Initial values go through the property setters, so any value that differs from its
            // default raises PropertyChanged.
            EntityViewModels = new HashSet<EntityNodeViewModel>();
            RootViewModels = new HashSet<EntityNodeViewModel>();
            Graph = new DefaultGraph();

            UserInterfaceProvider = userInterface;

            IsIconDisplayEnabled = showIcons;
            IsAutoLayoutEnabled = true;
            LayoutOrientation = LayoutOrientation.LeftToRight;

            LinkColoringMode = linkColoringMode;
            UseExteriorLabel = true;
        }

        public SankeyControlViewModel(IDiagram diagram) : this(LinkColoringMode.Both)
        {
            // Setting Diagram already starts a rebuild; the explicit call that follows runs
            // UpdateViewModels once more, synchronously on the calling thread.
            Diagram = diagram;

            UpdateViewModels();
        }

        private void UpdateViewModelsDispatched()
        {
            // UpdateViewModels touches the graph and view models, so it runs directly when on the
            // dispatcher's thread and is otherwise queued with InvokeAsync.
            if (Dispatcher.CheckAccess())
                UpdateViewModels();
            else
                Dispatcher.InvokeAsync(UpdateViewModels);
        }

        private void UpdateViewModels()
        {
            // Disposing first unsubscribes each old view model from its Entity before the sets are
            // emptied.
            foreach (EntityNodeViewModel each in EntityViewModels)
            {
                each.Dispose();
            }

            EntityViewModels.Clear();
            RootViewModels.Clear();

            if (Diagram != null)
            {
                AddRootViewModels();
            }

            // The graph is cleared only after the view models are replaced, so the following
            // BuildGraph tags nodes with the new view models alone.
            Graph.Clear();

            BuildGraph();

            UserInterfaceProvider?.ApplyLayout();
            UserInterfaceProvider?.SetFitToWindow();
        }

        /// <summary>
        /// Adds a view model for each root of the diagram and for each target that a root links to.
        /// </summary>
        private void AddRootViewModels()
        {
            // Roots are sorted by name, so every root's Tag must implement INamedObject.
            List<Node> orderedNodes = new List<Node>(Diagram.GetRoots()
                                                            .OrderBy(node => (node.Tag as INamedObject).Name));
            foreach (var rootNode in orderedNodes)
            {
                // If an earlier root already linked to this node, CreateEntityViewModel returns
                // that existing view model, so one object can be both a root and a link target.
                EntityNodeViewModel rootViewModel =  CreateEntityViewModel(rootNode);
                RootViewModels.Add(rootViewModel);
                EntityViewModels.Add(rootViewModel);

                var links = rootViewModel.Node.Outgoing.OrderBy(l => (l.Target.Tag as INamedObject).Name);

                foreach (Link link in links)
                {
                    // Links with a value of 0 or below get no view model and no edge. For example,
                    // outgoing values of 3, 0 and -1 give a single LinkViewModel, for the value 3.
                    if (link.Value > 0)
                    {
                        EntityNodeViewModel nodeViewModel = CreateEntityViewModel(link.Target);
                        nodeViewModel.IsIconVisible = IsIconDisplayEnabled;
                        EntityViewModels.Add(nodeViewModel);
                        rootViewModel.OutgoingLinks.Add(new LinkViewModel(rootViewModel,
                                                                          nodeViewModel,
                                                                          link));
                    }
                }
            }
        }

        internal void BuildGraph()
        {
            // Roots go in column x = 0 and are spaced 250 apart vertically, in name order.
            double offsetY = 0;

            foreach (EntityNodeViewModel rootViewModel in RootViewModels.OrderBy(each => each.Name))
            {
                INode node = GetGraphNode(rootViewModel);
                // The node already exists when this root was added earlier as the target of
                // another root; it keeps that position, and offsetY does not advance.
                if (node == null)
                {
                    AddNode(0, offsetY, rootViewModel);
                    offsetY += 250;
                }
            }

            CalculateLinksMinMaxValue();
            // The flag is set before scaling, so the scaling step below depends only on whether
            // the smallest and largest values differ.
            NormalizeBelowMax = true;
            NormalizeThickness();
        }

        private void InitializeMinMaxLinkValues()
        {
            // Starting at the infinities lets the first link value replace both. With no links
            // they stay infinite, but then no edges exist, because every edge built here comes
            // from a root's OutgoingLinks.
            MinLinkValue = Double.PositiveInfinity;
            MaxLinkValue = Double.NegativeInfinity;
        }

        private void CalculateLinksMinMaxValue()
        {
            InitializeMinMaxLinkValues();

            // Find min and max values of all existing links
            foreach(EntityNodeViewModel eachRootViewModel in RootViewModels.OrderBy(each => each.Name))
                foreach (LinkViewModel viewModel in eachRootViewModel.OutgoingLinks)
                {
                    MinLinkValue = Math.Min(MinLinkValue, viewModel.Link.Value);
                    MaxLinkValue = Math.Max(MaxLinkValue, viewModel.Link.Value);
                }
        }

        internal void NormalizeThickness()
        {
            NormalizeThickness(MinLinkValue, MaxLinkValue);
        }

        /// <summary>
        /// Scales every edge's Link.Thickness so that largestValue maps to 100. Only edges present
        /// in Graph are touched, and each edge's Tag must be a LinkViewModel.
        /// </summary>
        private void NormalizeThickness(double smallestValue, double largestValue)
        {
            double HundredPercent = 100;

            double multiplierValue = HundredPercent / largestValue;
            foreach (IEdge edge in Graph.Edges)
            {
                LinkViewModel viewModel = edge.Tag as LinkViewModel;
                Link link = viewModel.Link;

                // Example: with values 5, 20 and 40, the multiplier is 100 / 40 = 2.5, giving
                // 12.5, 50 and 100. If every value is the same, say a single link of 7, the raw 7
                // is kept. Without NormalizeBelowMax, values are also kept unchanged whenever the
                // largest is 100 or less.
                double updateValue = (NormalizeBelowMax || (largestValue > HundredPercent)) && (smallestValue != largestValue) ? link.Value * multiplierValue : link.Value;
                // Math.Round uses banker's rounding, so 12.5 becomes 12. The result is written
                // back to the shared model Link, not only to the edge.
                link.Thickness = (int)Math.Round(updateValue).AtLeast(1);
            }
        }

        /// <summary>
        /// A linear scan by reference to the tag; it returns null while the view model has no graph
        /// node yet.
        /// </summary>
        private INode GetGraphNode(EntityNodeViewModel viewModel)
        {
            INode result = Graph.Nodes
                                .FirstOrDefault(each => each.Tag == viewModel);
            return result;
        }

        /// <summary>
        /// Adds the node, then walks its outgoing links depth first. A child not yet in the graph
        /// goes at x + 200, and siblings start at the parent's y and are spaced 50 apart. An edge
        /// is created for every link, even when the target already exists, so a shared target has
        /// one node and several incoming edges.
        /// </summary>
        private INode AddNode(double x,
                              double y,
                              EntityNodeViewModel entityViewModel)
        {
            //  Add node
            INode node = Graph.CreateNode(new RectD(x, y, 10, 10), NodeStyle, entityViewModel);
            // The node is created before its children are visited, so a cycle that leads back to
            // it finds it through GetGraphNode and stops recursing.
            Graph.AddLabel(node, entityViewModel.Name, NodelLabelParameters, NodeLabelStyle, LabelBounds, entityViewModel);

            //  Add children
            INode targetNode = null;
            double offset = y;
            foreach (LinkViewModel link in entityViewModel.OutgoingLinks)
            {
                // Is target already present?
                targetNode = GetGraphNode(link.Target);

                if (targetNode == null)
                {
                    targetNode = AddNode(x + 200, offset, link.Target);
                    offset += 50;
                }
                Graph.CreateEdge(node, targetNode, LinkStyle, link);

            }

            return node;
        }

        internal void UpdateDiagram()
        {
            // A new set is created without disposing the old view models.
            EntityViewModels = new HashSet<EntityNodeViewModel>();
            RootViewModels = new HashSet<EntityNodeViewModel>();
            AddRootViewModels();
            // Also adds view models for diagram nodes that no root reaches. These get no graph
            // node, because BuildGraph walks only the roots.
            foreach (Node node in Diagram.GetNodes())
            {
                var viewModel = CreateEntityViewModel(node);
                EntityViewModels.Add(viewModel);
            }
            Graph.Clear();
            // Without a NodeStyle the graph stays empty after clearing.
            if (NodeStyle == null) return;

            BuildGraph();
        }

        internal void UpdateNodeLabelStyles()
        {
            var nodeEnumerator = Graph.Nodes;
            foreach (INode node in nodeEnumerator)
            {
                var labels = node.Labels;
                foreach (var label in labels)
                {
                    SetLabelStyle(label, NodeLabelStyle);
                }
            }
        }

        internal void SetNodeLabelStyles(ILabelStyle style)
        {
            var nodeEnumerator = Graph.Nodes;
            foreach (INode node in nodeEnumerator)
            {
                var labels = node.Labels;
                foreach (var label in labels)
                {
                    SetLabelStyle(label, style);
                }
            }
        }

        private void SetLabelStyle(ILabel label, ILabelStyle style)
        {
            // The current parameter is read before the style changes. Afterwards it is replaced by
            // whatever the same label model's FindBestParameter returns for it.
            ILabelModelParameter parameter = Graph.GetLabelModelParameter(label);
            Graph.SetStyle(label, style);
            Graph.SetLabelModelParameter(label, parameter.Model.FindBestParameter(parameter));
        }

        internal void UpdateLinkLabelStyles()
        {
            // Update the style instances
            // Note that all labels share the same style instances in this sample
            foreach (EntityNodeViewModel nodeViewModel in RootViewModels)
            {
                foreach (LinkViewModel linkViewModel in nodeViewModel.OutgoingLinks)
                {
                    IEdge edge = GetEdge(linkViewModel);

                    foreach (ILabel label in edge.Labels)
                    {
                        Graph.SetStyle(label, LinkLabelStyle);
                    }
                }
            }
        }

        private IEdge GetEdge(LinkViewModel viewModel)
        {
            // A linear scan by reference to the tag; it returns null when no edge carries this
            // view model.
            IEdge result = Graph.Edges
                                .FirstOrDefault(each => each.Tag == viewModel);
            return result;
        }

        private EntityNodeViewModel CreateEntityViewModel(Node node)
        {
            Entity entity = node.Tag as Entity;
            if(entity == null)
            {
                return null;
            }

            // Only view models that a caller has already added to EntityViewModels are found here;
            // this method never adds the one it creates.
            EntityNodeViewModel existingViewModel = EntityViewModels.FirstOrDefault(each => each.Node == node);
            if (existingViewModel != null) return existingViewModel;

            EntityNodeViewModel viewModel = null;
            // The view model type follows EntityType. For a DocumentGroup, the type of the group's
            // entries decides further between a document group and a tag group.
            switch (entity.EntityType)
            {
                case EntityType.DocumentGroup:
                    switch ((entity as Group).EntryType)
                    {
                        case EntityType.Document:
                            viewModel = new DocumentGroupViewModel(node, this);
                            break;

                        case EntityType.Code:
                            viewModel = new TagGroupViewModel(node, this);
                            // This is assigned after construction, so it replaces the color the
                            // base constructor derived from the entity.
                            viewModel.Color = Colors.LimeGreen;
                            break;
                    }
                    break;

                case EntityType.Document:
                    viewModel = new DocumentViewModel(node, this);
                    viewModel.Color = Colors.CadetBlue;
                    break;

                case EntityType.Code:
                    viewModel = new CodeViewModel(node, this);
                    break;

                case EntityType.Folder:
                    viewModel = new FolderViewModel(node, this);
                    break;
            }

            viewModel.IsIconVisible = IsIconDisplayEnabled;

            return viewModel;
        }

        private EntityNodeViewModel GetNodeViewModel(Node node)
        {
            return EntityViewModels.FirstOrDefault(each => each.Node == node);
        }

        public IModelItem LastHoveredItem { get; internal set; }

        internal void ToggleLinkColoring()
        {
            // LeftCtrl is checked first, so Ctrl and Shift pressed together choose Both. With
            // neither key pressed, the mode cycles SourceOrGrayForFirstNode, TargetNode, Both,
            // Gray, and any other value goes back to SourceOrGrayForFirstNode.
            if (Keyboard.IsKeyDown(Key.LeftCtrl))
                LinkColoringMode = LinkColoringMode.Both;
            else if (Keyboard.IsKeyDown(Key.LeftShift))
                LinkColoringMode = LinkColoringMode.Gray;
            else
                LinkColoringMode = LinkColoringMode == LinkColoringMode.SourceOrGrayForFirstNode ? LinkColoringMode.TargetNode :
                    LinkColoringMode == LinkColoringMode.TargetNode ? LinkColoringMode.Both :
                        LinkColoringMode == LinkColoringMode.Both ? LinkColoringMode.Gray : LinkColoringMode.SourceOrGrayForFirstNode;
        }

        internal void ToggleLabelPlacement()
        {
            UseExteriorLabel = !UseExteriorLabel;
        }

        internal void ToggleLayoutOrientation()
        {
            // Changing orientation also switches manual placement off. Only TopToBottom and
            // LeftToRight are swapped; any other orientation is left unchanged.
            RespectManualNodePlacement = false;

            switch (LayoutOrientation)
            {
                case LayoutOrientation.TopToBottom:
                    LayoutOrientation = LayoutOrientation.LeftToRight;
                    break;

                case LayoutOrientation.LeftToRight:
                    LayoutOrientation = LayoutOrientation.TopToBottom;
                    break;
            }
        }

        internal void ToggleManualNodePlacement()
        {
            RespectManualNodePlacement = !RespectManualNodePlacement;
        }

        internal void ToggleAutomaticLayout()
        {
            IsAutoLayoutEnabled = !IsAutoLayoutEnabled;
        }

        internal void UpdateNodeIconVisibility(Boolean isVisible)
        {
        }

        public void UpdateSelection(Entity firstEntity, Entity secondeEntity)
        {
            UserInterfaceProvider?.ClearLinkSelection();

            // The selection is cleared before this check, even for null entities.
            if (firstEntity == null || secondeEntity == null) return;

            // The two entities may be passed in either order; FindLinkViewModel tries both
            // directions.
            LinkViewModel foundLink = FindLinkViewModel(firstEntity, secondeEntity);
            if (foundLink != null)
            {
                UserInterfaceProvider?.SetLinkSelection(foundLink);
            }
        }

        public void UpdateSelection(Entity entity)
        {
            UserInterfaceProvider?.ClearLinkSelection();

            // The current link selection is cleared even when no node matches, which leaves
            // nothing selected.
            EntityNodeViewModel foundViewmodel = FindCodeViewModel(entity);
            if (foundViewmodel != null)
            {
                UserInterfaceProvider?.SetNodeSelection(foundViewmodel);
            }
        }

        private EntityNodeViewModel FindCodeViewModel(Entity entity)
        {
            // Roots are checked before link targets, so an entity that is both a root and a target
            // resolves to the root view model.
            foreach (EntityNodeViewModel eachRoot in RootViewModels)
            {
                if (eachRoot.Entity == entity)
                {
                    return eachRoot;
                }
            }

            foreach (EntityNodeViewModel eachRoot in RootViewModels)
            {
                foreach (LinkViewModel linkViewModel in eachRoot.OutgoingLinks)
                {
                    if (linkViewModel.Target.Entity == entity)
                    {
                        return linkViewModel.Target;
                    }
                }
            }
            return null;
        }

        private LinkViewModel FindLinkViewModel(Entity firstEntity,
                                                Entity secondeEntity)
        {
            LinkViewModel found = null;
            // The first matching root in set order decides. A root equal to firstEntity is
            // searched for a link to secondeEntity; otherwise a root equal to secondeEntity is
            // searched for a link back to firstEntity.
            foreach (EntityNodeViewModel eachRoot in RootViewModels)
            {
                if (eachRoot.Entity ==  firstEntity)
                {
                    found = eachRoot.OutgoingLinks.FirstOrDefault(linkVM => linkVM.Target.Entity == secondeEntity);
                    if (found != null)
                    {
                        return found;
                    }
                }
                else if (eachRoot.Entity ==  secondeEntity)
                {
                    found = eachRoot.OutgoingLinks.FirstOrDefault(linkVM => linkVM.Target.Entity == firstEntity);
                    if (found != null)
                    {
                        return found;
                    }
                }
            }
            return null;
        }
    }

    public class LastHoveredItem
    {
        public INode CurrentHighlightedNode { get; set; }
    }
}
