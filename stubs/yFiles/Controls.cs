// Stand-in for the yFiles canvas and graph control (namespace yWorks.Controls): the canvas control
// with its zoom, view point and canvas object tree, the graph control that shows a graph, the
// selection and the highlight/selection managers, render contexts and the visual group (the
// selection event data stands in yWorks.Graph, where all its callers look for it).
// Written from the desktop program's calls. The controls are plain WPF controls (derived from
// Control) that draw through a plain renderer: each canvas object's visual is put on a canvas
// that is scaled by the zoom and moved by the view point.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using yWorks.Controls;
using yWorks.Controls.Input;
using yWorks.Geometry;
using yWorks.Graph;
using yWorks.Graph.Styles;

namespace yWorks.Controls
{
	/// <summary>What the canvas knows while it draws or tests something.</summary>
	public interface ICanvasContext : ILookup
	{
		/// <summary>The current zoom.</summary>
		double Zoom { get; }

		/// <summary>The canvas control.</summary>
		CanvasControl CanvasControl { get; }

		/// <summary>The hit test radius in view coordinates.</summary>
		double HitTestRadius { get; }
	}

	/// <summary>What the canvas knows while it draws.</summary>
	public interface IRenderContext : ICanvasContext
	{
		/// <summary>The visible part of the world.</summary>
		RectD Clip { get; }

		/// <summary>The transform from world to view coordinates.</summary>
		Matrix ViewTransform { get; }
	}

	/// <summary>What the canvas knows while it tests for hits.</summary>
	public interface IHitTestContext : IInputModeContext, ICanvasContext
	{
	}

	/// <summary>A render context of a canvas control.</summary>
	public class RenderContext : IRenderContext
	{
		/// <summary>The context of the control at its current zoom and viewport.</summary>
		public RenderContext(CanvasControl canvas)
		{
			CanvasControl = canvas;
			Zoom = canvas?.Zoom ?? 1;
			Clip = canvas?.Viewport ?? RectD.Empty;
			ViewTransform = canvas?.GetViewTransform() ?? Matrix.Identity;
		}

		/// <summary>A context of the control at the zoom, showing the world rectangle.</summary>
		public RenderContext(CanvasControl canvas, double zoom, RectD clip)
		{
			CanvasControl = canvas;
			Zoom = zoom;
			Clip = clip;
			ViewTransform = new Matrix(zoom, 0, 0, zoom, -clip.X * zoom, -clip.Y * zoom);
		}

		/// <summary>The visible part of the world (the same as <see cref="Clip"/>).</summary>
		public RectD Viewport => Clip;

		/// <inheritdoc />
		public double Zoom { get; }

		/// <inheritdoc />
		public CanvasControl CanvasControl { get; }

		/// <inheritdoc />
		public double HitTestRadius => CanvasControl?.HitTestRadius ?? 3;

		/// <inheritdoc />
		public RectD Clip { get; }

		/// <inheritdoc />
		public Matrix ViewTransform { get; }

		/// <inheritdoc />
		public object Lookup(Type type) => type.IsInstanceOfType(this) ? this : CanvasControl?.Lookup(type);
	}

	/// <summary>A hit test context made from an input mode context.</summary>
	public class HitTestContext : IHitTestContext
	{
		private readonly IInputModeContext inner;

		/// <summary>Wraps the context.</summary>
		public HitTestContext(IInputModeContext context)
		{
			inner = context;
		}

		/// <inheritdoc />
		public CanvasControl CanvasControl => inner?.CanvasControl;

		/// <inheritdoc />
		public object Source => inner?.Source ?? CanvasControl;

		/// <inheritdoc />
		public IInputMode ParentInputMode => inner?.ParentInputMode;

		/// <inheritdoc />
		public IGraph Graph => inner?.Graph;

		/// <inheritdoc />
		public double Zoom => CanvasControl?.Zoom ?? 1;

		/// <inheritdoc />
		public double HitTestRadius => CanvasControl?.HitTestRadius ?? 3;

		/// <inheritdoc />
		public object Lookup(Type type) => type.IsInstanceOfType(this) ? this : inner?.Lookup(type);
	}

	/// <summary>Tells how a canvas object's user object is drawn.</summary>
	public interface ICanvasObjectDescriptor
	{
		/// <summary>The visual creator of the user object, or null.</summary>
		IVisualCreator GetVisualCreator(object forUserObject);

		/// <summary>Whether the object must be drawn again each time.</summary>
		bool IsDirty(ICanvasContext context, ICanvasObject canvasObject);
	}

	/// <summary>The usual descriptors.</summary>
	public static class CanvasObjectDescriptors
	{
		/// <summary>The user object is its own visual creator, or a visual.</summary>
		public static readonly ICanvasObjectDescriptor Visual = new Descriptor(false);

		/// <summary>As <see cref="Visual"/>, drawn again each time.</summary>
		public static readonly ICanvasObjectDescriptor AlwaysDirtyInstance = new Descriptor(true);

		private sealed class Descriptor : ICanvasObjectDescriptor
		{
			private readonly bool dirty;

			public Descriptor(bool dirty)
			{
				this.dirty = dirty;
			}

			public IVisualCreator GetVisualCreator(object forUserObject)
			{
				switch (forUserObject)
				{
					case IVisualCreator creator:
						return creator;
					case Visual visual:
						return new Fixed(visual);
					default:
						return null;
				}
			}

			public bool IsDirty(ICanvasContext context, ICanvasObject canvasObject) => dirty;
		}

		private sealed class Fixed : IVisualCreator
		{
			private readonly Visual visual;

			public Fixed(Visual visual)
			{
				this.visual = visual;
			}

			public Visual CreateVisual(IRenderContext context) => visual;

			public Visual UpdateVisual(IRenderContext context, Visual oldVisual) => visual;
		}
	}

	/// <summary>An element of the canvas object tree.</summary>
	public interface ICanvasObject
	{
		/// <summary>Whether it is drawn.</summary>
		bool Visible { get; set; }

		/// <summary>The object drawn.</summary>
		object UserObject { get; }

		/// <summary>How it is drawn.</summary>
		ICanvasObjectDescriptor Descriptor { get; }

		/// <summary>The group it belongs to.</summary>
		ICanvasObjectGroup Group { get; }

		/// <summary>Moves it in front of its siblings.</summary>
		void ToFront();

		/// <summary>Moves it behind its siblings.</summary>
		void ToBack();

		/// <summary>Moves it just in front of the other (a sibling).</summary>
		void Above(ICanvasObject other);

		/// <summary>Moves it just behind the other (a sibling).</summary>
		void Below(ICanvasObject other);

		/// <summary>Takes it out of the tree.</summary>
		void Remove();
	}

	/// <summary>A group of canvas objects.</summary>
	public interface ICanvasObjectGroup : ICanvasObject, IEnumerable<ICanvasObject>
	{
		/// <summary>Adds a child group.</summary>
		ICanvasObjectGroup AddGroup();

		/// <summary>Adds an object drawn through the descriptor.</summary>
		ICanvasObject AddChild(object userObject, ICanvasObjectDescriptor descriptor);
	}

	/// <summary>Puts the canvas object of an item into a group.</summary>
	public interface ICanvasObjectInstaller
	{
		/// <summary>Adds the canvas object of the item to the group.</summary>
		ICanvasObject AddCanvasObject(ICanvasContext context, ICanvasObjectGroup group, object item);
	}

	/// <summary>Draws the selection of an item.</summary>
	public interface ISelectionIndicatorInstaller : ICanvasObjectInstaller
	{
	}

	/// <summary>Draws the highlight of an item.</summary>
	public interface IHighlightIndicatorInstaller : ICanvasObjectInstaller
	{
	}

	/// <summary>Draws the focus of an item.</summary>
	public interface IFocusIndicatorInstaller : ICanvasObjectInstaller
	{
	}

	/// <summary>The canvas object tree's implementation.</summary>
	internal class CanvasObject : ICanvasObject
	{
		public CanvasObject(CanvasObjectGroup group, object userObject, ICanvasObjectDescriptor descriptor)
		{
			Parent = group;
			UserObject = userObject;
			Descriptor = descriptor;
		}

		public CanvasObjectGroup Parent { get; set; }

		public bool Visible { get; set; } = true;

		public object UserObject { get; }

		public ICanvasObjectDescriptor Descriptor { get; }

		public ICanvasObjectGroup Group => Parent;

		public void ToFront() => Move(list => list.Count);

		public void ToBack() => Move(list => 0);

		public void Above(ICanvasObject other) => Move(list => list.IndexOf((CanvasObject)other) + 1);

		public void Below(ICanvasObject other) => Move(list => Math.Max(0, list.IndexOf((CanvasObject)other)));

		public void Remove()
		{
			Parent?.Children.Remove(this);
			Parent?.Changed();
			Parent = null;
		}

		private void Move(Func<List<CanvasObject>, int> index)
		{
			if (Parent == null)
				return;
			var list = Parent.Children;
			list.Remove(this);
			var i = index(list);
			list.Insert(Math.Max(0, Math.Min(list.Count, i)), this);
			Parent.Changed();
		}
	}

	/// <summary>A group of the canvas object tree.</summary>
	internal sealed class CanvasObjectGroup : CanvasObject, ICanvasObjectGroup
	{
		private readonly Action changed;

		public CanvasObjectGroup(CanvasObjectGroup parent, Action changed) : base(parent, null, null)
		{
			this.changed = changed;
		}

		public List<CanvasObject> Children { get; } = new List<CanvasObject>();

		public void Changed() => changed?.Invoke();

		public ICanvasObjectGroup AddGroup()
		{
			var group = new CanvasObjectGroup(this, changed);
			Children.Add(group);
			Changed();
			return group;
		}

		public ICanvasObject AddChild(object userObject, ICanvasObjectDescriptor descriptor)
		{
			var child = new CanvasObject(this, userObject, descriptor ?? CanvasObjectDescriptors.Visual);
			Children.Add(child);
			Changed();
			return child;
		}

		public void Clear()
		{
			Children.Clear();
			Changed();
		}

		public IEnumerator<ICanvasObject> GetEnumerator() => Children.Cast<ICanvasObject>().GetEnumerator();

		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

		/// <summary>The visuals of the visible objects of the group, depth first, back to front.</summary>
		public void CollectVisuals(IRenderContext context, List<Visual> visuals)
		{
			if (!Visible)
				return;
			foreach (var child in Children.ToArray())
			{
				if (!child.Visible)
					continue;
				if (child is CanvasObjectGroup group)
				{
					group.CollectVisuals(context, visuals);
					continue;
				}
				var visual = child.Descriptor?.GetVisualCreator(child.UserObject)?.CreateVisual(context);
				if (visual != null)
					visuals.Add(visual);
			}
		}
	}

	/// <summary>What the mouse wheel does on the canvas.</summary>
	[Flags]
	public enum MouseWheelBehaviors
	{
		/// <summary>Nothing.</summary>
		None = 0,

		/// <summary>Zooms.</summary>
		Zoom = 1,

		/// <summary>Scrolls.</summary>
		Scroll = 2,

		/// <summary>Only while the control has the focus.</summary>
		OnlyWhenFocused = 4
	}

	/// <summary>
	/// A control that shows a tree of canvas objects in world coordinates, scaled by the zoom and
	/// moved so that the view point is at the top left corner.
	/// </summary>
	public class CanvasControl : Control
	{
		/// <summary>Identifies <see cref="Zoom"/>.</summary>
		public static readonly DependencyProperty ZoomProperty = DependencyProperty.Register(nameof(Zoom), typeof(double), typeof(CanvasControl),
			new FrameworkPropertyMetadata(1.0, OnZoomPropertyChanged, CoerceZoom));

		/// <summary>Identifies <see cref="ViewPoint"/>.</summary>
		public static readonly DependencyProperty ViewPointProperty = DependencyProperty.Register(nameof(ViewPoint), typeof(PointD), typeof(CanvasControl),
			new FrameworkPropertyMetadata(PointD.Origin, (d, e) => ((CanvasControl)d).OnViewPointChanged(e)));

		/// <summary>Identifies <see cref="ContentRect"/>.</summary>
		public static readonly DependencyProperty ContentRectProperty = DependencyProperty.Register(nameof(ContentRect), typeof(RectD), typeof(CanvasControl),
			new FrameworkPropertyMetadata(RectD.Empty));

		/// <summary>Identifies <see cref="MaximumZoom"/>.</summary>
		public static readonly DependencyProperty MaximumZoomProperty = DependencyProperty.Register(nameof(MaximumZoom), typeof(double), typeof(CanvasControl),
			new FrameworkPropertyMetadata(30.0, (d, e) => d.CoerceValue(ZoomProperty)));

		/// <summary>Identifies <see cref="MinimumZoom"/>.</summary>
		public static readonly DependencyProperty MinimumZoomProperty = DependencyProperty.Register(nameof(MinimumZoom), typeof(double), typeof(CanvasControl),
			new FrameworkPropertyMetadata(0.01, (d, e) => d.CoerceValue(ZoomProperty)));

		/// <summary>Identifies <see cref="InputMode"/>.</summary>
		public static readonly DependencyProperty InputModeProperty = DependencyProperty.Register(nameof(InputMode), typeof(IInputMode), typeof(CanvasControl),
			new FrameworkPropertyMetadata(null, (d, e) => ((CanvasControl)d).OnInputModeChanged((IInputMode)e.OldValue, (IInputMode)e.NewValue)));

		private readonly System.Windows.Controls.Canvas surface = new System.Windows.Controls.Canvas { ClipToBounds = false };
		private readonly CanvasObjectGroup root;
		private bool rebuildQueued;

		/// <summary>Creates the control with its groups.</summary>
		public CanvasControl()
		{
			root = new CanvasObjectGroup(null, Invalidate);
			BackgroundGroup = root.AddGroup();
			ContentGroup = root.AddGroup();
			InputModeGroup = root.AddGroup();
			HighlightGroup = root.AddGroup();
			FocusGroup = root.AddGroup();
			Focusable = true;
			ClipToBounds = true;
			Background = Brushes.Transparent;
			AddVisualChild(surface);
			AddLogicalChild(surface);
			SizeChanged += (s, e) => Invalidate();
			Loaded += (s, e) => Invalidate();
			MouseWheel += OnMouseWheelTurned;
		}

		/// <summary>The zoom: view pixels per world unit.</summary>
		public double Zoom
		{
			get => (double)GetValue(ZoomProperty);
			set => SetValue(ZoomProperty, value);
		}

		/// <summary>The world point at the top left corner of the view.</summary>
		public PointD ViewPoint
		{
			get => (PointD)GetValue(ViewPointProperty);
			set => SetValue(ViewPointProperty, value);
		}

		/// <summary>The world area that the content takes, for scrolling and fitting.</summary>
		public RectD ContentRect
		{
			get => (RectD)GetValue(ContentRectProperty);
			set => SetValue(ContentRectProperty, value);
		}

		/// <summary>The largest zoom.</summary>
		public double MaximumZoom
		{
			get => (double)GetValue(MaximumZoomProperty);
			set => SetValue(MaximumZoomProperty, value);
		}

		/// <summary>The smallest zoom.</summary>
		public double MinimumZoom
		{
			get => (double)GetValue(MinimumZoomProperty);
			set => SetValue(MinimumZoomProperty, value);
		}

		/// <summary>The input mode that handles the user's gestures.</summary>
		public IInputMode InputMode
		{
			get => (IInputMode)GetValue(InputModeProperty);
			set => SetValue(InputModeProperty, value);
		}

		/// <summary>The world area that the view shows.</summary>
		public RectD Viewport => new RectD(ViewPoint.X, ViewPoint.Y, ActualWidth / Zoom, ActualHeight / Zoom);

		/// <summary>The space kept around the content when fitting, in view coordinates.</summary>
		public InsetsD ContentMargins { get; set; } = new InsetsD(10);

		/// <summary>What the mouse wheel does.</summary>
		public MouseWheelBehaviors MouseWheelBehavior { get; set; } = MouseWheelBehaviors.Zoom;

		/// <summary>The zoom factor of one wheel step.</summary>
		public double MouseWheelZoomFactor { get; set; } = 1.2;

		/// <summary>The scroll amount of one wheel step, in view coordinates.</summary>
		public double MouseWheelScrollFactor { get; set; } = 40;

		/// <summary>Whether wheel zooming keeps the point under the mouse in place.</summary>
		public bool MouseWheelZoomTowardsMouse { get; set; } = true;

		/// <summary>Whether the content is fitted whenever the control's size changes.</summary>
		public bool AutoFitContent { get; set; }

		/// <summary>The hit test radius in view coordinates.</summary>
		public double HitTestRadius { get; set; } = 3;

		/// <summary>The group drawn behind everything.</summary>
		public ICanvasObjectGroup BackgroundGroup { get; }

		/// <summary>The group of the content.</summary>
		public ICanvasObjectGroup ContentGroup { get; }

		/// <summary>The group of the input modes' visuals.</summary>
		public ICanvasObjectGroup InputModeGroup { get; }

		/// <summary>The group of highlight and selection indicators.</summary>
		public ICanvasObjectGroup HighlightGroup { get; }

		/// <summary>The group of the focus indicator.</summary>
		public ICanvasObjectGroup FocusGroup { get; }

		/// <summary>Raised after the zoom changed.</summary>
		public event DependencyPropertyChangedEventHandler ZoomChanged;

		/// <summary>Raised after the view point changed.</summary>
		public event DependencyPropertyChangedEventHandler ViewportChanged;

		/// <summary>Raised when the mouse wheel turned over the control.</summary>
		public event EventHandler<Mouse2DEventArgs> Mouse2DWheelTurned;

		/// <summary>Raised when the mouse was clicked on the control.</summary>
		public event EventHandler<Mouse2DEventArgs> Mouse2DClicked;

		/// <summary>Raised when the mouse moved over the control.</summary>
		public event EventHandler<Mouse2DEventArgs> Mouse2DMoved;

		/// <summary>Answers lookups: the control itself or nothing.</summary>
		public virtual object Lookup(Type type) => type.IsInstanceOfType(this) ? this : null;

		/// <summary>The transform from world to view coordinates.</summary>
		public Matrix GetViewTransform()
		{
			var zoom = Zoom;
			return new Matrix(zoom, 0, 0, zoom, -ViewPoint.X * zoom, -ViewPoint.Y * zoom);
		}

		/// <summary>The view point of a world point.</summary>
		public PointD ToViewCoordinates(PointD worldPoint) => new PointD((worldPoint.X - ViewPoint.X) * Zoom, (worldPoint.Y - ViewPoint.Y) * Zoom);

		/// <summary>The world point of a view point.</summary>
		public PointD ToWorldCoordinates(PointD viewPoint) => new PointD(viewPoint.X / Zoom + ViewPoint.X, viewPoint.Y / Zoom + ViewPoint.Y);

		/// <summary>The world point of a view point (the same as <see cref="ToWorldCoordinates"/>).</summary>
		public PointD ToCanvasCoordinates(PointD viewPoint) => ToWorldCoordinates(viewPoint);

		/// <summary>A render context at the current zoom and viewport.</summary>
		public RenderContext CreateRenderContext() => new RenderContext(this);

		/// <summary>A render context at the current zoom and viewport.</summary>
		public RenderContext GraphGraphics => CreateRenderContext();

		/// <summary>The visuals of the canvas object tree for the context, back to front.</summary>
		internal List<Visual> CollectVisuals(IRenderContext context)
		{
			PrepareRendering();
			var visuals = new List<Visual>();
			root.CollectVisuals(context, visuals);
			return visuals;
		}

		/// <summary>Sets zoom and view point so that the world point is the view's centre.</summary>
		public void ZoomTo(PointD center, double zoom)
		{
			Zoom = zoom;
			var z = Zoom;
			ViewPoint = new PointD(center.X - ActualWidth / (2 * z), center.Y - ActualHeight / (2 * z));
		}

		/// <summary>Sets zoom and view point so that the rectangle fills the view.</summary>
		public void ZoomTo(RectD bounds)
		{
			if (bounds.IsEmpty)
				return;
			var width = Math.Max(1, ActualWidth - ContentMargins.HorizontalInsets);
			var height = Math.Max(1, ActualHeight - ContentMargins.VerticalInsets);
			var zoom = Math.Min(width / Math.Max(bounds.Width, 1e-6), height / Math.Max(bounds.Height, 1e-6));
			ZoomTo(bounds.Center, zoom);
		}

		/// <summary>The bounds of the content: the union of the visuals' world bounds.</summary>
		protected virtual RectD CalculateContentBounds() => RectD.Empty;

		/// <summary>Recomputes <see cref="ContentRect"/> from the content, with the margins.</summary>
		public void UpdateContentRect(InsetsD margins, ICanvasObjectGroup group = null)
		{
			var bounds = CalculateContentBounds();
			ContentRect = bounds.IsEmpty ? RectD.Empty : bounds.GetEnlarged(margins);
		}

		/// <summary>Recomputes <see cref="ContentRect"/> from the content.</summary>
		public void UpdateContentRect() => UpdateContentRect(InsetsD.Empty);

		/// <summary>Zooms so that the content rectangle fills the view.</summary>
		public void FitContent(bool animated = false)
		{
			UpdateContentRect(InsetsD.Empty);
			var zoom = Zoom;
			ZoomTo(ContentRect);
			if (Zoom > MaximumZoom)
				Zoom = MaximumZoom;
		}

		/// <summary>Draws the canvas again at the next opportunity.</summary>
		public void Invalidate()
		{
			if (rebuildQueued || !IsLoaded)
				return;
			rebuildQueued = true;
			Dispatcher.BeginInvoke(DispatcherPriority.Render, new Action(Rebuild));
		}

		/// <summary>Draws the canvas again at the next opportunity.</summary>
		public void Invalidate(IInputModeContext context) => Invalidate();

		/// <summary>Brings the canvas object tree up to date before it is drawn.</summary>
		protected virtual void PrepareRendering()
		{
		}

		private void Rebuild()
		{
			rebuildQueued = false;
			var context = CreateRenderContext();
			var visuals = CollectVisuals(context);
			surface.Children.Clear();
			foreach (var visual in visuals)
			{
				if (visual is UIElement element && VisualTreeHelper.GetParent(element) == null && LogicalTreeHelper.GetParent(element) == null)
					surface.Children.Add(element);
			}
			surface.RenderTransform = new MatrixTransform(context.ViewTransform);
		}

		private static object CoerceZoom(DependencyObject d, object value)
		{
			var c = (CanvasControl)d;
			var zoom = (double)value;
			if (double.IsNaN(zoom) || zoom <= 0)
				return c.Zoom;
			return Math.Max(c.MinimumZoom, Math.Min(c.MaximumZoom, zoom));
		}

		private static void OnZoomPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var c = (CanvasControl)d;
			c.ZoomChanged?.Invoke(c, e);
			c.Invalidate();
		}

		private void OnViewPointChanged(DependencyPropertyChangedEventArgs e)
		{
			ViewportChanged?.Invoke(this, e);
			Invalidate();
		}

		private void OnInputModeChanged(IInputMode oldMode, IInputMode newMode)
		{
			oldMode?.Uninstall(oldMode.InputModeContext);
			newMode?.Install(new InputModeContext(this, null), null);
		}

		private void OnMouseWheelTurned(object sender, MouseWheelEventArgs e)
		{
			var position = e.GetPosition(this);
			var args = new Mouse2DEventArgs(this, ToWorldCoordinates(position), e.Delta);
			Mouse2DWheelTurned?.Invoke(this, args);
			if (args.Handled || e.Handled)
				return;
			if ((MouseWheelBehavior & MouseWheelBehaviors.Zoom) != 0)
			{
				var world = ToWorldCoordinates(position);
				var factor = e.Delta > 0 ? MouseWheelZoomFactor : 1 / MouseWheelZoomFactor;
				Zoom = Zoom * factor;
				if (MouseWheelZoomTowardsMouse)
					ViewPoint = new PointD(world.X - position.X / Zoom, world.Y - position.Y / Zoom);
				e.Handled = true;
			}
			else if ((MouseWheelBehavior & MouseWheelBehaviors.Scroll) != 0)
			{
				ViewPoint = new PointD(ViewPoint.X, ViewPoint.Y - Math.Sign(e.Delta) * MouseWheelScrollFactor / Zoom);
				e.Handled = true;
			}
		}

		/// <inheritdoc />
		protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
		{
			base.OnMouseLeftButtonUp(e);
			Mouse2DClicked?.Invoke(this, new Mouse2DEventArgs(this, ToWorldCoordinates(e.GetPosition(this)), 0));
		}

		/// <inheritdoc />
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			Mouse2DMoved?.Invoke(this, new Mouse2DEventArgs(this, ToWorldCoordinates(e.GetPosition(this)), 0));
		}

		/// <inheritdoc />
		protected override int VisualChildrenCount => 1;

		/// <inheritdoc />
		protected override Visual GetVisualChild(int index) => surface;

		/// <inheritdoc />
		protected override Size MeasureOverride(Size constraint)
		{
			surface.Measure(constraint);
			return new Size(double.IsInfinity(constraint.Width) ? 0 : constraint.Width, double.IsInfinity(constraint.Height) ? 0 : constraint.Height);
		}

		/// <inheritdoc />
		protected override Size ArrangeOverride(Size arrangeBounds)
		{
			surface.Arrange(new Rect(arrangeBounds));
			return arrangeBounds;
		}

		/// <inheritdoc />
		protected override void OnRender(DrawingContext drawingContext)
		{
			drawingContext.DrawRectangle(Background ?? Brushes.Transparent, null, new Rect(0, 0, ActualWidth, ActualHeight));
		}
	}

	/// <summary>A selection of items.</summary>
	public interface ISelectionModel<T> : IEnumerable<T>, IListEnumerable
	{
		/// <summary>Whether the item is selected.</summary>
		bool IsSelected(T item);

		/// <summary>Selects or deselects the item.</summary>
		void SetSelected(T item, bool selected);

		/// <summary>Deselects every item.</summary>
		void Clear();

		/// <summary>Raised after an item was selected or deselected.</summary>
		event EventHandler<ItemSelectionChangedEventArgs<T>> ItemSelectionChanged;
	}

	/// <summary>A selection kept in an ordered set.</summary>
	public class DefaultSelectionModel<T> : ISelectionModel<T>
	{
		private readonly List<T> items = new List<T>();

		/// <inheritdoc />
		public int Count => items.Count;

		/// <inheritdoc />
		public event EventHandler<ItemSelectionChangedEventArgs<T>> ItemSelectionChanged;

		/// <inheritdoc />
		public bool IsSelected(T item) => item != null && items.Contains(item);

		/// <inheritdoc />
		public void SetSelected(T item, bool selected)
		{
			if (item == null || IsSelected(item) == selected)
				return;
			if (selected)
				items.Add(item);
			else
				items.Remove(item);
			ItemSelectionChanged?.Invoke(this, new ItemSelectionChangedEventArgs<T>(item, selected));
		}

		/// <inheritdoc />
		public void Clear()
		{
			foreach (var item in items.ToArray())
				SetSelected(item, false);
		}

		/// <inheritdoc />
		public IEnumerator<T> GetEnumerator() => items.ToList().GetEnumerator();

		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
	}

	/// <summary>A selection model over the items of one kind (the same as <see cref="DefaultSelectionModel{T}"/>).</summary>
	public class SelectionModel<T> : DefaultSelectionModel<T>
	{
	}

	/// <summary>The selection of a graph, one model per kind of item.</summary>
	public class GraphSelection : IGraphSelection
	{
		private readonly DefaultSelectionModel<INode> nodes = new DefaultSelectionModel<INode>();
		private readonly DefaultSelectionModel<IEdge> edges = new DefaultSelectionModel<IEdge>();
		private readonly DefaultSelectionModel<ILabel> labels = new DefaultSelectionModel<ILabel>();
		private readonly DefaultSelectionModel<IPort> ports = new DefaultSelectionModel<IPort>();
		private readonly DefaultSelectionModel<IBend> bends = new DefaultSelectionModel<IBend>();

		/// <summary>Creates the selection.</summary>
		public GraphSelection()
		{
			nodes.ItemSelectionChanged += (s, e) => Raise(e.Item, e.ItemSelected);
			edges.ItemSelectionChanged += (s, e) => Raise(e.Item, e.ItemSelected);
			labels.ItemSelectionChanged += (s, e) => Raise(e.Item, e.ItemSelected);
			ports.ItemSelectionChanged += (s, e) => Raise(e.Item, e.ItemSelected);
			bends.ItemSelectionChanged += (s, e) => Raise(e.Item, e.ItemSelected);
		}

		/// <inheritdoc />
		public ISelectionModel<INode> SelectedNodes => nodes;

		/// <inheritdoc />
		public ISelectionModel<IEdge> SelectedEdges => edges;

		/// <inheritdoc />
		public ISelectionModel<ILabel> SelectedLabels => labels;

		/// <inheritdoc />
		public ISelectionModel<IPort> SelectedPorts => ports;

		/// <inheritdoc />
		public ISelectionModel<IBend> SelectedBends => bends;

		/// <inheritdoc />
		public int Count => nodes.Count + edges.Count + labels.Count + ports.Count + bends.Count;

		/// <inheritdoc />
		public event EventHandler<ItemSelectionChangedEventArgs<IModelItem>> ItemSelectionChanged;

		private void Raise(IModelItem item, bool selected) => ItemSelectionChanged?.Invoke(this, new ItemSelectionChangedEventArgs<IModelItem>(item, selected));

		/// <inheritdoc />
		public bool IsSelected(IModelItem item)
		{
			switch (item)
			{
				case INode n: return nodes.IsSelected(n);
				case IEdge e: return edges.IsSelected(e);
				case ILabel l: return labels.IsSelected(l);
				case IPort p: return ports.IsSelected(p);
				case IBend b: return bends.IsSelected(b);
				default: return false;
			}
		}

		/// <inheritdoc />
		public void SetSelected(IModelItem item, bool selected)
		{
			switch (item)
			{
				case INode n: nodes.SetSelected(n, selected); break;
				case IEdge e: edges.SetSelected(e, selected); break;
				case ILabel l: labels.SetSelected(l, selected); break;
				case IPort p: ports.SetSelected(p, selected); break;
				case IBend b: bends.SetSelected(b, selected); break;
			}
		}

		/// <inheritdoc />
		public void Clear()
		{
			nodes.Clear();
			edges.Clear();
			labels.Clear();
			ports.Clear();
			bends.Clear();
		}

		/// <summary>Drops the selected items that are no longer in the graph.</summary>
		internal void Prune(IGraph graph)
		{
			foreach (var item in this.ToArray())
				if (graph == null || !graph.Contains(item))
					SetSelected(item, false);
		}

		/// <inheritdoc />
		public IEnumerator<IModelItem> GetEnumerator() =>
			nodes.Cast<IModelItem>().Concat(edges).Concat(labels).Concat(ports).Concat(bends).ToList().GetEnumerator();

		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
	}

	/// <summary>Keeps canvas objects for a set of items and puts them into a group.</summary>
	public class ModelManager<T> where T : class
	{
		private readonly Dictionary<T, ICanvasObject> canvasObjects = new Dictionary<T, ICanvasObject>();

		/// <summary>Creates the manager for the canvas.</summary>
		public ModelManager(CanvasControl canvas)
		{
			Canvas = canvas;
		}

		/// <summary>The canvas.</summary>
		public CanvasControl Canvas { get; }

		/// <summary>The items that have canvas objects.</summary>
		protected IEnumerable<T> Items => canvasObjects.Keys;

		/// <summary>Adds the canvas object of the item.</summary>
		protected void AddItem(T item)
		{
			if (item == null || canvasObjects.ContainsKey(item))
				return;
			var installer = GetInstaller(item);
			var group = GetCanvasObjectGroup(item) ?? Canvas?.HighlightGroup;
			var canvasObject = installer?.AddCanvasObject(Canvas?.CreateRenderContext(), group, item);
			canvasObjects[item] = canvasObject;
			Canvas?.Invalidate();
		}

		/// <summary>Removes the canvas object of the item.</summary>
		protected void RemoveItem(T item)
		{
			if (item != null && canvasObjects.TryGetValue(item, out var canvasObject))
			{
				canvasObject?.Remove();
				canvasObjects.Remove(item);
				Canvas?.Invalidate();
			}
		}

		/// <summary>Removes every canvas object.</summary>
		protected void RemoveAll()
		{
			foreach (var item in canvasObjects.Keys.ToArray())
				RemoveItem(item);
		}

		/// <summary>The installer of the item's canvas object.</summary>
		protected virtual ICanvasObjectInstaller GetInstaller(T item) => null;

		/// <summary>The group of the item's canvas object.</summary>
		protected virtual ICanvasObjectGroup GetCanvasObjectGroup(T item) => Canvas?.HighlightGroup;
	}

	/// <summary>Draws a highlight for each highlighted item.</summary>
	public class HighlightIndicatorManager<T> : ModelManager<T> where T : class
	{
		/// <summary>Creates the manager for the canvas.</summary>
		public HighlightIndicatorManager(CanvasControl canvas) : base(canvas)
		{
			SelectionModel = new DefaultSelectionModel<T>();
		}

		private ISelectionModel<T> selectionModel;

		/// <summary>The highlighted items.</summary>
		public ISelectionModel<T> SelectionModel
		{
			get => selectionModel;
			set
			{
				if (selectionModel != null)
					selectionModel.ItemSelectionChanged -= OnItemSelectionChanged;
				RemoveAll();
				selectionModel = value;
				if (selectionModel != null)
				{
					selectionModel.ItemSelectionChanged += OnItemSelectionChanged;
					foreach (var item in selectionModel)
						AddItem(item);
				}
			}
		}

		private void OnItemSelectionChanged(object sender, ItemSelectionChangedEventArgs<T> e)
		{
			if (e.ItemSelected)
				AddItem(e.Item);
			else
				RemoveItem(e.Item);
		}

		/// <summary>Highlights the item.</summary>
		public void AddHighlight(T item) => SelectionModel?.SetSelected(item, true);

		/// <summary>Removes every highlight.</summary>
		public void ClearHighlights() => SelectionModel?.Clear();

		/// <summary>The installer that the item's lookup gives for highlights.</summary>
		protected override ICanvasObjectInstaller GetInstaller(T item) => (item as ILookup)?.Lookup(typeof(IHighlightIndicatorInstaller)) as ICanvasObjectInstaller;
	}

	/// <summary>Draws a selection indicator for each selected item.</summary>
	public class SelectionIndicatorManager<T> : HighlightIndicatorManager<T> where T : class
	{
		/// <summary>Creates the manager for the canvas and its selection.</summary>
		public SelectionIndicatorManager(CanvasControl canvas, ISelectionModel<T> selection) : base(canvas)
		{
			SelectionModel = selection;
		}

		/// <summary>The installer that the item's lookup gives for selections.</summary>
		protected override ICanvasObjectInstaller GetInstaller(T item) => (item as ILookup)?.Lookup(typeof(ISelectionIndicatorInstaller)) as ICanvasObjectInstaller;
	}

	/// <summary>A canvas object group seen as a visual group: it can be moved in the drawing order.</summary>
	public interface IVisualGroup
	{
		/// <summary>Moves it in front of its siblings.</summary>
		void ToFront();

		/// <summary>Moves it behind its siblings.</summary>
		void ToBack();

		/// <summary>Moves it just in front of the other.</summary>
		void Above(IVisualGroup other);

		/// <summary>Moves it just behind the other.</summary>
		void Below(IVisualGroup other);
	}

	/// <summary>A visual made of other visuals, each placed on a canvas.</summary>
	public class VisualGroup : System.Windows.Controls.Canvas
	{
		/// <summary>Adds a visual (a UI element) to the group.</summary>
		public void Add(Visual visual)
		{
			if (visual is UIElement element)
				Children.Add(element);
		}

		/// <summary>Removes a visual from the group.</summary>
		public void Remove(Visual visual)
		{
			if (visual is UIElement element)
				Children.Remove(element);
		}

		/// <summary>The transform of the group.</summary>
		public Transform Transform
		{
			get => RenderTransform;
			set => RenderTransform = value;
		}
	}

	/// <summary>How the graph's items are nested in the drawing order.</summary>
	public enum HierarchicNestingPolicy
	{
		/// <summary>Each kind of item in its own group.</summary>
		None,

		/// <summary>Nodes nested by their hierarchy.</summary>
		Nodes,

		/// <summary>Nodes and edges nested by their hierarchy.</summary>
		NodesAndEdges
	}

	/// <summary>Manages the canvas objects of a graph's items.</summary>
	public interface IGraphModelManager
	{
		/// <summary>How the items are nested.</summary>
		HierarchicNestingPolicy HierarchicNestingPolicy { get; set; }

		/// <summary>The group of the nodes.</summary>
		ICanvasObjectGroup NodeGroup { get; }

		/// <summary>The group of the edges.</summary>
		ICanvasObjectGroup EdgeGroup { get; }

		/// <summary>The group of the node labels.</summary>
		ICanvasObjectGroup NodeLabelGroup { get; }

		/// <summary>The group of the edge labels.</summary>
		ICanvasObjectGroup EdgeLabelGroup { get; }

		/// <summary>The group of the ports.</summary>
		ICanvasObjectGroup PortGroup { get; }

		/// <summary>The group of the node selection indicators.</summary>
		ICanvasObjectGroup NodeSelectionGroup { get; }

		/// <summary>The group of the highlight indicators.</summary>
		ICanvasObjectGroup HighlightIndicatorManager { get; }

		/// <summary>The background group of the canvas.</summary>
		ICanvasObjectGroup BackgroundGroup { get; }

		/// <summary>The visual group of the item's canvas object, or null.</summary>
		IVisualGroup GetVisualGroup(IModelItem item);

		/// <summary>The canvas object of the item, or null.</summary>
		ICanvasObject GetCanvasObject(IModelItem item);
	}

	/// <summary>Keeps one canvas object per graph item, in the group of its kind.</summary>
	public class GraphModelManager : IGraphModelManager
	{
		private readonly GraphControl control;
		private readonly Dictionary<IModelItem, ICanvasObject> itemObjects = new Dictionary<IModelItem, ICanvasObject>();
		private readonly List<IModelItem> order = new List<IModelItem>();

		/// <summary>Creates the manager with its groups in the control's content group.</summary>
		public GraphModelManager(GraphControl control, ICanvasObjectGroup contentGroup)
		{
			this.control = control;
			EdgeGroup = contentGroup.AddGroup();
			PortGroup = contentGroup.AddGroup();
			NodeGroup = contentGroup.AddGroup();
			EdgeLabelGroup = contentGroup.AddGroup();
			NodeLabelGroup = contentGroup.AddGroup();
			NodeSelectionGroup = control.HighlightGroup.AddGroup();
			HighlightIndicatorManager = control.HighlightGroup.AddGroup();
		}

		/// <inheritdoc />
		public HierarchicNestingPolicy HierarchicNestingPolicy { get; set; } = HierarchicNestingPolicy.Nodes;

		/// <inheritdoc />
		public ICanvasObjectGroup NodeGroup { get; }

		/// <inheritdoc />
		public ICanvasObjectGroup EdgeGroup { get; }

		/// <inheritdoc />
		public ICanvasObjectGroup NodeLabelGroup { get; }

		/// <inheritdoc />
		public ICanvasObjectGroup EdgeLabelGroup { get; }

		/// <inheritdoc />
		public ICanvasObjectGroup PortGroup { get; }

		/// <inheritdoc />
		public ICanvasObjectGroup NodeSelectionGroup { get; }

		/// <inheritdoc />
		public ICanvasObjectGroup HighlightIndicatorManager { get; }

		/// <inheritdoc />
		public ICanvasObjectGroup BackgroundGroup => control.BackgroundGroup;

		/// <inheritdoc />
		public ICanvasObject GetCanvasObject(IModelItem item) => item != null && itemObjects.TryGetValue(item, out var o) ? o : null;

		/// <inheritdoc />
		public IVisualGroup GetVisualGroup(IModelItem item)
		{
			var canvasObject = GetCanvasObject(item);
			return canvasObject == null ? null : new CanvasObjectVisualGroup(canvasObject);
		}

		/// <summary>Makes the item groups match the graph: one canvas object per item, kept in order.</summary>
		internal void Synchronize(IGraph graph)
		{
			var items = new List<IModelItem>();
			if (graph != null)
			{
				items.AddRange(graph.Edges);
				items.AddRange(graph.Nodes);
				items.AddRange(graph.Labels);
				items.AddRange(graph.Ports);
			}
			var present = new HashSet<IModelItem>(items);
			foreach (var gone in itemObjects.Keys.Where(k => !present.Contains(k)).ToArray())
			{
				itemObjects[gone].Remove();
				itemObjects.Remove(gone);
			}
			foreach (var item in items)
			{
				if (itemObjects.ContainsKey(item))
					continue;
				var group = item is INode ? NodeGroup
					: item is IEdge ? EdgeGroup
					: item is IPort ? PortGroup
					: item is ILabel l && l.Owner is INode ? NodeLabelGroup
					: EdgeLabelGroup;
				itemObjects[item] = group.AddChild(new ItemVisualCreator(item), CanvasObjectDescriptors.AlwaysDirtyInstance);
			}
		}

		private static readonly INodeStyle DefaultNodeStyle = new ShapeNodeStyle { Brush = Brushes.White, Pen = FrozenPen(Brushes.Black, 1) };
		private static readonly IEdgeStyle DefaultEdgeStyle = new PolylineEdgeStyle();
		private static readonly ILabelStyle DefaultLabelStyle = new DefaultLabelStyle();

		private static Pen FrozenPen(Brush brush, double thickness)
		{
			var pen = new Pen(brush, thickness);
			pen.Freeze();
			return pen;
		}

		/// <summary>Draws an item with its style.</summary>
		private sealed class ItemVisualCreator : IVisualCreator
		{
			private readonly IModelItem item;

			public ItemVisualCreator(IModelItem item)
			{
				this.item = item;
			}

			public Visual CreateVisual(IRenderContext context)
			{
				// Items without a style are drawn with the plain default of their kind; ports without
				// one are not drawn.
				switch (item)
				{
					case INode n:
						var nodeStyle = n.Style ?? DefaultNodeStyle;
						return nodeStyle.Renderer?.GetVisualCreator(n, nodeStyle)?.CreateVisual(context);
					case IEdge e:
						var edgeStyle = e.Style ?? DefaultEdgeStyle;
						return edgeStyle.Renderer?.GetVisualCreator(e, edgeStyle)?.CreateVisual(context);
					case ILabel l:
						ILabelStyle labelStyle = l.Style ?? DefaultLabelStyle;
						return labelStyle.Renderer?.GetVisualCreator(l, labelStyle)?.CreateVisual(context);
					case IPort p:
						return p.Style?.Renderer?.GetVisualCreator(p, p.Style)?.CreateVisual(context);
					default:
						return null;
				}
			}

			public Visual UpdateVisual(IRenderContext context, Visual oldVisual) => CreateVisual(context);
		}

		private sealed class CanvasObjectVisualGroup : IVisualGroup
		{
			private readonly ICanvasObject canvasObject;

			public CanvasObjectVisualGroup(ICanvasObject canvasObject)
			{
				this.canvasObject = canvasObject;
			}

			public void ToFront() => canvasObject.ToFront();

			public void ToBack() => canvasObject.ToBack();

			public void Above(IVisualGroup other)
			{
				if (other is CanvasObjectVisualGroup o && o.canvasObject.Group == canvasObject.Group)
					canvasObject.Above(o.canvasObject);
			}

			public void Below(IVisualGroup other)
			{
				if (other is CanvasObjectVisualGroup o && o.canvasObject.Group == canvasObject.Group)
					canvasObject.Below(o.canvasObject);
			}
		}
	}

	/// <summary>A canvas control that shows a graph, with its selection and highlights.</summary>
	public class GraphControl : CanvasControl
	{
		/// <summary>Identifies <see cref="Graph"/>.</summary>
		public static readonly DependencyProperty GraphProperty = DependencyProperty.Register(nameof(Graph), typeof(IGraph), typeof(GraphControl),
			new FrameworkPropertyMetadata(null, (d, e) => ((GraphControl)d).OnGraphChanged((IGraph)e.OldValue, (IGraph)e.NewValue)));

		/// <summary>Identifies <see cref="CurrentItem"/>.</summary>
		public static readonly DependencyProperty CurrentItemProperty = DependencyProperty.Register(nameof(CurrentItem), typeof(IModelItem), typeof(GraphControl),
			new FrameworkPropertyMetadata(null));

		private HighlightIndicatorManager<IModelItem> highlightIndicatorManager;
		private bool layoutAfterSizeChanged = true;

		/// <summary>Creates the control with an empty graph.</summary>
		public GraphControl()
		{
			GraphModelManager = new GraphModelManager(this, ContentGroup);
			Selection = new GraphSelection();
			SelectionIndicatorManager = new SelectionIndicatorManager<IModelItem>(this, Selection);
			highlightIndicatorManager = new HighlightIndicatorManager<IModelItem>(this);
			Graph = new DefaultGraph();
			SizeChanged += (s, e) =>
			{
				if (AutoFitContent && layoutAfterSizeChanged)
					FitGraphBounds();
			};
		}

		/// <summary>The graph shown.</summary>
		public IGraph Graph
		{
			get => (IGraph)GetValue(GraphProperty);
			set => SetValue(GraphProperty, value);
		}

		/// <summary>The item that has the keyboard focus.</summary>
		public IModelItem CurrentItem
		{
			get => (IModelItem)GetValue(CurrentItemProperty);
			set => SetValue(CurrentItemProperty, value);
		}

		/// <summary>The selected items.</summary>
		public IGraphSelection Selection { get; }

		/// <summary>Manages the canvas objects of the graph's items.</summary>
		public IGraphModelManager GraphModelManager { get; }

		/// <summary>Draws the selection indicators.</summary>
		public SelectionIndicatorManager<IModelItem> SelectionIndicatorManager { get; }

		/// <summary>Draws the highlights.</summary>
		public HighlightIndicatorManager<IModelItem> HighlightIndicatorManager
		{
			get => highlightIndicatorManager;
			set
			{
				highlightIndicatorManager?.ClearHighlights();
				highlightIndicatorManager = value;
				Invalidate();
			}
		}

		/// <inheritdoc />
		public override object Lookup(Type type)
		{
			if (type == typeof(IGraph))
				return Graph;
			if (type == typeof(IGraphSelection))
				return Selection;
			return base.Lookup(type);
		}

		/// <summary>Whether the content is fitted again after each size change.</summary>
		public void ExecuteLayoutAfterSizeChanged(bool execute)
		{
			layoutAfterSizeChanged = execute;
		}

		/// <summary>Recomputes the content rectangle and zooms so that the graph fills the view.</summary>
		public void FitGraphBounds(InsetsD? insets = null, bool animated = false)
		{
			UpdateContentRect(insets ?? InsetsD.Empty);
			ZoomTo(ContentRect);
			if (Zoom > MaximumZoom)
				Zoom = MaximumZoom;
		}

		/// <summary>Writes the graph's nodes, edges and labels as GraphML.</summary>
		public void ExportToGraphML(string fileName)
		{
			GraphMLWriter.Write(Graph, fileName);
		}

		/// <inheritdoc />
		protected override RectD CalculateContentBounds() => Graph?.GetBounds() ?? RectD.Empty;

		/// <inheritdoc />
		protected override void PrepareRendering()
		{
			(Selection as GraphSelection)?.Prune(Graph);
			((GraphModelManager)GraphModelManager).Synchronize(Graph);
		}

		private void OnGraphChanged(IGraph oldGraph, IGraph newGraph)
		{
			if (oldGraph is DefaultGraph oldDefault)
				oldDefault.GraphChanged -= OnGraphContentChanged;
			if (newGraph is DefaultGraph newDefault)
				newDefault.GraphChanged += OnGraphContentChanged;
			Selection?.Clear();
			Invalidate();
		}

		private void OnGraphContentChanged(object sender, EventArgs e) => Invalidate();
	}

	/// <summary>Writes a graph as GraphML: nodes with their bounds, edges with their ends, labels as data.</summary>
	internal static class GraphMLWriter
	{
		public static void Write(IGraph graph, string fileName)
		{
			System.Xml.Linq.XNamespace ns = "http://graphml.graphdrawing.org/xmlns";
			var ids = new Dictionary<INode, string>();
			var graphElement = new System.Xml.Linq.XElement(ns + "graph", new System.Xml.Linq.XAttribute("id", "G"), new System.Xml.Linq.XAttribute("edgedefault", "directed"));
			int i = 0;
			foreach (var node in graph?.Nodes ?? Enumerable.Empty<INode>())
			{
				var id = "n" + i++;
				ids[node] = id;
				var l = node.Layout;
				graphElement.Add(new System.Xml.Linq.XElement(ns + "node", new System.Xml.Linq.XAttribute("id", id),
					Data(ns, "geometry", FormattableString.Invariant($"{l.X} {l.Y} {l.Width} {l.Height}")),
					Data(ns, "label", string.Join("\n", node.Labels.Select(lb => lb.Text)))));
			}
			int j = 0;
			foreach (var edge in graph?.Edges ?? Enumerable.Empty<IEdge>())
			{
				var source = edge.GetSourceNode();
				var target = edge.GetTargetNode();
				if (source == null || target == null || !ids.ContainsKey(source) || !ids.ContainsKey(target))
					continue;
				graphElement.Add(new System.Xml.Linq.XElement(ns + "edge", new System.Xml.Linq.XAttribute("id", "e" + j++),
					new System.Xml.Linq.XAttribute("source", ids[source]), new System.Xml.Linq.XAttribute("target", ids[target]),
					Data(ns, "label", string.Join("\n", edge.Labels.Select(lb => lb.Text)))));
			}
			var document = new System.Xml.Linq.XDocument(new System.Xml.Linq.XElement(ns + "graphml",
				new System.Xml.Linq.XElement(ns + "key", new System.Xml.Linq.XAttribute("id", "geometry"), new System.Xml.Linq.XAttribute("for", "node"), new System.Xml.Linq.XAttribute("attr.name", "geometry"), new System.Xml.Linq.XAttribute("attr.type", "string")),
				new System.Xml.Linq.XElement(ns + "key", new System.Xml.Linq.XAttribute("id", "label"), new System.Xml.Linq.XAttribute("for", "all"), new System.Xml.Linq.XAttribute("attr.name", "label"), new System.Xml.Linq.XAttribute("attr.type", "string")),
				graphElement));
			document.Save(fileName);
		}

		private static System.Xml.Linq.XElement Data(System.Xml.Linq.XNamespace ns, string key, string value) =>
			new System.Xml.Linq.XElement(ns + "data", new System.Xml.Linq.XAttribute("key", key), value);
	}

	/// <summary>Shorthands for placing WPF elements on the canvas.</summary>
	public static class CanvasExtensions
	{
		/// <summary>Places the element at the rectangle of its canvas.</summary>
		public static void SetCanvasArrangeRect(this UIElement element, Rect rect)
		{
			System.Windows.Controls.Canvas.SetLeft(element, rect.X);
			System.Windows.Controls.Canvas.SetTop(element, rect.Y);
			if (element is FrameworkElement fe)
			{
				fe.Width = rect.Width;
				fe.Height = rect.Height;
			}
		}
	}
}

namespace yWorks.Graph
{
}

namespace yWorks.Graph
{
	/// <summary>Event data of a changed selection state.</summary>
	public class ItemSelectionChangedEventArgs<T> : ItemEventArgs<T>
	{
		/// <summary>Creates the event data.</summary>
		public ItemSelectionChangedEventArgs(T item, bool selected) : base(item)
		{
			ItemSelected = selected;
		}

		/// <summary>Whether the item is now selected.</summary>
		public bool ItemSelected { get; }

		/// <summary>Whether the item is now selected (the same as <see cref="ItemSelected"/>).</summary>
		public bool IsSelected => ItemSelected;
	}
}

namespace yWorks.Controls
{
	/// <summary>The selection of a graph: nodes, edges, labels, ports and bends.</summary>
	public interface IGraphSelection : ISelectionModel<IModelItem>
	{
		/// <summary>The selected nodes.</summary>
		ISelectionModel<INode> SelectedNodes { get; }

		/// <summary>The selected edges.</summary>
		ISelectionModel<IEdge> SelectedEdges { get; }

		/// <summary>The selected labels.</summary>
		ISelectionModel<ILabel> SelectedLabels { get; }

		/// <summary>The selected ports.</summary>
		ISelectionModel<IPort> SelectedPorts { get; }

		/// <summary>The selected bends.</summary>
		ISelectionModel<IBend> SelectedBends { get; }
	}
}
