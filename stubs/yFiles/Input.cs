// Stand-in for the yFiles input modes (namespace yWorks.Controls.Input; the types that callers
// name without importing it stand in the namespaces they do import: the context in
// yWorks.Controls, animations in yWorks.Geometry, position handlers, port candidates and edge
// creation in yWorks.Graph, the multi-selection keys in yWorks.Input): the editor input mode with
// its child modes (click, move, handles, edge creation, hover, context menu), snapping, grids,
// event data. Written from the desktop program's
// calls. The modes keep their settings and raise their events; the editor mode hit-tests clicks
// on the control and selects items, and edge creation creates the edge through the edge creator.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using yWorks.Controls;
using yWorks.Controls.Input;
using yWorks.Geometry;
using yWorks.Graph;
using yWorks.Graph.Styles;
using yWorks.Input;

namespace yWorks.Geometry
{

	/// <summary>An animation that runs over time.</summary>
	public interface IAnimation
	{
		/// <summary>The duration the animation wants.</summary>
		TimeSpan PreferredDuration { get; }

		/// <summary>Prepares the animation.</summary>
		void Initialize();

		/// <summary>Shows the state at the time (0 to 1).</summary>
		void Animate(double time);

		/// <summary>Ends the animation.</summary>
		void CleanUp();
	}
}

namespace yWorks.Graph
{
	/// <summary>Moves an item while the user drags it.</summary>
	public interface IPositionHandler
	{
		/// <summary>The current location of the item.</summary>
		IPoint Location { get; }

		/// <summary>Starts a drag.</summary>
		void InitializeDrag(IInputModeContext context);

		/// <summary>Moves the item during the drag.</summary>
		void HandleMove(IInputModeContext context, PointD originalLocation, PointD newLocation);

		/// <summary>Puts the item back when the drag is cancelled.</summary>
		void CancelDrag(IInputModeContext context, PointD originalLocation);

		/// <summary>Ends the drag at the new location.</summary>
		void DragFinished(IInputModeContext context, PointD originalLocation, PointD newLocation);
	}

	/// <summary>Moves a node by moving its bounds.</summary>
	internal sealed class NodePositionHandler : IPositionHandler, IPoint
	{
		private readonly INode node;
		private IGraph graph;

		public NodePositionHandler(INode node)
		{
			this.node = node;
		}

		public IPoint Location => this;

		double IPoint.X => node.Layout.X;

		double IPoint.Y => node.Layout.Y;

		public void InitializeDrag(IInputModeContext context)
		{
			graph = context?.Graph;
		}

		public void HandleMove(IInputModeContext context, PointD originalLocation, PointD newLocation)
		{
			(graph ?? context?.Graph)?.SetNodeLayout(node, new RectD(newLocation, node.Layout.ToSizeD()));
		}

		public void CancelDrag(IInputModeContext context, PointD originalLocation) => HandleMove(context, originalLocation, originalLocation);

		public void DragFinished(IInputModeContext context, PointD originalLocation, PointD newLocation) => HandleMove(context, originalLocation, newLocation);
	}

	/// <summary>A place where an edge can connect: an existing port or one that can be made.</summary>
	public interface IPortCandidate
	{
		/// <summary>The node or edge that has (or will have) the port.</summary>
		IPortOwner Owner { get; }

		/// <summary>The existing port, or null.</summary>
		IPort Port { get; }

		/// <summary>Where the port lies.</summary>
		IPortLocationModelParameter LocationParameter { get; }

		/// <summary>Makes the port (or gives the existing one).</summary>
		IPort CreatePort(IInputModeContext context);
	}

	/// <summary>A port candidate at a parameter of an owner.</summary>
	public class DefaultPortCandidate : IPortCandidate
	{
		/// <summary>A candidate for a new port.</summary>
		public DefaultPortCandidate(IPortOwner owner, IPortLocationModelParameter locationParameter)
		{
			Owner = owner;
			LocationParameter = locationParameter;
		}

		/// <summary>A candidate for an existing port.</summary>
		public DefaultPortCandidate(IPort port)
		{
			Port = port;
			Owner = port.Owner;
			LocationParameter = port.LocationParameter;
		}

		/// <inheritdoc />
		public IPortOwner Owner { get; }

		/// <inheritdoc />
		public IPort Port { get; }

		/// <inheritdoc />
		public IPortLocationModelParameter LocationParameter { get; }

		/// <inheritdoc />
		public IPort CreatePort(IInputModeContext context)
		{
			if (Port != null)
				return Port;
			var graph = context?.Graph ?? (context?.CanvasControl as GraphControl)?.Graph;
			return graph?.AddPort(Owner, LocationParameter, null, null);
		}
	}

	/// <summary>Gives the port candidates of an item.</summary>
	public interface IPortCandidateProvider
	{
		/// <summary>The candidates where an edge can start.</summary>
		IEnumerable<IPortCandidate> GetSourcePortCandidates(IInputModeContext context);

		/// <summary>The candidates where an edge from the source can end.</summary>
		IEnumerable<IPortCandidate> GetTargetPortCandidates(IInputModeContext context, IPortCandidate source);
	}

	/// <summary>Base of port candidate providers: both directions give the same candidates by default.</summary>
	public abstract class PortCandidateProviderBase : IPortCandidateProvider
	{
		/// <summary>The candidates of the item.</summary>
		protected abstract IEnumerable<IPortCandidate> GetPortCandidates(IInputModeContext context);

		/// <inheritdoc />
		public virtual IEnumerable<IPortCandidate> GetSourcePortCandidates(IInputModeContext context) => GetPortCandidates(context);

		/// <inheritdoc />
		public virtual IEnumerable<IPortCandidate> GetTargetPortCandidates(IInputModeContext context, IPortCandidate source) => GetPortCandidates(context);

		/// <summary>The target candidates without a source.</summary>
		public IEnumerable<IPortCandidate> GetTargetPortCandidates(IInputModeContext context) => GetTargetPortCandidates(context, null);
	}

	/// <summary>Port candidate providers of a special kind.</summary>
	public static class PortCandidateProvider
	{
		/// <summary>A provider that gives no candidates, so that no edge starts or ends at the item.</summary>
		public static readonly IPortCandidateProvider Missing = new NoCandidates();

		private sealed class NoCandidates : IPortCandidateProvider
		{
			public IEnumerable<IPortCandidate> GetSourcePortCandidates(IInputModeContext context) => Enumerable.Empty<IPortCandidate>();

			public IEnumerable<IPortCandidate> GetTargetPortCandidates(IInputModeContext context, IPortCandidate source) => Enumerable.Empty<IPortCandidate>();
		}
	}

	/// <summary>Factories of the usual port candidate providers.</summary>
	public static class PortCandidateProviders
	{
		/// <summary>One candidate in the node's centre.</summary>
		public static PortCandidateProviderBase FromNodeCenter(INode node) => new CenterProvider(node);

		private sealed class CenterProvider : PortCandidateProviderBase
		{
			private readonly INode node;

			public CenterProvider(INode node)
			{
				this.node = node;
			}

			protected override IEnumerable<IPortCandidate> GetPortCandidates(IInputModeContext context)
			{
				yield return new DefaultPortCandidate(node, FreeNodePortLocationModel.NodeCenterAnchored);
			}
		}
	}
}

namespace yWorks.Controls.Input
{
	/// <summary>Decides which of several input modes may run.</summary>
	public class ConcurrencyController
	{
		/// <summary>Whether the mode may run now.</summary>
		public bool Enabled { get; set; } = true;
	}

	/// <summary>A mode that handles the user's gestures on a canvas.</summary>
	public interface IInputMode
	{
		/// <summary>Whether the mode is on.</summary>
		bool Enabled { get; set; }

		/// <summary>The order among sibling modes: lower runs first.</summary>
		int Priority { get; set; }

		/// <summary>The context the mode was installed with.</summary>
		IInputModeContext InputModeContext { get; }

		/// <summary>Attaches the mode to a canvas.</summary>
		void Install(IInputModeContext context, ConcurrencyController controller);

		/// <summary>Detaches the mode.</summary>
		void Uninstall(IInputModeContext context);

		/// <summary>Cancels a running gesture.</summary>
		void Cancel();

		/// <summary>Ends a running gesture; false if it can't be ended now.</summary>
		bool TryStop();
	}

	/// <summary>An input mode context of a canvas.</summary>
	public class InputModeContext : IInputModeContext, IHitTestContext
	{
		/// <summary>The context of the mode on the canvas.</summary>
		public InputModeContext(CanvasControl canvas, IInputMode parent)
		{
			CanvasControl = canvas;
			ParentInputMode = parent;
		}

		/// <inheritdoc />
		public CanvasControl CanvasControl { get; }

		/// <inheritdoc />
		public object Source => CanvasControl;

		/// <inheritdoc />
		public IInputMode ParentInputMode { get; }

		/// <inheritdoc />
		public IGraph Graph => (CanvasControl as GraphControl)?.Graph;

		/// <inheritdoc />
		public double Zoom => CanvasControl?.Zoom ?? 1;

		/// <inheritdoc />
		public double HitTestRadius => CanvasControl?.HitTestRadius ?? 3;

		/// <inheritdoc />
		public object Lookup(Type type) => type.IsInstanceOfType(this) ? this : CanvasControl?.Lookup(type);
	}

	/// <summary>Tells whether a location hits something.</summary>
	public interface IHitTestable
	{
		/// <summary>Whether the location hits.</summary>
		bool IsHit(IInputModeContext context, PointD location);
	}

	/// <summary>The kinds of graph items, as flags.</summary>
	[Flags]
	public enum GraphItemTypes
	{
		/// <summary>None.</summary>
		None = 0,

		/// <summary>Nodes.</summary>
		Node = 1,

		/// <summary>Edges.</summary>
		Edge = 2,

		/// <summary>Node labels.</summary>
		NodeLabel = 4,

		/// <summary>Edge labels.</summary>
		EdgeLabel = 8,

		/// <summary>Ports.</summary>
		Port = 16,

		/// <summary>Bends.</summary>
		Bend = 32,

		/// <summary>All labels.</summary>
		Label = NodeLabel | EdgeLabel,

		/// <summary>Everything.</summary>
		All = Node | Edge | Label | Port | Bend
	}

	/// <summary>When port candidates are shown.</summary>
	[Flags]
	public enum ShowPortCandidates
	{
		/// <summary>Never.</summary>
		None = 0,

		/// <summary>At the source.</summary>
		Source = 1,

		/// <summary>At the target.</summary>
		Target = 2,

		/// <summary>At both ends.</summary>
		All = 3
	}


	/// <summary>Event data of an input mode.</summary>
	public class InputModeEventArgs : EventArgs
	{
		/// <summary>Creates the event data.</summary>
		public InputModeEventArgs(IInputModeContext context)
		{
			Context = context;
		}

		/// <summary>The context of the mode.</summary>
		public IInputModeContext Context { get; }
	}

	/// <summary>Event data of a click.</summary>
	public class ClickEventArgs : InputModeEventArgs
	{
		/// <summary>Creates the event data.</summary>
		public ClickEventArgs(IInputModeContext context, PointD location) : base(context)
		{
			Location = location;
		}

		/// <summary>The clicked location in world coordinates.</summary>
		public PointD Location { get; }

		/// <summary>Whether a handler dealt with the click.</summary>
		public bool Handled { get; set; }
	}

	/// <summary>Event data of a clicked item.</summary>
	public class ItemClickedEventArgs<T> : ItemEventArgs<T>
	{
		/// <summary>Creates the event data.</summary>
		public ItemClickedEventArgs(T item, PointD location) : base(item)
		{
			Location = location;
		}

		/// <summary>The clicked location in world coordinates.</summary>
		public PointD Location { get; }

		/// <summary>Whether a handler dealt with the click.</summary>
		public bool Handled { get; set; }
	}

	/// <summary>Event data of a change of the item under the mouse.</summary>
	public class HoveredItemChangedEventArgs : ItemEventArgs<IModelItem>
	{
		/// <summary>Creates the event data.</summary>
		public HoveredItemChangedEventArgs(IModelItem item, IModelItem oldItem) : base(item)
		{
			OldItem = oldItem;
		}

		/// <summary>The item under the mouse before.</summary>
		public IModelItem OldItem { get; }
	}

	/// <summary>Event data for filling the context menu of an item.</summary>
	public class PopulateItemContextMenuEventArgs<T> : ItemEventArgs<T>
	{
		/// <summary>Creates the event data.</summary>
		public PopulateItemContextMenuEventArgs(IInputModeContext context, PointD queryLocation, T item, ContextMenu menu) : base(item)
		{
			Context = context;
			QueryLocation = queryLocation;
			Menu = menu;
		}

		/// <summary>The context of the mode.</summary>
		public IInputModeContext Context { get; }

		/// <summary>Where the menu was asked for.</summary>
		public PointD QueryLocation { get; }

		/// <summary>The menu to fill.</summary>
		public ContextMenu Menu { get; }

		/// <summary>The menu to fill (the same as <see cref="Menu"/>).</summary>
		public ContextMenu MenuContextElement => Menu;

		/// <summary>Whether the menu is shown.</summary>
		public bool ShowMenu { get; set; }

		/// <summary>Whether a handler dealt with the menu.</summary>
		public bool Handled { get; set; }
	}

	/// <summary>Event data for the tool tip of an item.</summary>
	public class QueryItemToolTipEventArgs<T> : ItemEventArgs<T>
	{
		/// <summary>Creates the event data.</summary>
		public QueryItemToolTipEventArgs(IInputModeContext context, PointD queryLocation, T item) : base(item)
		{
			Context = context;
			QueryLocation = queryLocation;
		}

		/// <summary>The context of the mode.</summary>
		public IInputModeContext Context { get; }

		/// <summary>Where the tool tip was asked for.</summary>
		public PointD QueryLocation { get; }

		/// <summary>The tool tip's content.</summary>
		public object ToolTip { get; set; }

		/// <summary>Whether a handler dealt with the tool tip.</summary>
		public bool Handled { get; set; }
	}

	/// <summary>Event data of the start of an edge creation: the preview edge.</summary>
	public class EdgeCreationStartEventArgs : EdgeEventArgs
	{
		/// <summary>Creates the event data.</summary>
		public EdgeCreationStartEventArgs(IInputModeContext context, IEdge previewEdge) : base(previewEdge)
		{
			Context = context;
		}

		/// <summary>The context of the mode.</summary>
		public IInputModeContext Context { get; }
	}

	/// <summary>Event data of a mouse event on the canvas.</summary>
	public class Mouse2DEventArgs : EventArgs
	{
		/// <summary>Creates the event data.</summary>
		public Mouse2DEventArgs(object source, PointD location, int wheelDelta)
		{
			Source = source;
			Location = location;
			WheelDelta = wheelDelta;
			DeltaX = wheelDelta;
		}

		/// <summary>The control.</summary>
		public object Source { get; }

		/// <summary>The location in world coordinates.</summary>
		public PointD Location { get; }

		/// <summary>The wheel turn (120 a step).</summary>
		public int WheelDelta { get; }

		/// <summary>The wheel turn (the same as <see cref="WheelDelta"/>).</summary>
		public double DeltaX { get; }

		/// <summary>The modifier keys held.</summary>
		public ModifierKeys Modifiers => Keyboard.Modifiers;

		/// <summary>The modifier keys held (the same as <see cref="Modifiers"/>).</summary>
		public ModifierKeys ModifierState => Modifiers;

		/// <summary>The wheel turn in steps (one notch: 1).</summary>
		public double ScrollValue => WheelDelta / 120.0;

		/// <summary>Whether a handler dealt with the event.</summary>
		public bool Handled { get; set; }
	}

	/// <summary>Event data of a dragged node.</summary>
	public class NodeDraggedEventArgs : ItemEventArgs<INode>
	{
		/// <summary>Creates the event data.</summary>
		public NodeDraggedEventArgs(INode node) : base(node)
		{
		}
	}

	/// <summary>Base of the input modes: settings, context and concurrency.</summary>
	public abstract class InputModeBase : IInputMode
	{
		/// <inheritdoc />
		public bool Enabled { get; set; } = true;

		/// <inheritdoc />
		public int Priority { get; set; }

		/// <inheritdoc />
		public IInputModeContext InputModeContext { get; private set; }

		/// <summary>The context the mode was installed with.</summary>
		protected IInputModeContext Context => InputModeContext;

		/// <summary>The controller the mode was installed with.</summary>
		protected ConcurrencyController Controller { get; private set; }

		/// <summary>The graph of the context.</summary>
		protected IGraph Graph => InputModeContext?.Graph;

		/// <summary>Whether the mode is installed.</summary>
		public bool Installed => InputModeContext != null;

		/// <inheritdoc />
		public virtual void Install(IInputModeContext context, ConcurrencyController controller)
		{
			InputModeContext = context;
			Controller = controller ?? new ConcurrencyController();
		}

		/// <inheritdoc />
		public virtual void Uninstall(IInputModeContext context)
		{
			InputModeContext = null;
			Controller = null;
		}

		/// <inheritdoc />
		public virtual void Cancel()
		{
			OnCanceled();
		}

		/// <inheritdoc />
		public virtual bool TryStop()
		{
			OnStopped();
			return true;
		}

		/// <summary>Called after the gesture was cancelled.</summary>
		protected virtual void OnCanceled()
		{
			Canceled?.Invoke(this, new InputModeEventArgs(InputModeContext));
		}

		/// <summary>Called after the gesture was stopped.</summary>
		protected virtual void OnStopped()
		{
		}

		/// <summary>Raised after the gesture was cancelled.</summary>
		public event EventHandler<InputModeEventArgs> Canceled;
	}

	/// <summary>Runs several child modes side by side.</summary>
	public class MultiplexingInputMode : InputModeBase
	{
		private readonly List<IInputMode> modes = new List<IInputMode>();

		/// <summary>The cursor shown while no child mode sets one.</summary>
		public Cursor DefaultCursor { get; set; }

		/// <summary>Adds a child mode.</summary>
		public void Add(IInputMode mode)
		{
			if (mode == null || modes.Contains(mode))
				return;
			modes.Add(mode);
			if (InputModeContext != null)
				mode.Install(new InputModeContext(InputModeContext.CanvasControl, this), new ConcurrencyController());
		}

		/// <summary>Removes a child mode.</summary>
		public void Remove(IInputMode mode)
		{
			if (mode != null && modes.Remove(mode) && mode.InputModeContext != null)
				mode.Uninstall(mode.InputModeContext);
		}

		/// <inheritdoc />
		public override void Install(IInputModeContext context, ConcurrencyController controller)
		{
			base.Install(context, controller);
			if (DefaultCursor != null && context?.CanvasControl != null)
				context.CanvasControl.Cursor = DefaultCursor;
			foreach (var mode in modes)
				mode.Install(new InputModeContext(context?.CanvasControl, this), new ConcurrencyController());
		}

		/// <inheritdoc />
		public override void Uninstall(IInputModeContext context)
		{
			foreach (var mode in modes)
				if (mode.InputModeContext != null)
					mode.Uninstall(mode.InputModeContext);
			base.Uninstall(context);
		}

		/// <inheritdoc />
		public override void Cancel()
		{
			foreach (var mode in modes)
				mode.Cancel();
			base.Cancel();
		}
	}

	/// <summary>Recognizes clicks, right clicks and double clicks on the canvas.</summary>
	public class ClickInputMode : InputModeBase
	{
		/// <summary>Raised after a left click.</summary>
		public event EventHandler<ClickEventArgs> Clicked;

		/// <summary>Raised after a left click.</summary>
		public event EventHandler<ClickEventArgs> LeftClicked;

		/// <summary>Raised after a right click.</summary>
		public event EventHandler<ClickEventArgs> RightClicked;

		/// <summary>Raised after a double click.</summary>
		public event EventHandler<ClickEventArgs> DoubleClicked;

		/// <inheritdoc />
		public override void Install(IInputModeContext context, ConcurrencyController controller)
		{
			base.Install(context, controller);
			if (context?.CanvasControl != null)
				context.CanvasControl.PreviewMouseUp += OnMouseUp;
		}

		/// <inheritdoc />
		public override void Uninstall(IInputModeContext context)
		{
			if (context?.CanvasControl != null)
				context.CanvasControl.PreviewMouseUp -= OnMouseUp;
			base.Uninstall(context);
		}

		private void OnMouseUp(object sender, MouseButtonEventArgs e)
		{
			var canvas = InputModeContext?.CanvasControl;
			if (!Enabled || canvas == null)
				return;
			var args = new ClickEventArgs(InputModeContext, canvas.ToWorldCoordinates(e.GetPosition(canvas)));
			if (e.ChangedButton == MouseButton.Right)
			{
				RightClicked?.Invoke(this, args);
				return;
			}
			if (e.ChangedButton != MouseButton.Left)
				return;
			if (e.ClickCount >= 2)
			{
				DoubleClicked?.Invoke(this, args);
				return;
			}
			Clicked?.Invoke(this, args);
			LeftClicked?.Invoke(this, args);
		}
	}

	/// <summary>Tells which item lies under the mouse.</summary>
	public class ItemHoverInputMode : InputModeBase
	{
		private IModelItem current;

		/// <summary>The kinds of items that count.</summary>
		public GraphItemTypes HoverItems { get; set; } = GraphItemTypes.All;

		/// <summary>The cursor shown over a valid item.</summary>
		public Cursor HoverCursor { get; set; }

		/// <summary>Raised after the item under the mouse changed.</summary>
		public event EventHandler<HoveredItemChangedEventArgs> HoveredItemChanged;

		/// <summary>Whether the item counts: its kind is among <see cref="HoverItems"/>.</summary>
		protected virtual bool IsValidHoverItem(IModelItem item)
		{
			switch (item)
			{
				case INode _: return (HoverItems & GraphItemTypes.Node) != 0;
				case IEdge _: return (HoverItems & GraphItemTypes.Edge) != 0;
				case ILabel l: return (HoverItems & (l.Owner is INode ? GraphItemTypes.NodeLabel : GraphItemTypes.EdgeLabel)) != 0;
				case IPort _: return (HoverItems & GraphItemTypes.Port) != 0;
				case IBend _: return (HoverItems & GraphItemTypes.Bend) != 0;
				default: return false;
			}
		}

		/// <inheritdoc />
		public override void Install(IInputModeContext context, ConcurrencyController controller)
		{
			base.Install(context, controller);
			if (context?.CanvasControl != null)
				context.CanvasControl.MouseMove += OnMouseMove;
		}

		/// <inheritdoc />
		public override void Uninstall(IInputModeContext context)
		{
			if (context?.CanvasControl != null)
			{
				context.CanvasControl.MouseMove -= OnMouseMove;
				context.CanvasControl.Cursor = null;
			}
			current = null;
			base.Uninstall(context);
		}

		private void OnMouseMove(object sender, MouseEventArgs e)
		{
			var canvas = InputModeContext?.CanvasControl as GraphControl;
			if (!Enabled || canvas == null)
				return;
			var location = canvas.ToWorldCoordinates(e.GetPosition(canvas));
			var item = GraphHitTester.HitItems(InputModeContext, canvas.Graph, location).FirstOrDefault(IsValidHoverItem);
			if (item == current)
				return;
			var old = current;
			current = item;
			canvas.Cursor = item != null ? HoverCursor : null;
			HoveredItemChanged?.Invoke(this, new HoveredItemChangedEventArgs(item, old));
		}
	}

	/// <summary>Finds the items of a graph at a location.</summary>
	internal static class GraphHitTester
	{
		/// <summary>The items at the location, the topmost (labels, nodes, edges) first.</summary>
		public static IEnumerable<IModelItem> HitItems(IInputModeContext context, IGraph graph, PointD location)
		{
			if (graph == null)
				yield break;
			var hit = context as IHitTestContext ?? new HitTestContext(context);
			foreach (var label in graph.Labels.Reverse())
				if (label.Style?.Renderer?.GetHitTestable(label, label.Style)?.IsHit(hit, location) ?? label.Layout.GetBounds().Contains(location))
					yield return label;
			foreach (var node in graph.Nodes.Reverse())
				if (node.Style?.Renderer?.GetHitTestable(node, node.Style)?.IsHit(hit, location) ?? node.Layout.ToRectD().Contains(location))
					yield return node;
			foreach (var edge in graph.Edges.Reverse())
				if (edge.Style?.Renderer?.GetHitTestable(edge, edge.Style)?.IsHit(hit, location) ?? false)
					yield return edge;
		}
	}

	/// <summary>Moves the selected items when the user drags them.</summary>
	public class MoveInputMode : InputModeBase
	{
		/// <summary>The items moved by the last drag.</summary>
		public IEnumerable<IModelItem> Items { get; internal set; } = Enumerable.Empty<IModelItem>();

		/// <summary>Raised when a drag starts.</summary>
		public event EventHandler<InputModeEventArgs> DragStarted;

		/// <summary>Raised while dragging.</summary>
		public event EventHandler<InputModeEventArgs> Dragging;

		/// <summary>Raised when a drag ended.</summary>
		public event EventHandler<InputModeEventArgs> DragFinished;

		/// <summary>Moves the items by the delta through their position handlers, as one finished drag.</summary>
		public void MoveItems(IEnumerable<IModelItem> items, PointD delta)
		{
			Items = items.ToArray();
			var args = new InputModeEventArgs(InputModeContext);
			DragStarted?.Invoke(this, args);
			foreach (var node in Items.OfType<INode>())
			{
				var handler = node.Lookup(typeof(IPositionHandler)) as IPositionHandler ?? new NodePositionHandler(node);
				var start = handler.Location.ToPointD();
				handler.InitializeDrag(InputModeContext);
				handler.HandleMove(InputModeContext, start, start + delta);
				handler.DragFinished(InputModeContext, start, start + delta);
			}
			Dragging?.Invoke(this, args);
			DragFinished?.Invoke(this, args);
		}
	}

	/// <summary>Moves items that are not selected when the user drags them.</summary>
	public class MoveUnselectedInputMode : MoveInputMode
	{
	}

	/// <summary>Drags the handles of items (resizing nodes, moving bends).</summary>
	public class HandleInputMode : InputModeBase
	{
		/// <summary>Raised when a handle drag starts.</summary>
		public event EventHandler<InputModeEventArgs> DragStarted;

		/// <summary>Raised while a handle is dragged.</summary>
		public event EventHandler<InputModeEventArgs> DraggingHandle;

		/// <summary>Raised when a handle drag ended.</summary>
		public event EventHandler<InputModeEventArgs> DragFinished;
	}

	/// <summary>Shows the context menu of the canvas.</summary>
	public class ContextMenuInputMode : InputModeBase
	{
		/// <summary>The menu shown.</summary>
		public ContextMenu Menu { get; set; }
	}

	/// <summary>Creates an edge from a source port candidate to a target port candidate.</summary>
	public delegate IEdge EdgeCreator(IInputModeContext context, IGraph graph, IPortCandidate sourcePortCandidate, IPortCandidate targetPortCandidate, IEdge templateEdge);

	/// <summary>The full editor mode: selection, moving, handles, edge creation, clicks, context menu, snapping.</summary>
	public class GraphEditorInputMode : MultiplexingInputMode
	{
		private SnapContext snapContext;

		/// <summary>Creates the mode with its child modes.</summary>
		public GraphEditorInputMode()
		{
			ClickInputMode = new ClickInputMode { Priority = 10 };
			MoveInputMode = new MoveInputMode { Priority = 40 };
			MoveUnselectedInputMode = new MoveUnselectedInputMode { Priority = 41, Enabled = false };
			HandleInputMode = new HandleInputMode { Priority = 30 };
			CreateEdgeInputMode = new CreateEdgeInputMode { Priority = 45 };
			ContextMenuInputMode = new ContextMenuInputMode { Priority = 60 };
			ItemHoverInputMode = new ItemHoverInputMode { Priority = 55, Enabled = false };
			Add(ClickInputMode);
			Add(MoveInputMode);
			Add(MoveUnselectedInputMode);
			Add(HandleInputMode);
			Add(CreateEdgeInputMode);
			Add(ContextMenuInputMode);
			Add(ItemHoverInputMode);
			ClickInputMode.LeftClicked += OnLeftClicked;
			ClickInputMode.RightClicked += OnRightClicked;
			ClickInputMode.DoubleClicked += OnDoubleClicked;
		}

		/// <summary>Recognizes clicks.</summary>
		public ClickInputMode ClickInputMode { get; }

		/// <summary>Moves the selected items.</summary>
		public MoveInputMode MoveInputMode { get; }

		/// <summary>Moves items that are not selected.</summary>
		public MoveUnselectedInputMode MoveUnselectedInputMode { get; }

		/// <summary>Drags handles.</summary>
		public HandleInputMode HandleInputMode { get; }

		/// <summary>Creates edges.</summary>
		public CreateEdgeInputMode CreateEdgeInputMode { get; }

		/// <summary>Shows context menus.</summary>
		public ContextMenuInputMode ContextMenuInputMode { get; }

		/// <summary>Tracks the item under the mouse.</summary>
		public ItemHoverInputMode ItemHoverInputMode { get; }

		/// <summary>Which key adds to the selection.</summary>
		public MultiSelectionRecognizers MultiSelectionRecognizer { get; set; } = MultiSelectionRecognizers.Ctrl;

		/// <summary>Whether cut, copy and paste are on.</summary>
		public bool AllowClipboardOperations { get; set; } = true;

		/// <summary>The snapping (shared with edge creation).</summary>
		public SnapContext SnapContext
		{
			get => snapContext;
			set
			{
				snapContext = value;
				CreateEdgeInputMode.SnapContext = value;
			}
		}

		/// <summary>Raised after a left click on an item.</summary>
		public event EventHandler<ItemClickedEventArgs<IModelItem>> ItemClicked;

		/// <summary>Raised after a left click on an item.</summary>
		public event EventHandler<ItemClickedEventArgs<IModelItem>> ItemLeftClicked;

		/// <summary>Raised after a right click on an item.</summary>
		public event EventHandler<ItemClickedEventArgs<IModelItem>> ItemRightClicked;

		/// <summary>Raised after a double click on an item.</summary>
		public event EventHandler<ItemClickedEventArgs<IModelItem>> ItemDoubleClicked;

		/// <summary>Raised after a click on the empty canvas.</summary>
		public event EventHandler<ClickEventArgs> CanvasClicked;

		/// <summary>Raised to fill the context menu of an item.</summary>
		public event EventHandler<PopulateItemContextMenuEventArgs<IModelItem>> PopulateItemContextMenu;

		/// <summary>Raised to ask for the tool tip of an item.</summary>
		public event EventHandler<QueryItemToolTipEventArgs<IModelItem>> QueryItemToolTip;

		/// <summary>Raised after items were deleted.</summary>
		public event EventHandler<ItemEventArgs<IModelItem>> DeletedItem;

		/// <summary>Raised after a node was dragged.</summary>
		public event EventHandler<NodeDraggedEventArgs> NodeDragged;

		/// <summary>Brings the child modes into their initial state.</summary>
		public void Initialize()
		{
		}

		private GraphControl Control => InputModeContext?.CanvasControl as GraphControl;

		private IModelItem HitItem(PointD location) => GraphHitTester.HitItems(InputModeContext, Control?.Graph, location).FirstOrDefault();

		private bool IsMultiSelect()
		{
			switch (MultiSelectionRecognizer)
			{
				case MultiSelectionRecognizers.Ctrl: return (Keyboard.Modifiers & ModifierKeys.Control) != 0;
				case MultiSelectionRecognizers.Shift: return (Keyboard.Modifiers & ModifierKeys.Shift) != 0;
				default: return false;
			}
		}

		private void OnLeftClicked(object sender, ClickEventArgs e)
		{
			if (!Enabled || Control == null)
				return;
			var item = HitItem(e.Location);
			if (item == null)
			{
				CanvasClicked?.Invoke(this, e);
				if (!e.Handled)
					Control.Selection.Clear();
				return;
			}
			var args = new ItemClickedEventArgs<IModelItem>(item, e.Location);
			ItemClicked?.Invoke(this, args);
			ItemLeftClicked?.Invoke(this, args);
			if (args.Handled)
				return;
			if (!IsMultiSelect())
				Control.Selection.Clear();
			Control.Selection.SetSelected(item, !Control.Selection.IsSelected(item) || !IsMultiSelect());
			Control.CurrentItem = item;
		}

		private void OnRightClicked(object sender, ClickEventArgs e)
		{
			if (!Enabled || Control == null)
				return;
			var item = HitItem(e.Location);
			if (item != null)
				ItemRightClicked?.Invoke(this, new ItemClickedEventArgs<IModelItem>(item, e.Location));
			var menu = ContextMenuInputMode.Menu ?? new ContextMenu();
			var args = new PopulateItemContextMenuEventArgs<IModelItem>(InputModeContext, e.Location, item, menu);
			PopulateItemContextMenu?.Invoke(this, args);
			if (args.ShowMenu && ContextMenuInputMode.Enabled && menu.Items.Count > 0)
			{
				menu.PlacementTarget = Control;
				menu.IsOpen = true;
			}
		}

		private void OnDoubleClicked(object sender, ClickEventArgs e)
		{
			if (!Enabled || Control == null)
				return;
			var item = HitItem(e.Location);
			if (item != null)
			{
				Control.CurrentItem = item;
				ItemDoubleClicked?.Invoke(this, new ItemClickedEventArgs<IModelItem>(item, e.Location));
			}
		}
	}

	/// <summary>The snapping of moved items.</summary>
	public class SnapContext
	{
		/// <summary>Whether snapping is on.</summary>
		public bool Enabled { get; set; } = true;
	}

	/// <summary>The snapping of graph items, to each other and to a grid.</summary>
	public class GraphSnapContext : SnapContext
	{
		/// <summary>Whether items snap to the grid.</summary>
		public bool GridSnapEnabled { get; set; }

		/// <summary>The grid that nodes snap to (null: none).</summary>
		public GridConstraintProvider<INode> NodeGridConstraintProvider { get; set; }
	}

	/// <summary>A grid: spacing and origin.</summary>
	public class GridInfo
	{
		/// <summary>A grid with the spacings and origin.</summary>
		public GridInfo(double horizontalSpacing, double verticalSpacing, PointD origin)
		{
			HorizontalSpacing = horizontalSpacing;
			VerticalSpacing = verticalSpacing;
			Origin = origin;
		}

		/// <summary>A square grid at the origin.</summary>
		public GridInfo(double spacing) : this(spacing, spacing, PointD.Origin)
		{
		}

		/// <summary>The horizontal spacing.</summary>
		public double HorizontalSpacing { get; set; }

		/// <summary>The vertical spacing.</summary>
		public double VerticalSpacing { get; set; }

		/// <summary>A point of the grid.</summary>
		public PointD Origin { get; set; }

		/// <summary>The grid point nearest to the location.</summary>
		public PointD Snap(PointD location) => new PointD(
			Origin.X + Math.Round((location.X - Origin.X) / HorizontalSpacing) * HorizontalSpacing,
			Origin.Y + Math.Round((location.Y - Origin.Y) / VerticalSpacing) * VerticalSpacing);
	}

	/// <summary>Snaps items of a kind to a grid.</summary>
	public class GridConstraintProvider<T>
	{
		/// <summary>A provider of the grid.</summary>
		public GridConstraintProvider(GridInfo gridInfo)
		{
			GridInfo = gridInfo;
		}

		/// <summary>The grid.</summary>
		public GridInfo GridInfo { get; }
	}

	/// <summary>The minimum and maximum size of nodes.</summary>
	public class NodeSizeConstraintProvider
	{
		/// <summary>A provider of the limits (area may be null).</summary>
		public NodeSizeConstraintProvider(SizeD minimumSize, SizeD maximumSize, RectD? minimumEnclosedArea)
		{
			MinimumSize = minimumSize;
			MaximumSize = maximumSize;
			MinimumEnclosedArea = minimumEnclosedArea ?? RectD.Empty;
		}

		/// <summary>A provider of the limits.</summary>
		public NodeSizeConstraintProvider(SizeD minimumSize, SizeD maximumSize) : this(minimumSize, maximumSize, null)
		{
		}

		/// <summary>The smallest size.</summary>
		public SizeD MinimumSize { get; }

		/// <summary>The largest size.</summary>
		public SizeD MaximumSize { get; }

		/// <summary>The area a node must always cover.</summary>
		public RectD MinimumEnclosedArea { get; }
	}

	/// <summary>How a grid is drawn.</summary>
	public enum GridStyle
	{
		/// <summary>Dots at the grid points.</summary>
		Dots,

		/// <summary>Crosses at the grid points.</summary>
		Crosses,

		/// <summary>Lines.</summary>
		Lines
	}

	/// <summary>Draws a grid behind the graph.</summary>
	public class GridVisualCreator : IVisualCreator
	{
		/// <summary>A creator of the grid.</summary>
		public GridVisualCreator(GridInfo grid)
		{
			Grid = grid;
		}

		/// <summary>The grid.</summary>
		public GridInfo Grid { get; }

		/// <summary>How the grid is drawn.</summary>
		public GridStyle GridStyle { get; set; } = GridStyle.Dots;

		/// <summary>The smallest distance of grid points on screen at which the grid is still drawn.</summary>
		public double VisibilityThreshold { get; set; } = 10;

		/// <summary>Whether the grid is drawn.</summary>
		public bool Visible { get; set; } = true;

		/// <summary>The pen of the grid.</summary>
		public Pen Pen { get; set; } = new Pen(Brushes.LightGray, 1);

		/// <inheritdoc />
		public Visual CreateVisual(IRenderContext context)
		{
			if (!Visible || Grid == null || context == null)
				return null;
			var zoom = context.Zoom;
			if (Grid.HorizontalSpacing * zoom < VisibilityThreshold || Grid.VerticalSpacing * zoom < VisibilityThreshold)
				return null;
			var clip = context.Clip;
			if (clip.IsEmpty)
				return null;
			var drawing = new DrawingVisual();
			using (var dc = drawing.RenderOpen())
			{
				var startX = Grid.Snap(clip.TopLeft).X - Grid.HorizontalSpacing;
				var startY = Grid.Snap(clip.TopLeft).Y - Grid.VerticalSpacing;
				var radius = (Pen?.Thickness ?? 1) / zoom;
				for (var x = startX; x <= clip.MaxX; x += Grid.HorizontalSpacing)
				{
					if (GridStyle == GridStyle.Lines)
					{
						dc.DrawLine(Pen, new Point(x, clip.Y), new Point(x, clip.MaxY));
						continue;
					}
					for (var y = startY; y <= clip.MaxY; y += Grid.VerticalSpacing)
						dc.DrawEllipse(Pen?.Brush, null, new Point(x, y), radius, radius);
				}
				if (GridStyle == GridStyle.Lines)
					for (var y = startY; y <= clip.MaxY; y += Grid.VerticalSpacing)
						dc.DrawLine(Pen, new Point(clip.X, y), new Point(clip.MaxX, y));
			}
			var host = new VisualHost(drawing);
			return host;
		}

		/// <inheritdoc />
		public Visual UpdateVisual(IRenderContext context, Visual oldVisual) => CreateVisual(context);

		/// <summary>Puts a drawing visual into the element tree.</summary>
		private sealed class VisualHost : FrameworkElement
		{
			private readonly Visual child;

			public VisualHost(Visual child)
			{
				this.child = child;
				AddVisualChild(child);
			}

			protected override int VisualChildrenCount => 1;

			protected override Visual GetVisualChild(int index) => child;
		}
	}

}

namespace yWorks.Input
{
	/// <summary>Which key adds to the selection.</summary>
	public enum MultiSelectionRecognizers
	{
		/// <summary>The control key.</summary>
		Ctrl,

		/// <summary>The shift key.</summary>
		Shift,

		/// <summary>None.</summary>
		None
	}
}

namespace yWorks.Graph
{
	/// <summary>Lets the user draw new edges between nodes.</summary>
	public class CreateEdgeInputMode : InputModeBase
	{
		private TaskCompletionSource<IEdge> pending;
		private IPortCandidate pendingSource;

		/// <summary>Creates the mode with the default edge creator.</summary>
		public CreateEdgeInputMode()
		{
			EdgeCreator = (context, graph, source, target, template) =>
			{
				if (graph == null || source == null || target == null)
					return null;
				var sourcePort = source.Port ?? source.CreatePort(context);
				var targetPort = target.Port ?? target.CreatePort(context);
				return graph.CreateEdge(sourcePort, targetPort, template?.Style, null);
			};
		}

		/// <summary>Makes the edge at the end of the gesture.</summary>
		public EdgeCreator EdgeCreator { get; set; }

		/// <summary>The graph that holds the preview edge.</summary>
		public IGraph PreviewGraph { get; } = new DefaultGraph();

		/// <summary>The graph that holds the preview edge (the same as <see cref="PreviewGraph"/>).</summary>
		public IGraph DummyEdgeGraph => PreviewGraph;

		/// <summary>The snapping of the gesture.</summary>
		public SnapContext SnapContext { get; set; }

		/// <summary>Where a started edge may begin (null: anywhere on a node).</summary>
		public IHitTestable HitTestable { get; set; }

		/// <summary>Whether port candidates are shown.</summary>
		public bool ShowPortCandidate { get; set; } = true;

		/// <summary>When port candidates are shown.</summary>
		public ShowPortCandidates ShowPortCandidates { get; set; } = ShowPortCandidates.Target;

		/// <summary>Whether the gesture starts over existing ports.</summary>
		public bool MouseOverPorts { get; set; } = true;

		/// <summary>Whether the handles of the items are shown.</summary>
		public bool ShowHandleItems { get; set; } = true;

		/// <summary>Whether an existing edge's end can be moved.</summary>
		public bool AllowExistingEdgeReconnection { get; set; }

		/// <summary>Whether bends can be made during the gesture.</summary>
		public bool AllowCreateBend { get; set; } = true;

		/// <summary>Whether an edge may end at its source.</summary>
		public bool AllowSelfloops { get; set; } = true;

		/// <summary>Whether edges may end at edges.</summary>
		public bool AllowEdgeToEdgeConnections { get; set; }

		/// <summary>Whether the gesture is cancelled over an invalid target.</summary>
		public bool CancelGestureOnInvalidTarget { get; set; }

		/// <summary>Whether the gesture snaps to the target candidate.</summary>
		public bool SnapToTargetCandidate { get; set; } = true;

		/// <summary>Raised when a gesture is about to start.</summary>
		public event EventHandler<InputModeEventArgs> GestureStarting;

		/// <summary>Raised when an edge creation started; the item is the preview edge.</summary>
		public event EventHandler<EdgeCreationStartEventArgs> EdgeCreationStarted;

		/// <summary>Raised after an edge was created.</summary>
		public event EventHandler<EdgeEventArgs> EdgeCreated;

		/// <summary>The owner where an edge starting at the location begins: the topmost node there.</summary>
		protected virtual IPortOwner GetSource(PointD sourceLocation)
		{
			var graph = InputModeContext?.Graph;
			if (graph == null)
				return null;
			return graph.Nodes.Reverse().FirstOrDefault(n => n.Layout.ToRectD().Contains(sourceLocation));
		}

		/// <summary>The candidate nearest to the location.</summary>
		protected virtual IPortCandidate GetClosestSourceCandidate(IEnumerable<IPortCandidate> candidates, PointD location)
		{
			return candidates?
				.OrderBy(c => c.LocationParameter?.Model is IPortLocationModel m && c.Owner != null ? 0 : 1)
				.FirstOrDefault();
		}

		/// <summary>
		/// Starts an edge at the source candidate; the task ends with the edge when a target is
		/// chosen (<see cref="CompleteEdgeCreation"/>) or with null when the gesture is cancelled.
		/// </summary>
		public Task<IEdge> StartEdgeCreationAsync(IPortCandidate sourceCandidate, object templateOrOptions = null)
		{
			pending?.TrySetResult(null);
			pending = new TaskCompletionSource<IEdge>();
			pendingSource = sourceCandidate;
			GestureStarting?.Invoke(this, new InputModeEventArgs(InputModeContext));
			var preview = CreatePreviewEdge(sourceCandidate);
			EdgeCreationStarted?.Invoke(this, new EdgeCreationStartEventArgs(InputModeContext, preview));
			return pending.Task;
		}

		/// <summary>Ends the started edge at the target candidate, making it through the edge creator.</summary>
		public IEdge CompleteEdgeCreation(IPortCandidate targetCandidate)
		{
			var graph = InputModeContext?.Graph;
			IEdge edge = null;
			if (pendingSource != null && targetCandidate != null && (AllowSelfloops || targetCandidate.Owner != pendingSource.Owner))
				edge = EdgeCreator?.Invoke(InputModeContext, graph, pendingSource, targetCandidate, PreviewGraph.Edges.FirstOrDefault());
			if (edge != null)
				EdgeCreated?.Invoke(this, new EdgeEventArgs(edge));
			Finish(edge);
			return edge;
		}

		/// <inheritdoc />
		public override void Cancel()
		{
			Finish(null);
			base.Cancel();
		}

		private void Finish(IEdge edge)
		{
			var task = pending;
			pending = null;
			pendingSource = null;
			((DefaultGraph)PreviewGraph).Clear();
			task?.TrySetResult(edge);
		}

		private IEdge CreatePreviewEdge(IPortCandidate sourceCandidate)
		{
			var preview = (DefaultGraph)PreviewGraph;
			preview.Clear();
			var sourceBounds = sourceCandidate?.Owner is INode n ? n.Layout.ToRectD() : new RectD(0, 0, 1, 1);
			var source = preview.CreateNode(sourceBounds, VoidNodeStyle.Instance, null);
			var target = preview.CreateNode(new RectD(sourceBounds.Center, new SizeD(1, 1)), VoidNodeStyle.Instance, null);
			return preview.CreateEdge(source, target);
		}
	}
}

namespace yWorks.Controls
{
	/// <summary>Switches the editing features of a graph control on and off.</summary>
	public class GraphInputManager
	{
		private readonly GraphControl control;

		/// <summary>A manager that puts an editor mode on the control if it has none.</summary>
		public GraphInputManager(GraphControl control)
		{
			this.control = control;
			if (control.InputMode is not GraphEditorInputMode)
				control.InputMode = new GraphEditorInputMode();
		}

		private GraphEditorInputMode Mode => control.InputMode as GraphEditorInputMode;

		/// <summary>Whether only one item can be selected at a time.</summary>
		public void EnableSingleSelection(bool enable)
		{
			if (Mode != null)
				Mode.MultiSelectionRecognizer = enable ? MultiSelectionRecognizers.None : MultiSelectionRecognizers.Ctrl;
		}

		/// <summary>Whether cut and paste are on.</summary>
		public void EnableCutAndPaste(bool enable)
		{
			if (Mode != null)
				Mode.AllowClipboardOperations = enable;
		}
	}
}

namespace yWorks.Controls
{
	/// <summary>What an input mode knows about where it runs.</summary>
	public interface IInputModeContext : ICanvasContext
	{
		/// <summary>The object the gesture came from: the canvas control.</summary>
		object Source { get; }

		/// <summary>The input mode that made the context.</summary>
		IInputMode ParentInputMode { get; }

		/// <summary>The graph of the control, if it shows one.</summary>
		IGraph Graph { get; }
	}
}
