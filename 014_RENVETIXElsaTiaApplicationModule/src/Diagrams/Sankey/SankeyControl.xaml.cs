/*
 * Shows the view model's graph as a Sankey diagram in a yFiles GraphControl, and keeps the
 * diagram, its highlights and its selection in step with a SankeyControlViewModel. The constructor
 * creates the view model and passes itself in as the UI provider, then connects the graph, the
 * label placement, the link style and the input mode. Resizes, node drags, double clicks, commands
 * and the view model (through RunLayout) all request a relayout, and every request goes through
 * RunLayoutAsync, which the LayoutInProgress flag keeps from overlapping. Hover and click handlers
 * highlight an item with its direct neighbours and send click selections to the view model.
 * Printing and image or PDF export switch node labels to the inner label style and switch them
 * back afterwards.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

using RENVETIX.ElsaTia.ApplicationModules.Visualization.Diagrams.Sankey.Model;
using RENVETIX.ElsaTia.ApplicationModules.Visualization.Diagrams.Sankey.ViewModel;
using RENVETIX.ElsaTia.AsposeExtensions;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.UI;

using yWorks.Controls;
using yWorks.Controls.Input;
using yWorks.Geometry;
using yWorks.Graph;
using yWorks.Graph.LabelModels;
using yWorks.Graph.Styles;
using yWorks.Layout;
using yWorks.Layout.Hierarchic;
using yWorks.Utils;

namespace RENVETIX.ElsaTia.ApplicationModules.Visualization.Diagrams.Sankey
{
    [SuppressMessage("Style", "IDE1006:Naming Styles")]
    [SuppressMessage("Style", "IDE0060:Remove unused parameter")]
    [SuppressMessage("Style", "IDE0044:Add readonly modifier")]
    public partial class SankeyControl : ViewModel.ISankeyUserInterfaceProvider
    {
        public static readonly DependencyProperty SuspendRelayoutOnResizeProperty = DependencyProperty.Register(
            "SuspendRelayoutOnResize", typeof(bool), typeof(SankeyControl), new PropertyMetadata(default(bool), SuspendRelayoutOnResizeChanged));

        /// <summary>
        /// Relayout on Resize is ignored if this is set to True
        /// </summary>
        public bool SuspendRelayoutOnResize
        {
            get => (bool)GetValue(SuspendRelayoutOnResizeProperty);
            set => SetValue(SuspendRelayoutOnResizeProperty, value);
        }

        /// <summary>
        /// Property Changed Handler for SuspendRelayoutOnResize (<see cref="SankeyControl.SuspendRelayoutOnResizeProperty"/>).
        /// </summary>
        private static void SuspendRelayoutOnResizeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = (SankeyControl)d;
            control.SuspendRelayoutOnResizeChanged((bool)e.OldValue, (bool)e.NewValue);
        }

        /// <summary>
        /// Returns only when both values are true. Every other change, in either direction, starts
        /// an animated relayout through RunLayoutAsync.
        /// </summary>
        private async void SuspendRelayoutOnResizeChanged(bool oldValue, bool newValue)
        {
            if (oldValue && newValue)
            {
                return;
            }
            await RunLayoutAsync();
        }

        public static readonly DependencyProperty CurrentSelectionProperty = DependencyProperty.Register(
            "CurrentSelection", typeof(IGraphSelection), typeof(SankeyControl), new PropertyMetadata(null, CurrentSelectionChanged));

        /// <summary>
        /// Overall Selection of the visualization
        /// </summary>
        public IGraphSelection CurrentSelection
        {
            get => (IGraphSelection)GetValue(CurrentSelectionProperty);
            set => SetValue(CurrentSelectionProperty, value);
        }

        /// <summary>
        /// Property Changed Handler for CurrentSelection (<see cref="SankeyControl.CurrentSelectionProperty"/>).
        /// </summary>
        private static void CurrentSelectionChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // The cast fails with an InvalidCastException if the property is ever registered on a
            // type other than SankeyControl.
            var control = (SankeyControl)d;
        }

        /// <summary>
        /// AffectsArrange makes WPF arrange the control again when this changes. The callback sends
        /// the new value to the view model.
        /// </summary>
        public static readonly DependencyProperty IsIconDisplayEnabledProperty = DependencyProperty.Register(
            "IsIconDisplayEnabled",
            typeof(bool),
            typeof(SankeyControl),
            new FrameworkPropertyMetadata(
                false,
                FrameworkPropertyMetadataOptions.AffectsArrange,
                IsIconDisplayEnabledPropertyChanged
            )
        );

        /// <summary>
        /// Defaults to LinkColoringMode.Both, which is also the value the constructor gives the
        /// view model, because bindings have not been applied yet at that point.
        /// </summary>
        public static readonly DependencyProperty LinkColoringModeProperty = DependencyProperty.Register(
            "LinkColoringMode", typeof(LinkColoringMode), typeof(SankeyControl), new FrameworkPropertyMetadata(
                Sankey.LinkColoringMode.Both,
                FrameworkPropertyMetadataOptions.AffectsRender,
                LinkColoringModePropertyChanged
            )
        );

        public bool IsIconDisplayEnabled
        {
            get => (bool)GetValue(IsIconDisplayEnabledProperty);
            set => SetValue(IsIconDisplayEnabledProperty, value);
        }

        /// <summary>
        /// Property Changed Handler for IsIconDisplayEnabled (<see cref="SankeyControl.IsIconDisplayEnabledProperty"/>).
        /// </summary>
        private static void IsIconDisplayEnabledPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Compares the boxed old and new values. On a change, the new visibility goes through
            // UpdateNodeIconVisibility to the view model.
            if (e.OldValue == e.NewValue)
            {
                return;
            }
            if (d is SankeyControl control)
            {
                control.UpdateNodeIconVisibility((bool)e.NewValue);
            }
        }
        /// <summary>
        /// Reads and writes the GraphControl zoom directly. GraphControl_ZoomChanged then passes
        /// any change on to ZoomClient.
        /// </summary>
        public double Zoom
        {
            get => Graph.Zoom;
            set => Graph.Zoom = value;
        }

        public LinkColoringMode LinkColoringMode
        {
            get => (LinkColoringMode)GetValue(LinkColoringModeProperty);
            set => SetValue(LinkColoringModeProperty, value);
        }

        /// <summary>
        /// Property Changed Handler for LinkColoringMode (<see cref="SankeyControl.LinkColoringModeProperty"/>).
        /// </summary>
        private static void LinkColoringModePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Only sets the view model's coloring mode. This property does not start a relayout;
            // AffectsRender is what brings the redraw.
            var linkColoringMode = (LinkColoringMode)e.NewValue;
            if (d is SankeyControl control)
            {
                control.RecolorLinks(linkColoringMode);
            }
        }

        public void SetZoom(double zoom)
        {
            Graph.Zoom = zoom;
        }

        /// <summary>
        /// Optional. When set, Ctrl+wheel zooming goes through it, and GraphControl_ZoomChanged
        /// keeps its factor in step with the graph zoom.
        /// </summary>
        public ZoomClient ZoomClient { get; set; }

        public SankeyControl()
        {
            // The view model is built before InitializeComponent, so it gets the dependency
            // property defaults and not values from XAML. DataContext is set first so that
            // bindings created by InitializeComponent resolve against it.
            ViewModel = new SankeyControlViewModel(LinkColoringMode, IsIconDisplayEnabled, this);
            DataContext = ViewModel;

            InitializeComponent();
            // Needs PART_GraphControl, so it must come after InitializeComponent. The size handler
            // can only be hooked up once Graph has been assigned here.
            InitializeGraph();
            CreateInputMode();
            Graph.SizeChanged += OnSizeChanged;
        }

        /// <summary>
        /// Update all style elements of the visualization
        /// </summary>
        private void UpdateStyles()
        {
            // Runs from OnLoaded, when FindResource can reach the application resources. Nodes
            // first get the zoom-invariant wrapper around the inner label style, and exports and
            // printing later switch to the inner style itself.
            ViewModel.NodeStyle = new NodeControlNodeStyle("SankeyDiagramNodeStyle".NlsNeutral());
            var innerNodeLabelStyle = new LabelControlLabelStyle("NodeLabelStyle".NlsNeutral());
            var zoomInvariantNodeLabelStyle = new ZoomInvariantLabelStyle(innerNodeLabelStyle);
            ViewModel.InnerNodeLabelStyle = innerNodeLabelStyle;
            ViewModel.ZoomInvariantNodeLabelStyle = zoomInvariantNodeLabelStyle;
            ViewModel.NodeLabelStyle = zoomInvariantNodeLabelStyle;

            var foreground = (Brush)FindResource("DefaultForegroundBrush".NlsNeutral());
            // Link labels use the default foreground brush at a fixed text size of 10, with black
            // if the brush lookup gives null.
            ViewModel.LinkLabelStyle = new DefaultLabelStyle {
                TextBrush = foreground ?? Brushes.Black,
                TextSize = 10
            };
            ViewModel.CurrentNodeLabelBrush = foreground;
        }

        private async void OnSizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Three conditions must all pass before a resize triggers a layout: auto layout is on,
            // the GraphControl is initialized, and SuspendRelayoutOnResize is false.
            if (!ViewModel.IsAutoLayoutEnabled)
            {
                return;
            }
            if (!Graph.IsInitialized)
            {
                return;
            }
            if (!SuspendRelayoutOnResize)
            {
                // Exceptions from the layout are caught here, so they are not rethrown from this
                // async void handler.
                try
                {
                    await RunLayoutAsync();
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// The diagram's input mode: hovering highlights nodes, links and their labels, clicks
        /// select or clear, tooltips show the flow totals, a dragged node relayouts and deletions
        /// are reported.
        /// </summary>
        private void CreateInputMode()
        {
            var mode = new GraphEditorInputMode();
            // Labels can be hovered as well, so that pointing at a label highlights its owner
            // through OnHoveredItemChanged.
            mode.ItemHoverInputMode.HoverItems = GraphItemTypes.Node | GraphItemTypes.Edge | GraphItemTypes.NodeLabel | GraphItemTypes.EdgeLabel;
            mode.ItemHoverInputMode.HoveredItemChanged += OnHoveredItemChanged;
            mode.QueryItemToolTip += OnQueryItemToolTip;
            mode.ItemClicked += OnItemClicked;
            mode.CanvasClicked += OnClickedEmptyArea;
            mode.DeletedItem += Mode_DeletedItem;
            mode.NodeDragged += OnNodeMoveFinished;
            Graph.InputMode = mode;
        }

        private void Mode_DeletedItem(object sender, ItemEventArgs<IModelItem> e)
        {
            var item = e.Item;
        }

        private async void OnNodeMoveFinished(object sender, NodeDraggedEventArgs e)
        {
            if (!ViewModel.IsAutoLayoutEnabled)
            {
                return;
            }
            await RunLayoutAsync();
        }

        private void InitializeGraph()
        {
            Graph = PART_GraphControl;
            // Registers two string mappers for nodes on the view model's graph, under the ToolTip
            // and Description keys.
            var mapperRegistry = ViewModel.Graph.MapperRegistry;
            // ToolTip
            mapperRegistry.CreateMapper<INode, string>("ToolTip".NlsNeutral());
            // Description
            mapperRegistry.CreateMapper<INode, string>("Description".NlsNeutral());
            // Sets the graph to be displayed
            IGraph graph = ViewModel.Graph;
            // The control displays the view model's graph instance itself, so changes the view
            // model makes to it appear without copying.
            Graph.Graph = graph;
            Graph.ExecuteLayoutAfterSizeChanged(false);
            // The link renderer gets the live GraphControl selection and the view model, so the
            // way links are drawn can depend on the selection and on the coloring settings.
            var linkStyleRenderer = new LinkStyleRenderer(Graph.Selection, false, ViewModel);
            ViewModel.LinkStyle = new PolylineEdgeStyle(linkStyleRenderer);

            // Exterior labels sit west of the node with 10 units of inset. Otherwise they are
            // stretched across the node's center with 3 units of inset.
            if (ViewModel.UseExteriorLabel)
            {
                var exteriorLabelModel = new ExteriorLabelModel { Insets = new InsetsD(10) };
                ViewModel.NodelLabelParameters = exteriorLabelModel.CreateParameter(ExteriorLabelModel.Position.West);
            }
            else
            {
                var interiorStretchLabelModel = new InteriorStretchLabelModel { Insets = new InsetsD(3) };
                ViewModel.NodelLabelParameters = interiorStretchLabelModel.CreateParameter(InteriorStretchLabelModel.Position.Center);
            }
            // New nodes are 80 by 20 units unless the layout or the view model resizes them.
            graph.NodeDefaults.Size = new SizeD(80, 20);
            graph.NodeTagChanged += OnNodeTagChanged;
            // The default selection and focus visuals for edges are turned off, so the custom link
            // style alone decides how selected links look.
            graph.GetDecorator().EdgeDecorator.SelectionDecorator.HideImplementation(null);
            graph.GetDecorator().EdgeDecorator.FocusIndicatorDecorator.HideImplementation(null);

            // Behavior to highlight items when the mouse hovers over them
            Graph.HighlightIndicatorManager = new HighlightManager(Graph, ViewModel, null);
        }
        /// <summary>
        /// Turns on undo tracking for the view model's graph. Each undone unit refits the view
        /// through SetFitToWindow.
        /// </summary>
        private void InitializeUndoEngine()
        {
            ViewModel.Graph.SetUndoEngineEnabled(true);
            var undoEngine = ViewModel.Graph.GetUndoEngine();
            undoEngine.UnitUndone += UndoEngineOnUnitUndone;
        }

        /// <summary>
        /// Stays true until InitUndoStack has cleared the undo history once for a non-empty graph.
        /// </summary>
        private bool NotYetInteracted = true;

        private void InitUndoStack()
        {
            // On the first hover, click or double click on a graph with nodes, the history
            // recorded while the diagram was being built is cleared, so the user cannot undo the
            // initial construction. If the graph is still empty, the flag stays set and the check
            // runs again on the next interaction.
            if (NotYetInteracted && ViewModel.Graph.Nodes.Any())
            {
                var undoEngine = ViewModel.Graph.GetUndoEngine();
                undoEngine.Clear();
                NotYetInteracted = false;
            }
        }

        #region Event Phase Handling

        private void UndoEngineOnUnitUndone(object sender, EventArgs e)
        {
            SetFitToWindow();
        }

        /// <summary>
        /// Update all visual properties when the user control has finished loading
        /// </summary>
        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            UpdateStyles();
        }
        #endregion

        private void RecolorLinks(LinkColoringMode linkColoringMode)
        {
            ViewModel.LinkColoringMode = linkColoringMode;
        }

        // Node Tag was changed. Adapt node appearance
        private void OnNodeTagChanged(object sender, ItemChangedEventArgs<INode, object> e)
        {
            var node = e.Item;
            // Acts only when both the node's tag and the event value exist and their ColorId
            // members differ. The members are resolved at run time through dynamic. The node's
            // ShapeNodeStyle brush is then repainted from the node's Color, and the control is
            // invalidated so the change shows.
            if (node.Tag != null && e.Value != null && ((dynamic)node.Tag).ColorId != ((dynamic)e.Value).ColorId)
            {
                ((ShapeNodeStyle)node.Style).Brush = new SolidColorBrush(((Node)node).Color);
                Graph.Invalidate();
            }
        }

        private void OnQueryItemToolTip(object sender, QueryItemToolTipEventArgs<IModelItem> args)
        {
            if (args.Handled)
            {
                return;
            }
            var item = args.Item;
            // Handles only nodes and edges. Labels and other items keep whatever tooltip other
            // handlers supply.
            if (args.Item is INode or IEdge)
            {
                var toolTip = new ToolTip();
                var tooltipContentControl = new StackPanel();
                toolTip.Content = tooltipContentControl;
                var textBlock = new TextBlock();
                tooltipContentControl.Children.Add(textBlock);
                string toolTipContent = string.Empty;
                if (args.Item is INode)
                {
                    var node = args.Item.Tag as EntityNodeViewModel;
                    var reverseLinksCount = GetInCount(item);
                    var forwardLinksCount = GetOutCount(item);
                    // The node text has the form incoming => [name] => outgoing, and a side is
                    // left out when its total is 0. Example: flows totalling 5 in and 3 out for
                    // node A give "5 => [A] => 3", and a source node with only 3 out gives "[A] =>
                    // 3".
                    toolTipContent =
                        (reverseLinksCount > 0 ? reverseLinksCount.ToString() + " => [" : "[") +
                        node.Name + (forwardLinksCount > 0 ? "] => " + forwardLinksCount.ToString() : "]");
                    textBlock.Text = toolTipContent;
                }
                else if (args.Item is IEdge)
                {
                    var linkViewModel = args.Item.Tag as LinkViewModel;
                    // Edge text shows source, value and target, for example "[S]--<12>--[T]" for a
                    // link of value 12.
                    toolTipContent = $"[{linkViewModel.Source.Name}]--<{linkViewModel.Link.Value}>--[{linkViewModel.Target.Name}]";
                    textBlock.Text = toolTipContent;
                }
                if (textBlock != null)
                {
                    // The event receives the plain string, and marking it handled stops further
                    // tooltip handling for this item.
                    args.ToolTip = toolTipContent;
                    args.Handled = true;
                }
            }
        }

        /// <summary>
        /// Scans every edge in the graph and sums the Link.Value of edges leaving the node. Each
        /// value is converted to int before it is added, so the cost grows with the edge count on
        /// every tooltip query.
        /// </summary>
        private int GetOutCount(IModelItem item)
        {
            INode node = item as INode;
            int totalCount = 0;
            foreach (var edge in Graph.Graph.Edges)
            {
                if (edge.GetSourceNode() == node)
                {
                    totalCount = totalCount + (int)(edge.Tag as LinkViewModel).Link.Value;
                }

            }
            return totalCount;
        }
        /// <summary>
        /// Mirror of GetOutCount that sums the values of edges arriving at the node.
        /// </summary>
        private int GetInCount(IModelItem item)
        {
            INode node = item as INode;
            int totalCount = 0;
            foreach (var edge in Graph.Graph.Edges)
            {
                if (edge.GetTargetNode() == node)
                {
                    totalCount = totalCount + (int)(edge.Tag as LinkViewModel).Link.Value;
                }

            }
            return totalCount;
        }
        private IMapper<IEdge, ToolTip> DescriptionMapper => Graph.Graph.MapperRegistry.GetMapper<IEdge, ToolTip>("Description".NlsNeutral());
        private IMapper<IEdge, ToolTip> ToolTipMapper => Graph.Graph.MapperRegistry.GetMapper<IEdge, ToolTip>("ToolTip".NlsNeutral());

        private void OnHoveredItemChanged(object sender, HoveredItemChangedEventArgs e)
        {
            var indicatorManager = Graph.HighlightIndicatorManager;
            // clear existing highlights
            indicatorManager.ClearHighlights();
            ViewModel.LastHoveredItem = null;
            var item = e.Item;
            if (item != null)
            {
                InitUndoStack();
                //  highlight new item
                indicatorManager.AddHighlight(item);
                if (item is IEdge edge)
                {
                    ViewModel.LastHoveredItem = edge;
                    UpdateHighLightsForEdge(edge, indicatorManager);
                }
                else if (item is INode node)
                {
                    ViewModel.LastHoveredItem = item;
                    UpdateHighLightsForNode(node, indicatorManager);
                }
                else if (item is ILabel label && label.Owner is INode node2)
                {
                    var nodeItem = item as INode;
                    if (nodeItem == null)
                    {
                        nodeItem = (label.Owner as INode);
                    }
                    ViewModel.LastHoveredItem = nodeItem;
                    UpdateHighLightsForNode(nodeItem, indicatorManager);
                }
                else
                {
                    ViewModel.LastHoveredItem = item;
                    UpdateHighLight(item, indicatorManager);
                }
            }
        }

        private void OnItemClicked(object sender, ItemClickedEventArgs<IModelItem> args)
        {
            var indicatorManager = Graph.HighlightIndicatorManager;
            var sectionManager = Graph.SelectionIndicatorManager;
            // clear existing highlights
            indicatorManager.ClearHighlights();
            var item = args.Item;
            if (item != null)
            {
                InitUndoStack();            
                if (item is INode || (item is ILabel label1 && label1.Owner is INode))
                {
                    // A direct node click leaves selection to the input mode. A click on a node
                    // label selects the owning node explicitly, publishes the selection through
                    // CurrentSelection and marks the click handled, so the input mode does not
                    // also process the label.
                    var node = item as INode;
                    if (node == null)
                    {
                        node = (item as ILabel).Owner as INode;
                        Graph.Selection.SetSelected(node, true);
                        CurrentSelection = Graph.Selection;
                        args.Handled = true;

                    }
                    UpdateHighLightsForNode(node, indicatorManager);
                    // Either way the view model receives a one-element list holding the node's
                    // EntityNodeViewModel tag.
                    OnNodeClicked(node);
                }
                else if (item is IEdge edge)
                {
                    UpdateHighLightsForEdge(edge, indicatorManager);
                    OnEdgeClicked(edge);
                }
                else
                {
                    // Other clicked items, such as edge labels, are treated as labels, and their
                    // owner is highlighted.
                    UpdateHighLight(item, indicatorManager);
                }
            }
        }

        private void OnNodeClicked(INode node)
        {
            // Replaces the view model's node selection with this single node. A tag that is not an
            // EntityNodeViewModel ends up as a null entry.
            var list = new List<EntityNodeViewModel>();
            list.Add(node.Tag as EntityNodeViewModel);
            ViewModel.SelectedNodes = list;
        }

        private void OnEdgeClicked(IEdge edge)
        {
            var list = new List<LinkViewModel>();
            list.Add(edge.Tag as LinkViewModel);
            ViewModel.SelectedLinks = list;
        }

        /// <summary>
        /// Clears the hover and click highlights and lets the view model reset its own selection
        /// state.
        /// </summary>
        private void OnClickedEmptyArea(object sender, ClickEventArgs e)
        {
            InitUndoStack();
            ClearHighlights();
            ViewModel.OnClickedEmptyArea();
        }

        private void ClearHighlights()
        {
            Graph.HighlightIndicatorManager.ClearHighlights();
        }

        /// <summary>
        /// Highlights the node, its labels, every edge touching it and the node at the other end of
        /// each edge, one step in both directions. All edges are scanned, and a self-loop matches
        /// both checks, which only adds the same items again.
        /// </summary>
        private void UpdateHighLightsForNode(INode node, HighlightIndicatorManager<IModelItem> manager)
        {
            foreach (var label in node.Labels)
            {
                manager.AddHighlight(label);
            }
            manager.AddHighlight(node);
            foreach (var edge in Graph.Graph.Edges)
            {
                if (edge.GetSourceNode() == node) // successors
                {
                    manager.AddHighlight(edge);
                    manager.AddHighlight(edge.GetTargetNode());
                }
                if (edge.GetTargetNode() == node) // predecessors
                {
                    manager.AddHighlight(edge);
                    manager.AddHighlight(edge.GetSourceNode());
                }
            }
        }

        /// <summary>
        /// An edge highlight covers its labels, the edge itself and both end nodes.
        /// </summary>
        private void UpdateHighLightsForEdge(IEdge edge, HighlightIndicatorManager<IModelItem> manager)
        {
            foreach (var label in edge.Labels)
            {
                manager.AddHighlight(label);
            }
            manager.AddHighlight(edge);
            manager.AddHighlight(edge.GetSourceNode());
            manager.AddHighlight(edge.GetTargetNode());
        }

        /// <summary>
        /// Expects a label. Its owner is highlighted in place of the label itself.
        /// </summary>
        private void UpdateHighLight(IModelItem item, HighlightIndicatorManager<IModelItem> manager)
        {
            manager.AddHighlight(((ILabel)item).Owner!);
        }

        #region Label visualization

        /// <summary>
        /// With auto layout on, link thicknesses are normalized before the relayout, so the layout
        /// works with the new values. Layout exceptions are caught here.
        /// </summary>
        private async void NodesSource_ItemChanged(object sender, EventArgs e)
        {
            if (!ViewModel.IsAutoLayoutEnabled)
            {
                return;
            }
            ViewModel.NormalizeThickness();
            try
            {
                await RunLayoutAsync();
            }
            catch
            {
            }
        }

        private void UpdateNodeIconVisibility(bool isVisible)
        {
            ViewModel.UpdateNodeIconVisibility(isVisible);
        }

        #endregion
        

        #region GraphControl Input
        /// <summary>
        /// Left Alt only toggles link coloring and returns without a layout. Left Shift toggles
        /// manual node placement, and left Ctrl toggles orientation. Those two cases, and a double
        /// click with no modifier, end in a relayout.
        /// </summary>
        private async void GraphControl_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            InitUndoStack();
            if (Keyboard.IsKeyDown(Key.LeftAlt))
            {
                ViewModel.ToggleLinkColoring();
                return;
            }

            else if (Keyboard.IsKeyDown(Key.LeftShift))
            {
                ViewModel.ToggleManualNodePlacement();
            }
            else if (Keyboard.IsKeyDown(Key.LeftCtrl))
            {
                ViewModel.ToggleLayoutOrientation();
            }
            await RunLayoutAsync();
        }


        private void GraphControl_Mouse2DWheelTurned(object sender, Mouse2DEventArgs e)
        {
            // Half the wheel delta is used as a scroll distance. A standard notch of 120 scrolls
            // 60 units.
            var delta = e.WheelDelta / 2d;
            //zooming
            var graphControl = (GraphControl) sender;
            var currentX = graphControl.ViewPoint.X;
            var currentY = graphControl.ViewPoint.Y;

            // Zooms only when Ctrl is the sole modifier. Without ZoomClient, each notch multiplies
            // the zoom by 1.1 or 0.9, and zooming out stops at 0.1: a zoom of 0.105 becomes 0.1
            // and not 0.0945.
            if (e.ModifierState == ModifierKeys.Control)
            {
                if (delta > 0) // wheel up
                {
                    if (ZoomClient != null)
                    {
                        ZoomClient.ZoomInSmall();
                    }
                    else
                    {
                        graphControl.Zoom = graphControl.Zoom * 1.1;
                    }
                }
                else // wheel down
                {
                    if (ZoomClient != null)
                    {
                        ZoomClient.ZoomOutSmall();
                    }
                    else
                    {
                        graphControl.Zoom = MathExtensions.AtLeast(graphControl.Zoom * 0.9, 0.1);
                    }
                }

                return;
            }

            // Without Ctrl the view scrolls vertically. Wheel up gives a positive delta and moves
            // the view point up by delta.
            graphControl.ViewPoint = new PointD(currentX, currentY - delta);
        }

        private void GraphControl_ZoomChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (ZoomClient != null)
            {
                // The graph zoom is written to ZoomClient only when the two differ by more than
                // 0.01, so values that already match within that tolerance cause no further
                // update.
                if (Math.Abs(ZoomClient.ZoomFactor - Graph.Zoom) > 0.01)
                {
                    ZoomClient.ZoomFactor = Graph.Zoom;
                }
            }
        }
        #endregion

        #region layouting
        /// <summary>
        /// Runs the layout and executes post processing.
        /// </summary>
        public async Task RunLayoutAsync()
        {
            // Returns at once for an empty graph or while another layout is running, so
            // overlapping requests are dropped and not queued.
            if (Graph.Graph.Nodes.Count == 0 || LayoutInProgress)
            {
                return;
            }
            if (Layout == null)
            {
                Layout = new SankeyLayout();
            }
            // The flag is set before the first await, and the finally block clears it even when
            // the layout throws or is cancelled, so later layouts are not blocked for good.
            LayoutInProgress = true;
            var respectManualNodePlacement = ViewModel.RespectManualNodePlacement;
            var hierarchicLayout = Layout.ConfigureHierarchicLayout(respectManualNodePlacement, ViewModel.LayoutOrientation); //New configuration each time, as user can change settings.
            HierarchicLayoutData hld = Layout.CreateHierarchicLayoutData();
            try
            {
                // Runs as a one-second animation. The layout data comes from the same SankeyLayout
                // as the algorithm.
                await RunLayout(hierarchicLayout, TimeSpan.FromSeconds(1), hld);
            }
            finally
            {
                LayoutInProgress = false;
            }
        }
        private async Task RunLayout(ILayoutAlgorithm layouter, TimeSpan duration, HierarchicLayoutData hierarchicLayoutData, Action finishHandler = null) {
            // The executor animates the nodes and the viewport with easing and fits the content
            // when done. CancelOnUserInput stops the animation if the user interacts during it.
            var layoutExecutor = new LayoutExecutor(Graph, layouter);
            layoutExecutor.AnimateViewport = true;
            layoutExecutor.FitContent = true;
            layoutExecutor.Duration = duration;
            layoutExecutor.EasedAnimation = true;
            layoutExecutor.LayoutData = hierarchicLayoutData;
            layoutExecutor.AnimateEdgeLabels = true;

            // RunLayoutAsync passes no finish handler. A caller that passes one has it run on the
            // executor's LayoutFinished event.
            if (finishHandler != null) {
                layoutExecutor.LayoutFinished += (s, e) => finishHandler();
            }

            layoutExecutor.CancelOnUserInput = true;
            await layoutExecutor.Start();
        }
        /// <summary>
        /// Runs the layout and executes post processing.
        /// </summary>
        public void ApplyLayout()
        {
            // Synchronous and not animated, with the same configuration as RunLayoutAsync. It also
            // skips when a layout is running, but it never sets LayoutInProgress itself.
            var graph = ViewModel.Graph;
            if (graph.Nodes.Count == 0 || LayoutInProgress)
            {
                return;
            }
            if (Layout == null)
            {
                Layout = new SankeyLayout();
            }
            var respectManualNodePlacement = ViewModel.RespectManualNodePlacement;
            var hierarchicLayout = Layout.ConfigureHierarchicLayout(respectManualNodePlacement, ViewModel.LayoutOrientation); //New configuration each time, as user can change settings.
            HierarchicLayoutData hld = Layout.CreateHierarchicLayoutData();
            graph.ApplyLayout(hierarchicLayout, hld);
        }
        #endregion

        public void SetFitToWindow()
        {
            // Recomputes the content bounds with 5 units of margin and then fits the whole diagram
            // into the view.
            Graph.ExecuteLayoutAfterSizeChanged(false);
            Graph.UpdateContentRect(new InsetsD(5), null);
            Graph.FitContent(false);
            Graph.FitGraphBounds();
        }


        public void SetLinkSelection(LinkViewModel viewModel)
        {
            // Finds the edge whose tag is this exact view model instance. It is added to the
            // current selection without clearing it, and nothing happens when no edge matches.
            var item = Graph.Graph.Edges.FirstOrDefault(each => each.Tag == viewModel);
            if (item != null)
            {
                Graph.Selection.SetSelected(item, true);
            }
        }
        public void SetNodeSelection(EntityNodeViewModel viewModel)
        {
            // Same lookup as SetLinkSelection, for nodes.
            var item = Graph.Graph.Nodes.FirstOrDefault(each => each.Tag == viewModel);
            if (item != null)
            {
                Graph.Selection.SetSelected(item, true);
            }
        }

        public void ClearLinkSelection()
        {
            // Deselects only edges. Selected nodes stay selected.
            Graph.Selection.SelectedEdges.Clear();
        }

        #region Export to Image
        public void ExportToImage(string filename, IBasicUiService service)
        {
            try
            {
                // Switches node labels to the inner label style for the export. The view model's
                // usual label styles come back through UpdateNodeLabelStyles after the file is
                // written.
                ViewModel.SetNodeLabelStyles(ViewModel.InnerNodeLabelStyle);
                Graph.UpdateContentRect(new InsetsD(5), null);
                // Exports the content rectangle, with 5 units of margin, as aliased PNG on the
                // control's background or on white.
                var exporter = new CanvasExporter(new DiagramExportingSize(Graph.ContentRect))
                {
                    BackgroundBrush = Graph.Background ?? Brushes.White,
                    EdgeMode = EdgeMode.Aliased,
                    ImageFormat = string.Format("image/{0}".NlsNeutral(), "png".NlsNeutral())
                };
                // FileMode.Create overwrites an existing file at the target path.
                using (var output = new FileStream(filename, FileMode.Create))
                {
                    exporter.Export(Graph, output);
                }
                ViewModel.UpdateNodeLabelStyles();
                // The exported file is opened with the system's associated application.
                StartExternalApplication.OpenFileOrUrl(filename,true);
            }
            catch (Exception ex)
            {
                var dialogTitle = UiStrings.Global__Export_Failed.UiString();
                var info = new ExceptionInformation
                {
                    DesiredFileOrDirectoryName = filename,
                    IsForFile = true,
                    DialogTitle = dialogTitle,
                    AccessType = AccessType.Write
                };
                // I/O errors are first passed to the UI service with the target file and write
                // access. Only errors it does not handle produce the generic Sankey export error.
                var handled = service.HandleIOExceptions(ex, info);
                if (!handled)
                {
                    service.Error(UiStrings.TEMP__An_error_occurred_while_exporting_the_Sankey_diagram.UiString(), dialogTitle);
                }

            }
        }
        #endregion
        #region PDF Export
        public void ExportToPDF(string saveFileName, SolidColorBrush background, IBasicUiService service)
        {
            try
            {
                ViewModel.SetNodeLabelStyles(ViewModel.InnerNodeLabelStyle);
                Graph.UpdateContentRect(new InsetsD(5), null);
                // The diagram goes first to a temporary XPS file and is then converted to PDF at
                // the requested path.
                var result = ExportToXPS("Sankey".NlsNeutral(), background);
                if (!string.IsNullOrEmpty(result))
                {
                    ConvertToPDF(result, saveFileName);
                }
                ViewModel.UpdateNodeLabelStyles();
                StartExternalApplication.OpenFileOrUrl(saveFileName, true);
            }
            catch (Exception ex)
            {
                var dialogTitle = UiStrings.Global__Export_Failed.UiString();
                var info = new ExceptionInformation
                {
                    DesiredFileOrDirectoryName = saveFileName,
                    IsForFile = true,
                    DialogTitle = dialogTitle,
                    AccessType = AccessType.Write
                };
                var handled = service.HandleIOExceptions(ex, info);
                if (!handled)
                {
                    service.Error(UiStrings.TEMP__An_error_occurred_while_exporting_the_Sankey_diagram.UiString(), dialogTitle);
                }
            }
        }
        /// <summary>Creates the XPS representation of the diagram and stores to a temporary location.</summary>
        private string ExportToXPS(string name, SolidColorBrush background)
        {
            // The file name is fixed inside the temp directory, so each export overwrites the
            // previous temporary file.
            var path = Path.Combine(Path.GetTempPath(), name + ".xps".NlsNeutral());
            var size = new DiagramExportingSize(Graph.ContentRect);
            using (FileStream stream = File.Create(path))
            {
                var xpsExporter = new XpsExporter(size);
                xpsExporter.SetBackgroundBrush(background);
                xpsExporter.Export(Graph, stream);
            }
            return path;
        }

        private bool ConvertToPDF(string xpsFilename, string tempFileName)
        {
            // The temporary XPS file is removed after conversion. The return value reports whether
            // the converter returned Success.
            var documentConversionResult = XPSToPDFConverter.ConvertXPSToPDF(xpsFilename, tempFileName);
            RemoveTempFile(xpsFilename);
            return documentConversionResult.ResultType == RENVETIXDocumentToPDFResultType.Success;
        }
        private void RemoveTempFile(string xpsFilename)
        {
            try
            {
                // Any failure to delete is ignored, so a temporary file left behind never fails an
                // export that has already completed.
                File.Delete(xpsFilename);
            }
            catch (Exception)
            {
                // Should not really matter
            }
        }
        #endregion

        #region Commands

        private void DeleteCommand_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            return;
        }

        private void DeleteCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            return;
        }

        private void FitToWindowCommand_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        private void FitToWindowCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            SetFitToWindow();
        }

        private void LayoutCommand_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        private async void LayoutCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            await RunLayoutAsync();
        }

        private void ToggleAutoLayoutCommand_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        private async void ToggleAutoLayoutCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            ViewModel.ToggleAutomaticLayout();
            await RunLayoutAsync();
        }

        private void ToggleLayoutModeCommand_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        private async void ToggleLayoutModeCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            ViewModel.ToggleManualNodePlacement();
            await RunLayoutAsync();
        }

        private void ToggleLinkColorModeCommand_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        private void ToggleLinkColorModeCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // Coloring is a matter of drawing only, so the control is repainted without running a
            // layout.
            ViewModel.ToggleLinkColoring();
            Graph.Invalidate();
        }

        private void LinkColorModeCommand_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        private void RespectManualNodePlacement_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        private void RespectManualNodePlacement_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // Only flips the flag. The next layout reads it from the view model.
            ViewModel.RespectManualNodePlacement = !ViewModel.RespectManualNodePlacement;
        }

        private void IsAutoLayoutEnabled_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }
        private void IsAutoLayoutEnabled_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // Only flips the flag. It decides whether resizes, drags and item changes start a
            // layout.
            ViewModel.IsAutoLayoutEnabled = !ViewModel.IsAutoLayoutEnabled;
        }

        private void LinkColorModeCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // The command parameter must be a boxed LinkColoringMode, or the unboxing cast throws.
            var linkColorMode = (LinkColoringMode)e.Parameter;
            ViewModel.LinkColoringMode = linkColorMode;
            Graph.Invalidate();
        }

        private void ToggleOrientationCommand_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        private async void ToggleOrientationCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            ViewModel.ToggleLayoutOrientation();
            await RunLayoutAsync();
        }

        private void PrintDiagram_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        private void PrintDiagram_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // Printing uses the same label style switch as the exports, so labels print with the
            // inner style.
            ViewModel.SetNodeLabelStyles(ViewModel.InnerNodeLabelStyle);
            PrintService.Print(Graph, (string)UiStrings.Global__Sankey_Diagram.UiString());
            ViewModel.UpdateNodeLabelStyles();
        }

        #endregion
        #region ISankeyUserInterfaceProvider
        /// <summary>
        /// Lets the view model request a layout without awaiting it. Exceptions from RunLayoutAsync
        /// are not caught here.
        /// </summary>
        public async void RunLayout()
        {
            await RunLayoutAsync();
        }

        #endregion
        #region Fields
        /// <summary>
        /// Created on the first layout request and reused afterwards. Its hierarchic configuration
        /// is rebuilt for each run.
        /// </summary>
        private SankeyLayout Layout;

        // To block the menu items during layouting
        private bool LayoutInProgress;

        /// <summary>
        /// Created in the constructor and used as the DataContext. It owns the displayed graph and
        /// the style and selection state.
        /// </summary>
        public SankeyControlViewModel ViewModel;

        /// <summary>
        /// Assigned from PART_GraphControl in InitializeGraph, so it is only usable after
        /// InitializeComponent has run.
        /// </summary>
        private GraphControl Graph;
        #endregion
    }
}
