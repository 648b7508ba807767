// Stand-in for the yFiles layout core (namespace yWorks.Layout): layout algorithms and stages,
// the layout graph that mirrors a graph's geometry, the adapter that copies a graph into it and
// writes the result back, layout data, port constraints and the executors that run a layout on a
// graph control. Written from the desktop program's calls. Every layout hands the graph on to
// Msagl (the served Microsoft Automatic Graph Layout package), which computes the node positions.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Media.Animation;
using Microsoft.Msagl.Core.Geometry.Curves;
using Microsoft.Msagl.Core.Layout;
using Microsoft.Msagl.Core.Routing;
using Microsoft.Msagl.Layout.Layered;
using Microsoft.Msagl.Layout.MDS;
using Microsoft.Msagl.Miscellaneous;
using yWorks.Algorithms;
using yWorks.Algorithms.Geometry;
using yWorks.Controls;
using yWorks.Geometry;
using yWorks.Graph;
using yWorks.Graph.LabelModels;
using MsaglNode = Microsoft.Msagl.Core.Layout.Node;
using MsaglEdge = Microsoft.Msagl.Core.Layout.Edge;
using Node = yWorks.Algorithms.Node;
using Edge = yWorks.Algorithms.Edge;

namespace yWorks.Layout
{
	/// <summary>A layout: computes new geometry for a layout graph.</summary>
	public interface ILayoutAlgorithm
	{
		/// <summary>Computes the layout of the graph in place.</summary>
		void ApplyLayout(LayoutGraph graph);
	}

	/// <summary>A layout that runs around a core layout.</summary>
	public interface ILayoutStage : ILayoutAlgorithm
	{
		/// <summary>The layout run inside the stage.</summary>
		ILayoutAlgorithm CoreLayout { get; set; }
	}

	/// <summary>Base of layout stages: <see cref="ApplyLayoutCore"/> runs the core layout.</summary>
	public abstract class LayoutStageBase : ILayoutStage
	{
		/// <summary>A stage around the core layout (which may be null).</summary>
		protected LayoutStageBase(ILayoutAlgorithm coreLayout)
		{
			CoreLayout = coreLayout;
		}

		/// <summary>A stage without core layout.</summary>
		protected LayoutStageBase() : this(null)
		{
		}

		/// <inheritdoc />
		public ILayoutAlgorithm CoreLayout { get; set; }

		/// <inheritdoc />
		public abstract void ApplyLayout(LayoutGraph graph);

		/// <summary>Runs the core layout on the graph, if there is one.</summary>
		protected void ApplyLayoutCore(LayoutGraph graph)
		{
			CoreLayout?.ApplyLayout(graph);
		}
	}

	/// <summary>The main direction of a layout.</summary>
	public enum LayoutOrientation
	{
		/// <summary>From top to bottom.</summary>
		TopToBottom,

		/// <summary>From left to right.</summary>
		LeftToRight,

		/// <summary>From right to left.</summary>
		RightToLeft,

		/// <summary>From bottom to top.</summary>
		BottomToTop,

		/// <summary>To the right: the same as <see cref="LeftToRight"/>.</summary>
		Rightward = LeftToRight,

		/// <summary>To the left: the same as <see cref="RightToLeft"/>.</summary>
		Leftward = RightToLeft
	}

	/// <summary>The bounds of a node in a layout graph.</summary>
	public interface INodeLayout
	{
		/// <summary>The left side.</summary>
		double X { get; }

		/// <summary>The top side.</summary>
		double Y { get; }

		/// <summary>The width.</summary>
		double Width { get; }

		/// <summary>The height.</summary>
		double Height { get; }

		/// <summary>Moves the node's top left corner.</summary>
		void SetLocation(double x, double y);

		/// <summary>Resizes the node.</summary>
		void SetSize(double width, double height);
	}

	/// <summary>The model of a node label in a layout graph.</summary>
	public interface INodeLabelLayoutModel
	{
		/// <summary>The parameter that puts the label at the bounds, relative to the node.</summary>
		object CreateModelParameter(YOrientedRectangle labelBounds, INodeLayout nodeLayout);
	}

	/// <summary>A node label in a layout graph.</summary>
	public interface INodeLabelLayout
	{
		/// <summary>The bounds of the label.</summary>
		YRectangle BoundingBox { get; }

		/// <summary>The oriented bounds of the label.</summary>
		YOrientedRectangle OrientedBox { get; }

		/// <summary>Where the label lies, as a parameter of its model.</summary>
		object ModelParameter { get; set; }

		/// <summary>The model of the label.</summary>
		INodeLabelLayoutModel LabelModel { get; }
	}

	/// <summary>
	/// A graph whose nodes have bounds, edges have paths and node labels have places: what a
	/// layout works on.
	/// </summary>
	public class LayoutGraph : yWorks.Algorithms.Graph
	{
		private readonly Dictionary<Node, NodeLayout> nodeLayouts = new Dictionary<Node, NodeLayout>();
		private readonly Dictionary<Node, List<NodeLabelLayout>> labelLayouts = new Dictionary<Node, List<NodeLabelLayout>>();
		private readonly Dictionary<Edge, List<PointD>> edgePaths = new Dictionary<Edge, List<PointD>>();

		/// <inheritdoc />
		public override Node CreateNode()
		{
			var node = base.CreateNode();
			nodeLayouts[node] = new NodeLayout();
			labelLayouts[node] = new List<NodeLabelLayout>();
			return node;
		}

		/// <inheritdoc />
		public override Edge CreateEdge(Node source, Node target)
		{
			var edge = base.CreateEdge(source, target);
			edgePaths[edge] = new List<PointD>();
			return edge;
		}

		/// <summary>The bounds of the node.</summary>
		public INodeLayout GetLayout(Node node) => nodeLayouts[node];

		/// <summary>The labels of the node.</summary>
		public INodeLabelLayout[] GetLabelLayout(Node node) => labelLayouts[node].ToArray<INodeLabelLayout>();

		/// <summary>The bends of the edge.</summary>
		public IReadOnlyList<PointD> GetPoints(Edge edge) => edgePaths[edge];

		/// <summary>Replaces the bends of the edge.</summary>
		public void SetPoints(Edge edge, IEnumerable<PointD> points)
		{
			edgePaths[edge] = points.ToList();
		}

		/// <summary>The centre of the node.</summary>
		public PointD GetCenter(Node node)
		{
			var l = nodeLayouts[node];
			return new PointD(l.X + l.Width / 2, l.Y + l.Height / 2);
		}

		/// <summary>Moves the node so that its centre lies at the point.</summary>
		public void SetCenter(Node node, PointD center)
		{
			var l = nodeLayouts[node];
			l.SetLocation(center.X - l.Width / 2, center.Y - l.Height / 2);
		}

		internal void AddLabel(Node node, NodeLabelLayout label) => labelLayouts[node].Add(label);

		internal IEnumerable<NodeLabelLayout> LabelsOf(Node node) => labelLayouts[node];

		internal sealed class NodeLayout : INodeLayout
		{
			public double X { get; private set; }
			public double Y { get; private set; }
			public double Width { get; private set; }
			public double Height { get; private set; }

			public void SetLocation(double x, double y)
			{
				X = x;
				Y = y;
			}

			public void SetSize(double width, double height)
			{
				Width = width;
				Height = height;
			}
		}

		internal sealed class NodeLabelLayout : INodeLabelLayout, INodeLabelLayoutModel
		{
			public NodeLabelLayout(ILabel label, RectD bounds)
			{
				Label = label;
				Bounds = bounds;
			}

			public ILabel Label { get; }

			public RectD Bounds { get; set; }

			public YRectangle BoundingBox => new YRectangle(Bounds.X, Bounds.Y, Bounds.Width, Bounds.Height);

			public YOrientedRectangle OrientedBox => new YOrientedRectangle(BoundingBox);

			public object ModelParameter { get; set; }

			public INodeLabelLayoutModel LabelModel => this;

			/// <summary>The parameter keeps the label's place relative to the node's top left corner.</summary>
			public object CreateModelParameter(YOrientedRectangle labelBounds, INodeLayout nodeLayout)
			{
				var b = labelBounds.BoundingBox;
				Bounds = new RectD(b.X, b.Y, b.Width, b.Height);
				return new RelativeLabelParameter(b.X - nodeLayout.X, b.Y - nodeLayout.Y, b.Width, b.Height);
			}
		}
	}

	/// <summary>A label place relative to the top left corner of the label's node.</summary>
	internal sealed class RelativeLabelParameter : ILabelModelParameter, ILabelModel
	{
		public RelativeLabelParameter(double dx, double dy, double width, double height)
		{
			Dx = dx;
			Dy = dy;
			Width = width;
			Height = height;
		}

		public double Dx { get; }
		public double Dy { get; }
		public double Width { get; }
		public double Height { get; }

		public ILabelModel Model => this;

		public bool Supports(ILabel label) => label.Owner is INode;

		public object Clone() => this;

		public IOrientedRectangle GetGeometry(ILabel label, ILabelModelParameter layoutParameter)
		{
			var p = layoutParameter as RelativeLabelParameter ?? this;
			var node = label.Owner as INode;
			var x = (node?.Layout.X ?? 0) + p.Dx;
			var y = (node?.Layout.Y ?? 0) + p.Dy;
			return new OrientedRectangle(new RectD(x, y, p.Width, p.Height));
		}

		public ILabelModelParameter CreateDefaultParameter() => this;

		public ILabelModelParameter FindBestParameter(ILabelModelParameter parameter) => parameter;
	}

	/// <summary>
	/// Copies a graph into a layout graph (nodes with bounds, edges, node labels) and writes the
	/// layout back: node bounds, edge bends and node label places.
	/// </summary>
	public class LayoutGraphAdapter
	{
		/// <summary>The key of the data provider that gives each layout node's original node.</summary>
		public static readonly object OriginalNodeDpKey = "yWorks.Layout.LayoutGraphAdapter.OriginalNodeDpKey";

		/// <summary>The key of the data provider that gives each layout edge's original edge.</summary>
		public static readonly object OriginalEdgeDpKey = "yWorks.Layout.LayoutGraphAdapter.OriginalEdgeDpKey";

		private readonly Dictionary<Node, INode> originalNodes = new Dictionary<Node, INode>();
		private readonly Dictionary<Edge, IEdge> originalEdges = new Dictionary<Edge, IEdge>();
		private readonly Dictionary<INode, Node> layoutNodes = new Dictionary<INode, Node>();
		private readonly Dictionary<IEdge, Edge> layoutEdges = new Dictionary<IEdge, Edge>();

		/// <summary>Copies the graph.</summary>
		public LayoutGraphAdapter(IGraph graph)
		{
			AdaptedGraph = graph;
			LayoutGraph = new LayoutGraph();
			foreach (var node in graph.Nodes)
			{
				var n = LayoutGraph.CreateNode();
				var l = node.Layout;
				LayoutGraph.GetLayout(n).SetSize(l.Width, l.Height);
				LayoutGraph.GetLayout(n).SetLocation(l.X, l.Y);
				foreach (var label in node.Labels)
					LayoutGraph.AddLabel(n, new LayoutGraph.NodeLabelLayout(label, label.Layout.GetBounds()));
				originalNodes[n] = node;
				layoutNodes[node] = n;
			}
			foreach (var edge in graph.Edges)
			{
				var source = edge.GetSourceNode();
				var target = edge.GetTargetNode();
				if (source == null || target == null || !layoutNodes.ContainsKey(source) || !layoutNodes.ContainsKey(target))
					continue;
				var e = LayoutGraph.CreateEdge(layoutNodes[source], layoutNodes[target]);
				LayoutGraph.SetPoints(e, edge.Bends.Select(b => b.Location.ToPointD()));
				originalEdges[e] = edge;
				layoutEdges[edge] = e;
			}
			LayoutGraph.AddDataProvider(OriginalNodeDpKey, new DataProviderAdapter(o => o is Node n && originalNodes.TryGetValue(n, out var orig) ? orig : null));
			LayoutGraph.AddDataProvider(OriginalEdgeDpKey, new DataProviderAdapter(o => o is Edge e && originalEdges.TryGetValue(e, out var orig) ? orig : null));
		}

		/// <summary>The graph that was copied.</summary>
		public IGraph AdaptedGraph { get; }

		/// <summary>The copy that layouts work on.</summary>
		public LayoutGraph LayoutGraph { get; }

		/// <summary>The original edge of a layout edge.</summary>
		public IEdge GetOriginalEdge(Edge edge) => originalEdges.TryGetValue(edge, out var e) ? e : null;

		/// <summary>Writes the layout graph's geometry back to the graph.</summary>
		public void CommitLayoutToOriginalGraph()
		{
			foreach (var pair in originalNodes)
			{
				var l = LayoutGraph.GetLayout(pair.Key);
				AdaptedGraph.SetNodeLayout(pair.Value, new RectD(l.X, l.Y, l.Width, l.Height));
				foreach (var label in LayoutGraph.LabelsOf(pair.Key))
					if (label.ModelParameter is ILabelModelParameter parameter)
						AdaptedGraph.SetLabelLayoutParameter(label.Label, parameter);
			}
			foreach (var pair in originalEdges)
			{
				var edge = pair.Value;
				var points = LayoutGraph.GetPoints(pair.Key);
				var current = edge.Bends.Select(b => b.Location.ToPointD()).ToList();
				if (current.SequenceEqual(points))
					continue;
				foreach (var bend in edge.Bends.ToArray())
					AdaptedGraph.Remove(bend);
				foreach (var p in points)
					AdaptedGraph.AddBend(edge, p, -1);
			}
		}
	}

	/// <summary>Values for the items of a graph: one constant, a function or a mapper.</summary>
	public class ItemMapping<TItem, TValue>
	{
		/// <summary>The value for every item.</summary>
		public TValue Constant { get; set; }

		private Func<TItem, TValue> function;

		/// <summary>The function that gives the value of an item.</summary>
		public Func<TItem, TValue> Delegate
		{
			get => function;
			set => function = value;
		}

		/// <summary>The mapper that gives the value of an item.</summary>
		public IMapper<TItem, TValue> Mapper { get; set; }

		/// <summary>The value of the item: function, then mapper, then constant.</summary>
		public TValue Get(TItem item)
		{
			if (function != null)
				return function(item);
			if (Mapper != null)
				return Mapper[item];
			return Constant;
		}
	}

	/// <summary>Extra data that a layout reads for the graph's items.</summary>
	public class LayoutData
	{
		/// <summary>Registers the data on the layout graph before the layout runs.</summary>
		internal virtual void Apply(LayoutGraphAdapter adapter)
		{
		}
	}

	/// <summary>The sides of a node.</summary>
	public enum PortSide
	{
		/// <summary>Any side.</summary>
		Any,

		/// <summary>The top.</summary>
		North,

		/// <summary>The right side.</summary>
		East,

		/// <summary>The bottom.</summary>
		South,

		/// <summary>The left side.</summary>
		West
	}

	/// <summary>Where an edge may meet its node.</summary>
	public sealed class PortConstraint
	{
		private PortConstraint(PortSide side, bool strong)
		{
			Side = side;
			Strong = strong;
		}

		/// <summary>The side.</summary>
		public PortSide Side { get; }

		/// <summary>Whether the exact place is fixed too.</summary>
		public bool Strong { get; }

		/// <summary>A constraint to the side.</summary>
		public static PortConstraint Create(PortSide side, bool strong) => new PortConstraint(side, strong);

		/// <summary>A weak constraint to the side.</summary>
		public static PortConstraint Create(PortSide side) => new PortConstraint(side, false);
	}

	/// <summary>How parts of a graph that are not connected are arranged.</summary>
	public enum ComponentArrangementStyles
	{
		/// <summary>Not arranged.</summary>
		NONE,

		/// <summary>In one row.</summary>
		SINGLE_LINE,

		/// <summary>In rows.</summary>
		ROWS,

		/// <summary>Packed.</summary>
		PACKED_RECTANGLE
	}

	/// <summary>A setting of an old-style layouter's configuration.</summary>
	public abstract class LayoutConfiguration
	{
	}

	/// <summary>The arrangement of components in an old-style layouter's configuration.</summary>
	public class ComponentLayoutConfiguration : LayoutConfiguration
	{
		/// <summary>A configuration of the style.</summary>
		public ComponentLayoutConfiguration(ComponentArrangementStyles style, bool respectExistingLayout)
		{
			Style = style;
			RespectExistingLayout = respectExistingLayout;
		}

		/// <summary>The arrangement.</summary>
		public ComponentArrangementStyles Style { get; }

		/// <summary>Whether the current positions are kept.</summary>
		public bool RespectExistingLayout { get; }
	}

	/// <summary>The settings of an old-style layouter.</summary>
	public class LayoutConfigurationCollection : List<LayoutConfiguration>
	{
		/// <summary>Adds a setting.</summary>
		public void AddConfiguration(LayoutConfiguration configuration) => Add(configuration);
	}

	/// <summary>An old-style layouter: a layout with a core and a configuration.</summary>
	public interface ILayouter : ILayoutAlgorithm
	{
		/// <summary>The core layouter.</summary>
		ILayouter CoreLayouter { get; }

		/// <summary>The settings.</summary>
		LayoutConfigurationCollection Configuration { get; }

		/// <summary>Sets the main direction.</summary>
		void SetOrientationLayouterEnabled(LayoutOrientation orientation);
	}

	/// <summary>Runs layouts on graphs.</summary>
	public static class LayoutExtensions
	{
		/// <summary>
		/// Runs the layout on the graph: the graph is copied into a layout graph, the layout data is
		/// registered, the layout runs and its result is written back.
		/// </summary>
		public static void ApplyLayout(this IGraph graph, ILayoutAlgorithm layout, LayoutData layoutData = null)
		{
			if (graph == null || layout == null)
				return;
			var adapter = new LayoutGraphAdapter(graph);
			layoutData?.Apply(adapter);
			layout.ApplyLayout(adapter.LayoutGraph);
			adapter.CommitLayoutToOriginalGraph();
		}

		/// <summary>Runs the layout on the graph.</summary>
		public static void ApplyLayout(this IGraph graph, ILayoutAlgorithm layout) => ApplyLayout(graph, layout, null);
	}

	/// <summary>
	/// Hands layout graphs on to Msagl: a layered (Sugiyama) layout in a direction, or an MDS
	/// (force-directed) layout, and copies the node positions back.
	/// </summary>
	internal static class MsaglLayout
	{
		/// <summary>A layered layout; returns the layer of each node.</summary>
		public static Dictionary<Node, int> Layered(LayoutGraph graph, LayoutOrientation orientation, double nodeDistance, double layerDistance)
		{
			var layers = new Dictionary<Node, int>();
			if (graph.NodeCount == 0)
				return layers;
			var horizontal = orientation == LayoutOrientation.LeftToRight || orientation == LayoutOrientation.RightToLeft;
			var settings = new SugiyamaLayoutSettings
			{
				NodeSeparation = nodeDistance,
				LayerSeparation = layerDistance,
				EdgeRoutingSettings = new EdgeRoutingSettings { EdgeRoutingMode = EdgeRoutingMode.StraightLine }
			};
			var centers = Run(graph, settings, horizontal);
			// The layout runs top to bottom (Msagl's y axis points up, so a node's screen y is the
			// negated Msagl y); other directions turn the result.
			var flowAxis = centers.ToDictionary(p => p.Key, p => p.Value.Y);
			foreach (var pair in centers)
			{
				var c = pair.Value;
				PointD screen;
				switch (orientation)
				{
					case LayoutOrientation.LeftToRight: screen = new PointD(c.Y, c.X); break;
					case LayoutOrientation.RightToLeft: screen = new PointD(-c.Y, c.X); break;
					case LayoutOrientation.BottomToTop: screen = new PointD(c.X, -c.Y); break;
					default: screen = c; break;
				}
				graph.SetCenter(pair.Key, screen);
			}
			// Nodes of one layer share the coordinate along the flow; layers are counted from the start.
			var levels = new List<double>();
			foreach (var y in flowAxis.Values.OrderBy(v => v))
				if (levels.Count == 0 || y - levels[levels.Count - 1] > 1e-3)
					levels.Add(y);
			foreach (var pair in flowAxis)
				layers[pair.Key] = levels.FindIndex(level => Math.Abs(level - pair.Value) <= 1e-3);
			ClearBends(graph);
			return layers;
		}

		/// <summary>A force-directed (MDS) layout with the node separation.</summary>
		public static void Organic(LayoutGraph graph, double nodeSeparation)
		{
			if (graph.NodeCount == 0)
				return;
			var settings = new MdsLayoutSettings
			{
				NodeSeparation = nodeSeparation,
				AdjustScale = true,
				EdgeRoutingSettings = new EdgeRoutingSettings { EdgeRoutingMode = EdgeRoutingMode.StraightLine }
			};
			foreach (var pair in Run(graph, settings, false))
				graph.SetCenter(pair.Key, pair.Value);
			ClearBends(graph);
		}

		/// <summary>
		/// Runs Msagl on the graph's nodes (sizes swapped when the result is turned) and edges and
		/// gives each node's centre in screen orientation (y down) before any turn.
		/// </summary>
		private static Dictionary<Node, PointD> Run(LayoutGraph graph, LayoutAlgorithmSettings settings, bool swapSizes)
		{
			var geometryGraph = new GeometryGraph();
			var map = new Dictionary<Node, MsaglNode>();
			foreach (var node in graph.Nodes)
			{
				var l = graph.GetLayout(node);
				var width = Math.Max(1, swapSizes ? l.Height : l.Width);
				var height = Math.Max(1, swapSizes ? l.Width : l.Height);
				var msaglNode = new MsaglNode(CurveFactory.CreateRectangle(width, height, new Microsoft.Msagl.Core.Geometry.Point(0, 0)), node);
				geometryGraph.Nodes.Add(msaglNode);
				map[node] = msaglNode;
			}
			foreach (var edge in graph.Edges)
			{
				if (edge.IsSelfLoop)
					continue;
				geometryGraph.Edges.Add(new MsaglEdge(map[edge.Source], map[edge.Target]));
			}
			LayoutHelpers.CalculateLayout(geometryGraph, settings, null);
			return map.ToDictionary(p => p.Key, p => new PointD(p.Value.Center.X, -p.Value.Center.Y));
		}

		private static void ClearBends(LayoutGraph graph)
		{
			foreach (var edge in graph.Edges)
				graph.SetPoints(edge, Enumerable.Empty<PointD>());
		}
	}

	/// <summary>Runs a layout on a graph control's graph and fits the view to the result.</summary>
	public class LayoutExecutor
	{
		/// <summary>An executor of the layout on the control's graph.</summary>
		public LayoutExecutor(GraphControl graphControl, ILayoutAlgorithm layout) : this(graphControl, graphControl?.Graph, layout)
		{
		}

		/// <summary>An executor of the layout on the graph, shown in the control.</summary>
		public LayoutExecutor(GraphControl graphControl, IGraph graph, ILayoutAlgorithm layout)
		{
			GraphControl = graphControl;
			Graph = graph;
			Layout = layout;
		}

		/// <summary>The control.</summary>
		public GraphControl GraphControl { get; }

		/// <summary>The graph laid out.</summary>
		public IGraph Graph { get; }

		/// <summary>The layout.</summary>
		public ILayoutAlgorithm Layout { get; }

		/// <summary>Extra data for the layout.</summary>
		public LayoutData LayoutData { get; set; }

		/// <summary>The duration of the change (the stand-in applies the result at once).</summary>
		public TimeSpan Duration { get; set; }

		/// <summary>The duration of the change (the same as <see cref="Duration"/>).</summary>
		public TimeSpan AnimationDuration
		{
			get => Duration;
			set => Duration = value;
		}

		/// <summary>Whether the view follows the new layout.</summary>
		public bool AnimateViewport { get; set; }

		/// <summary>Whether the view is fitted to the new layout.</summary>
		public bool FitContent { get; set; }

		/// <summary>Whether the control's content rectangle is recomputed afterwards.</summary>
		public bool UpdateContentRect { get; set; } = true;

		/// <summary>Whether the change is eased.</summary>
		public bool EasedAnimation { get; set; }

		/// <summary>Whether edge labels are animated.</summary>
		public bool AnimateEdgeLabels { get; set; }

		/// <summary>Whether user input cancels the animation.</summary>
		public bool CancelOnUserInput { get; set; }

		/// <summary>Whether the viewport limiter is respected.</summary>
		public bool ConsiderViewportLimiter { get; set; }

		/// <summary>Whether the layout is computed on another thread (the stand-in runs it in place).</summary>
		public bool RunInThread { get; set; }

		/// <summary>Whether the executor is running.</summary>
		public bool Running { get; private set; }

		/// <summary>The easing of the view change.</summary>
		public IEasingFunction ViewportAnimationEasingFunction { get; set; }

		/// <summary>Raised after the layout was applied.</summary>
		public event EventHandler LayoutFinished;

		/// <summary>The animation that moves the view to the bounds.</summary>
		protected virtual yWorks.Geometry.IAnimation CreateViewportAnimation(RectD targetBounds) => new ViewportAnimation(GraphControl, targetBounds, Duration);

		/// <summary>Runs the layout, writes the result to the graph and moves the view.</summary>
		public Task Start()
		{
			if (Running)
				return Task.CompletedTask;
			Running = true;
			try
			{
				Graph.ApplyLayout(Layout, LayoutData);
				if (GraphControl != null)
				{
					if (UpdateContentRect || FitContent || AnimateViewport)
						GraphControl.UpdateContentRect(InsetsD.Empty);
					if (FitContent || AnimateViewport)
					{
						var animation = CreateViewportAnimation(GraphControl.ContentRect);
						if (animation != null)
						{
							animation.Initialize();
							animation.Animate(1);
							animation.CleanUp();
						}
					}
					GraphControl.Invalidate();
				}
			}
			finally
			{
				Running = false;
			}
			LayoutFinished?.Invoke(this, EventArgs.Empty);
			return Task.CompletedTask;
		}
	}

	/// <summary>Runs a layout on a graph control's graph (the older executor of the program).</summary>
	public class Executor
	{
		/// <summary>An executor of the layout on the control's graph.</summary>
		public Executor(GraphControl graphControl, ILayoutAlgorithm layout)
		{
			GraphControl = graphControl;
			Layout = layout;
		}

		/// <summary>The control.</summary>
		public GraphControl GraphControl { get; }

		/// <summary>The layout.</summary>
		public ILayoutAlgorithm Layout { get; }

		/// <summary>The duration of the change (the stand-in applies the result at once).</summary>
		public TimeSpan AnimationDuration { get; set; }

		/// <summary>Whether the layout is applied to the graph.</summary>
		public bool ShouldApplyLayout { get; set; } = true;

		/// <summary>Whether the content rectangle is recomputed and the view moved to it.</summary>
		public bool ShouldApplyContentRect { get; set; }

		/// <summary>Whether every label is kept visible.</summary>
		public bool ShouldAllLabelsBeVisible { get; set; }

		/// <summary>Whether only the changes are animated.</summary>
		public bool ShouldCalculateDeltas { get; set; }

		/// <summary>The easing of the view change.</summary>
		protected IEasingFunction ViewPortAnimationEasingFunction { get; set; }

		/// <summary>Raised after the layout was applied.</summary>
		public event EventHandler LayoutFinished;

		/// <summary>The smoothing at the end of the view change.</summary>
		protected double EndAnimationSmoothingFactory() => 1.0;

		/// <summary>The animation that moves the view to the bounds.</summary>
		protected virtual yWorks.Canvas.AnimationObject CreateViewportAnimation(RectD targetBounds) =>
			new yWorks.Canvas.RectangleAnimationObject(GraphControl, targetBounds, EndAnimationSmoothingFactory());

		/// <summary>Runs the layout, writes the result to the graph and moves the view.</summary>
		public Task Start()
		{
			if (ShouldApplyLayout)
				GraphControl?.Graph.ApplyLayout(Layout, null);
			if (GraphControl != null && ShouldApplyContentRect)
			{
				GraphControl.UpdateContentRect(InsetsD.Empty);
				var animation = CreateViewportAnimation(GraphControl.ContentRect);
				if (animation != null)
				{
					animation.Initialize();
					animation.Animate(1);
					animation.CleanUp();
				}
			}
			GraphControl?.Invalidate();
			LayoutFinished?.Invoke(this, EventArgs.Empty);
			return Task.CompletedTask;
		}
	}
}
