// Stand-in for the yFiles styles (namespace yWorks.Graph.Styles; the edge style interface stands
// in yWorks.Graph, where all its callers look for it): node, edge, label and port
// styles, their renderers, arrows, node/label controls and the decoration installers for
// selection, focus and highlight. Written from the desktop program's calls. Drawing is plain:
// each style makes a simple WPF element (shape, polyline path, text block) at the item's place.
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using yWorks.Controls;
using yWorks.Controls.Input;
using yWorks.Geometry;
using yWorks.Graph.Styles;

namespace yWorks.Graph.Styles
{
	/// <summary>Makes and updates the visual of something.</summary>
	public interface IVisualCreator
	{
		/// <summary>A new visual.</summary>
		Visual CreateVisual(IRenderContext context);

		/// <summary>The old visual brought up to date, or a new one.</summary>
		Visual UpdateVisual(IRenderContext context, Visual oldVisual);
	}

	/// <summary>Gives the bounds of something.</summary>
	public interface IBoundsProvider
	{
		/// <summary>The bounds in world coordinates.</summary>
		RectD GetBounds(ICanvasContext context);
	}

	/// <summary>Tells whether something is visible in a rectangle.</summary>
	public interface IVisibilityTestable
	{
		/// <summary>Whether something is visible in the rectangle.</summary>
		bool IsVisible(ICanvasContext context, RectD rectangle);
	}

	/// <summary>Tells whether something lies in a marquee rectangle.</summary>
	public interface IMarqueeTestable
	{
		/// <summary>Whether something lies in the rectangle.</summary>
		bool IsInBox(IInputModeContext context, RectD rectangle);
	}

	/// <summary>What a style renderer gives for an item and a style.</summary>
	public interface IStyleRenderer<in TItem, in TStyle>
	{
		/// <summary>Makes the visual of the item.</summary>
		IVisualCreator GetVisualCreator(TItem item, TStyle style);

		/// <summary>Gives the bounds of the item.</summary>
		IBoundsProvider GetBoundsProvider(TItem item, TStyle style);

		/// <summary>Tells whether the item is visible.</summary>
		IVisibilityTestable GetVisibilityTestable(TItem item, TStyle style);

		/// <summary>Tells whether the item is hit.</summary>
		IHitTestable GetHitTestable(TItem item, TStyle style);

		/// <summary>Tells whether the item lies in a marquee.</summary>
		IMarqueeTestable GetMarqueeTestable(TItem item, TStyle style);

		/// <summary>Answers lookups for the item in the style's context.</summary>
		ILookup GetContext(TItem item, TStyle style);
	}

	/// <summary>Renders nodes.</summary>
	public interface INodeStyleRenderer : IStyleRenderer<INode, INodeStyle>
	{
		/// <summary>The size the node wants.</summary>
		SizeD GetPreferredSize(INode node, INodeStyle style);
	}

	/// <summary>Renders edges.</summary>
	public interface IEdgeStyleRenderer : IStyleRenderer<IEdge, IEdgeStyle>
	{
	}

	/// <summary>Renders labels.</summary>
	public interface ILabelStyleRenderer : IStyleRenderer<ILabel, ILabelStyle>
	{
		/// <summary>The size the label wants.</summary>
		SizeD GetPreferredSize(ILabel label, ILabelStyle style);
	}

	/// <summary>Renders ports.</summary>
	public interface IPortStyleRenderer : IStyleRenderer<IPort, IPortStyle>
	{
	}

	/// <summary>The look of nodes.</summary>
	public interface INodeStyle : ICloneable
	{
		/// <summary>The renderer.</summary>
		INodeStyleRenderer Renderer { get; }
	}

	/// <summary>The look of labels.</summary>
	public interface ILabelStyle : ICloneable
	{
		/// <summary>The renderer.</summary>
		ILabelStyleRenderer Renderer { get; }
	}

	/// <summary>The look of ports.</summary>
	public interface IPortStyle : ICloneable
	{
		/// <summary>The renderer.</summary>
		IPortStyleRenderer Renderer { get; }
	}

	/// <summary>
	/// The renderer of the style bases: it hands every question back to the style's methods for
	/// the item.
	/// </summary>
	internal sealed class DelegatingRenderer<TItem> where TItem : class, IModelItem
	{
		private readonly Func<IRenderContext, TItem, Visual> create;
		private readonly Func<IRenderContext, Visual, TItem, Visual> update;
		private readonly Func<ICanvasContext, TItem, RectD> bounds;
		private readonly Func<ICanvasContext, RectD, TItem, bool> visible;
		private readonly Func<IInputModeContext, PointD, TItem, bool> hit;
		private readonly Func<IInputModeContext, RectD, TItem, bool> inBox;
		private readonly Func<TItem, Type, object> lookup;

		public DelegatingRenderer(Func<IRenderContext, TItem, Visual> create, Func<IRenderContext, Visual, TItem, Visual> update,
			Func<ICanvasContext, TItem, RectD> bounds, Func<ICanvasContext, RectD, TItem, bool> visible,
			Func<IInputModeContext, PointD, TItem, bool> hit, Func<IInputModeContext, RectD, TItem, bool> inBox, Func<TItem, Type, object> lookup)
		{
			this.create = create;
			this.update = update;
			this.bounds = bounds;
			this.visible = visible;
			this.hit = hit;
			this.inBox = inBox;
			this.lookup = lookup;
		}

		public IVisualCreator GetVisualCreator(TItem item) => new Creator(this, item);

		public IBoundsProvider GetBoundsProvider(TItem item) => new Answer(this, item);

		public IVisibilityTestable GetVisibilityTestable(TItem item) => new Answer(this, item);

		public IHitTestable GetHitTestable(TItem item) => new Answer(this, item);

		public IMarqueeTestable GetMarqueeTestable(TItem item) => new Answer(this, item);

		public ILookup GetContext(TItem item) => new Answer(this, item);

		private sealed class Creator : IVisualCreator
		{
			private readonly DelegatingRenderer<TItem> renderer;
			private readonly TItem item;

			public Creator(DelegatingRenderer<TItem> renderer, TItem item)
			{
				this.renderer = renderer;
				this.item = item;
			}

			public Visual CreateVisual(IRenderContext context) => renderer.create(context, item);

			public Visual UpdateVisual(IRenderContext context, Visual oldVisual) => renderer.update(context, oldVisual, item);
		}

		private sealed class Answer : IBoundsProvider, IVisibilityTestable, IHitTestable, IMarqueeTestable, ILookup
		{
			private readonly DelegatingRenderer<TItem> renderer;
			private readonly TItem item;

			public Answer(DelegatingRenderer<TItem> renderer, TItem item)
			{
				this.renderer = renderer;
				this.item = item;
			}

			public RectD GetBounds(ICanvasContext context) => renderer.bounds(context, item);

			public bool IsVisible(ICanvasContext context, RectD rectangle) => renderer.visible(context, rectangle, item);

			public bool IsHit(IInputModeContext context, PointD location) => renderer.hit(context, location, item);

			public bool IsInBox(IInputModeContext context, RectD rectangle) => renderer.inBox(context, rectangle, item);

			public object Lookup(Type type) => renderer.lookup(item, type);
		}
	}

	/// <summary>Helpers for placing plain WPF visuals on the canvas.</summary>
	internal static class VisualPlacement
	{
		/// <summary>Puts the element at the rectangle in canvas coordinates.</summary>
		public static T Place<T>(T element, RectD bounds) where T : FrameworkElement
		{
			System.Windows.Controls.Canvas.SetLeft(element, bounds.X);
			System.Windows.Controls.Canvas.SetTop(element, bounds.Y);
			element.Width = Math.Max(0, bounds.Width);
			element.Height = Math.Max(0, bounds.Height);
			return element;
		}

		/// <summary>The hit radius of the context in world units.</summary>
		public static double HitRadius(ICanvasContext context) => context != null ? context.HitTestRadius / Math.Max(context.Zoom, 1e-6) : 3;

		/// <summary>The distance of the point to the segment.</summary>
		public static double DistanceToSegment(PointD p, PointD a, PointD b)
		{
			var dx = b.X - a.X;
			var dy = b.Y - a.Y;
			var len = dx * dx + dy * dy;
			var t = len == 0 ? 0 : Math.Max(0, Math.Min(1, ((p.X - a.X) * dx + (p.Y - a.Y) * dy) / len));
			return p.DistanceTo(new PointD(a.X + t * dx, a.Y + t * dy));
		}
	}

	#region node styles

	/// <summary>
	/// Base of node styles: a subclass gives the visual, the renderer hands the questions back to
	/// the subclass's methods.
	/// </summary>
	public abstract class NodeStyleBase : INodeStyle, INodeStyleRenderer
	{
		private readonly DelegatingRenderer<INode> renderer;

		/// <summary>Creates the style.</summary>
		protected NodeStyleBase()
		{
			renderer = new DelegatingRenderer<INode>(CreateVisualCore, UpdateVisualCore, GetBounds, IsVisible, IsHit, IsInBox, Lookup);
		}

		/// <inheritdoc />
		public INodeStyleRenderer Renderer => this;

		/// <summary>Makes the visual of the node.</summary>
		internal abstract Visual CreateVisualCore(IRenderContext context, INode node);

		/// <summary>Updates the visual of the node.</summary>
		internal virtual Visual UpdateVisualCore(IRenderContext context, Visual oldVisual, INode node) => CreateVisualCore(context, node);

		/// <summary>The bounds of the node: its layout.</summary>
		protected virtual RectD GetBounds(ICanvasContext context, INode node) => node.Layout.ToRectD();

		/// <summary>Whether the node is visible in the rectangle.</summary>
		protected virtual bool IsVisible(ICanvasContext context, RectD rectangle, INode node) => rectangle.Intersects(GetBounds(context, node));

		/// <summary>Whether the location hits the node.</summary>
		protected virtual bool IsHit(IInputModeContext context, PointD location, INode node) => GetBounds(context, node).GetEnlarged(VisualPlacement.HitRadius(context)).Contains(location);

		/// <summary>Whether the node lies in the marquee.</summary>
		protected virtual bool IsInBox(IInputModeContext context, RectD rectangle, INode node)
		{
			var b = GetBounds(context, node);
			return rectangle.Contains(b.TopLeft) && rectangle.Contains(b.BottomRight);
		}

		/// <summary>Answers lookups for the node (nothing by default).</summary>
		protected virtual object Lookup(INode node, Type type) => null;

		/// <summary>The size the node wants: its current size.</summary>
		protected virtual SizeD GetPreferredSizeCore(INode node) => node.Layout.ToSizeD();

		/// <inheritdoc />
		public virtual object Clone() => MemberwiseClone();

		IVisualCreator IStyleRenderer<INode, INodeStyle>.GetVisualCreator(INode item, INodeStyle style) => ((NodeStyleBase)style).renderer.GetVisualCreator(item);

		IBoundsProvider IStyleRenderer<INode, INodeStyle>.GetBoundsProvider(INode item, INodeStyle style) => ((NodeStyleBase)style).renderer.GetBoundsProvider(item);

		IVisibilityTestable IStyleRenderer<INode, INodeStyle>.GetVisibilityTestable(INode item, INodeStyle style) => ((NodeStyleBase)style).renderer.GetVisibilityTestable(item);

		IHitTestable IStyleRenderer<INode, INodeStyle>.GetHitTestable(INode item, INodeStyle style) => ((NodeStyleBase)style).renderer.GetHitTestable(item);

		IMarqueeTestable IStyleRenderer<INode, INodeStyle>.GetMarqueeTestable(INode item, INodeStyle style) => ((NodeStyleBase)style).renderer.GetMarqueeTestable(item);

		ILookup IStyleRenderer<INode, INodeStyle>.GetContext(INode item, INodeStyle style) => ((NodeStyleBase)style).renderer.GetContext(item);

		SizeD INodeStyleRenderer.GetPreferredSize(INode node, INodeStyle style) => ((NodeStyleBase)style).GetPreferredSizeCore(node);
	}

	/// <summary>Base of node styles of one kind of visual.</summary>
	public abstract class NodeStyleBase<TVisual> : NodeStyleBase where TVisual : Visual
	{
		/// <summary>Makes the visual of the node.</summary>
		protected abstract TVisual CreateVisual(IRenderContext context, INode node);

		/// <summary>Updates the visual of the node (makes a new one by default).</summary>
		protected virtual TVisual UpdateVisual(IRenderContext context, TVisual oldVisual, INode node) => CreateVisual(context, node);

		internal override Visual CreateVisualCore(IRenderContext context, INode node) => CreateVisual(context, node);

		internal override Visual UpdateVisualCore(IRenderContext context, Visual oldVisual, INode node) => oldVisual is TVisual v ? UpdateVisual(context, v, node) : CreateVisual(context, node);
	}

	/// <summary>The shapes of <see cref="ShapeNodeStyle"/>.</summary>
	public enum ShapeNodeShape
	{
		/// <summary>A rectangle.</summary>
		Rectangle,

		/// <summary>A rectangle with round corners.</summary>
		RoundRectangle,

		/// <summary>An ellipse.</summary>
		Ellipse
	}

	/// <summary>Draws a node as a shape with a pen and a brush.</summary>
	public class ShapeNodeStyle : NodeStyleBase<Shape>
	{
		/// <summary>The shape.</summary>
		public ShapeNodeShape Shape { get; set; } = ShapeNodeShape.Rectangle;

		/// <summary>The outline pen (null: none).</summary>
		public Pen Pen { get; set; }

		/// <summary>The fill (null: none).</summary>
		public Brush Brush { get; set; }

		/// <inheritdoc />
		protected override Shape CreateVisual(IRenderContext context, INode node)
		{
			Shape shape = Shape == ShapeNodeShape.Ellipse
				? new System.Windows.Shapes.Ellipse()
				: new System.Windows.Shapes.Rectangle
				{
					RadiusX = Shape == ShapeNodeShape.RoundRectangle ? 5 : 0,
					RadiusY = Shape == ShapeNodeShape.RoundRectangle ? 5 : 0
				};
			shape.Fill = Brush;
			shape.Stroke = Pen?.Brush;
			shape.StrokeThickness = Pen?.Thickness ?? 0;
			return VisualPlacement.Place(shape, node.Layout.ToRectD());
		}
	}

	/// <summary>A node style that draws nothing.</summary>
	public sealed class VoidNodeStyle : NodeStyleBase<Visual>
	{
		/// <summary>The shared instance.</summary>
		public static readonly VoidNodeStyle Instance = new VoidNodeStyle();

		/// <inheritdoc />
		protected override Visual CreateVisual(IRenderContext context, INode node) => null;

		/// <inheritdoc />
		protected override bool IsHit(IInputModeContext context, PointD location, INode node) => false;
	}

	/// <summary>
	/// Draws a node with a WPF control (<see cref="NodeControl"/>) whose style is taken from the
	/// resources under <see cref="StyleResourceKey"/>.
	/// </summary>
	public class NodeControlNodeStyle : NodeStyleBase<NodeControl>
	{
		/// <summary>A style without a resource key.</summary>
		public NodeControlNodeStyle()
		{
		}

		/// <summary>A style whose control takes the WPF style under the key.</summary>
		public NodeControlNodeStyle(object styleResourceKey)
		{
			StyleResourceKey = styleResourceKey;
		}

		/// <summary>The key of the WPF style of the control.</summary>
		public object StyleResourceKey { get; set; }

		/// <summary>A WPF style to use instead of the resource.</summary>
		public Style Style { get; set; }

		/// <summary>Makes the control of the node.</summary>
		public virtual NodeControl CreateControl(IRenderContext context, INode node)
		{
			var control = new NodeControl();
			var style = GetStyle(context, node);
			if (style != null)
				control.Style = style;
			return control;
		}

		/// <summary>The WPF style of the control: <see cref="Style"/> or the resource under the key.</summary>
		protected virtual Style GetStyle(IRenderContext context, INode node)
		{
			if (Style != null)
				return Style;
			if (StyleResourceKey == null)
				return null;
			var fromCanvas = context?.CanvasControl?.TryFindResource(StyleResourceKey) as Style;
			return fromCanvas ?? Application.Current?.TryFindResource(StyleResourceKey) as Style;
		}

		/// <summary>The size that the control of the node wants.</summary>
		public virtual SizeD GetPreferredSize(IRenderContext context, INode node)
		{
			var control = CreateControl(context, node);
			control.InitializeFrom(context, node, this);
			control.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
			return new SizeD(control.DesiredSize.Width, control.DesiredSize.Height);
		}

		/// <inheritdoc />
		protected override NodeControl CreateVisual(IRenderContext context, INode node)
		{
			var control = CreateControl(context, node);
			control.InitializeFrom(context, node, this);
			return VisualPlacement.Place(control, node.Layout.ToRectD());
		}

		/// <inheritdoc />
		protected override NodeControl UpdateVisual(IRenderContext context, NodeControl oldVisual, INode node)
		{
			if (oldVisual.Item != node)
				oldVisual.InitializeFrom(context, node, this);
			return VisualPlacement.Place(oldVisual, node.Layout.ToRectD());
		}
	}

	/// <summary>The WPF control that shows a node for <see cref="NodeControlNodeStyle"/>.</summary>
	public class NodeControl : ContentControl
	{
		/// <summary>The node shown.</summary>
		public INode Item { get; private set; }

		/// <summary>The style that made the control.</summary>
		public NodeControlNodeStyle NodeStyle { get; private set; }

		/// <summary>Binds the control to the node: the node's tag becomes the content.</summary>
		public virtual void InitializeFrom(IRenderContext ctx, INode node, NodeControlNodeStyle style)
		{
			Item = node;
			NodeStyle = style;
			Content = node?.Tag;
		}
	}

	#endregion

	#region edge styles

	/// <summary>Base of edge styles: the renderer hands the questions back to the subclass.</summary>
	public abstract class EdgeStyleBase : IEdgeStyle, IEdgeStyleRenderer
	{
		private readonly DelegatingRenderer<IEdge> renderer;

		/// <summary>Creates the style.</summary>
		protected EdgeStyleBase()
		{
			renderer = new DelegatingRenderer<IEdge>(CreateVisualCore, UpdateVisualCore, GetBounds, IsVisible, IsHit, IsInBox, Lookup);
		}

		/// <inheritdoc />
		public IEdgeStyleRenderer Renderer => this;

		/// <summary>Makes the visual of the edge.</summary>
		internal abstract Visual CreateVisualCore(IRenderContext context, IEdge edge);

		/// <summary>Updates the visual of the edge.</summary>
		internal virtual Visual UpdateVisualCore(IRenderContext context, Visual oldVisual, IEdge edge) => CreateVisualCore(context, edge);

		/// <summary>The points of the edge: source port, bends, target port.</summary>
		protected static PointD[] GetPathPoints(IEdge edge)
		{
			var points = new System.Collections.Generic.List<PointD>();
			if (edge.SourcePort != null)
				points.Add(edge.SourcePort.GetLocation());
			points.AddRange(edge.Bends.Select(b => b.Location.ToPointD()));
			if (edge.TargetPort != null)
				points.Add(edge.TargetPort.GetLocation());
			return points.ToArray();
		}

		/// <summary>The bounds of the edge's path.</summary>
		protected virtual RectD GetBounds(ICanvasContext context, IEdge edge)
		{
			var bounds = RectD.Empty;
			foreach (var p in GetPathPoints(edge))
				bounds = RectD.Add(bounds, new RectD(p.X, p.Y, 0, 0));
			return bounds;
		}

		/// <summary>Whether the edge is visible in the rectangle.</summary>
		protected virtual bool IsVisible(ICanvasContext context, RectD rectangle, IEdge edge) => rectangle.Intersects(GetBounds(context, edge));

		/// <summary>Whether the location lies near the edge's path.</summary>
		protected virtual bool IsHit(IInputModeContext context, PointD location, IEdge edge)
		{
			var points = GetPathPoints(edge);
			var radius = VisualPlacement.HitRadius(context);
			for (int i = 1; i < points.Length; i++)
				if (VisualPlacement.DistanceToSegment(location, points[i - 1], points[i]) <= radius)
					return true;
			return false;
		}

		/// <summary>Whether the whole path lies in the marquee.</summary>
		protected virtual bool IsInBox(IInputModeContext context, RectD rectangle, IEdge edge) => GetPathPoints(edge).All(rectangle.Contains);

		/// <summary>Answers lookups for the edge (nothing by default).</summary>
		protected virtual object Lookup(IEdge edge, Type type) => null;

		/// <inheritdoc />
		public virtual object Clone() => MemberwiseClone();

		IVisualCreator IStyleRenderer<IEdge, IEdgeStyle>.GetVisualCreator(IEdge item, IEdgeStyle style) => ((EdgeStyleBase)style).renderer.GetVisualCreator(item);

		IBoundsProvider IStyleRenderer<IEdge, IEdgeStyle>.GetBoundsProvider(IEdge item, IEdgeStyle style) => ((EdgeStyleBase)style).renderer.GetBoundsProvider(item);

		IVisibilityTestable IStyleRenderer<IEdge, IEdgeStyle>.GetVisibilityTestable(IEdge item, IEdgeStyle style) => ((EdgeStyleBase)style).renderer.GetVisibilityTestable(item);

		IHitTestable IStyleRenderer<IEdge, IEdgeStyle>.GetHitTestable(IEdge item, IEdgeStyle style) => ((EdgeStyleBase)style).renderer.GetHitTestable(item);

		IMarqueeTestable IStyleRenderer<IEdge, IEdgeStyle>.GetMarqueeTestable(IEdge item, IEdgeStyle style) => ((EdgeStyleBase)style).renderer.GetMarqueeTestable(item);

		ILookup IStyleRenderer<IEdge, IEdgeStyle>.GetContext(IEdge item, IEdgeStyle style) => ((EdgeStyleBase)style).renderer.GetContext(item);
	}

	/// <summary>The kinds of arrow heads.</summary>
	public enum ArrowType
	{
		/// <summary>The default head: a triangle.</summary>
		Default,

		/// <summary>No head.</summary>
		None,

		/// <summary>A triangle pointing along the edge.</summary>
		Triangle,

		/// <summary>A triangle pointing back along the edge.</summary>
		TriangleFlipped
	}

	/// <summary>An arrow head at an end of an edge.</summary>
	public class Arrow
	{
		/// <summary>No arrow.</summary>
		public static readonly Arrow None = new Arrow { Type = ArrowType.None };

		/// <summary>The kind of head.</summary>
		public ArrowType Type { get; set; } = ArrowType.Default;

		/// <summary>The fill of the head.</summary>
		public Brush Brush { get; set; }

		/// <summary>The outline of the head.</summary>
		public Pen Pen { get; set; }

		/// <summary>How much shorter the edge's line is drawn at this end.</summary>
		public double CropLength { get; set; }

		/// <summary>The scale of the head.</summary>
		public double Scale { get; set; } = 1;

		/// <summary>The head at the end point, pointing from <paramref name="from"/> to <paramref name="end"/>.</summary>
		internal System.Windows.Media.Geometry GetGeometry(PointD from, PointD end, double lineWidth)
		{
			if (Type == ArrowType.None)
				return null;
			var d = end - from;
			var len = d.VectorLength;
			if (len == 0)
				return null;
			var ux = d.X / len;
			var uy = d.Y / len;
			var size = Math.Max(CropLength, lineWidth * 3) * Scale + 4;
			if (Type == ArrowType.TriangleFlipped)
			{
				end = new PointD(end.X - ux * size, end.Y - uy * size);
				ux = -ux;
				uy = -uy;
			}
			var tip = end;
			var b = new PointD(end.X - ux * size, end.Y - uy * size);
			var l = new PointD(b.X - uy * size / 2, b.Y + ux * size / 2);
			var r = new PointD(b.X + uy * size / 2, b.Y - ux * size / 2);
			var figure = new PathFigure(tip, new PathSegment[] { new LineSegment(l, true), new LineSegment(r, true) }, true);
			return new PathGeometry(new[] { figure });
		}
	}

	/// <summary>Draws an edge as a polyline through its bends, with arrows.</summary>
	public class PolylineEdgeStyle : EdgeStyleBase<System.Windows.Controls.Canvas>
	{
		/// <summary>A style with the default renderer.</summary>
		public PolylineEdgeStyle() : this(new PolylineEdgeStyleRenderer())
		{
		}

		/// <summary>A style with its own renderer.</summary>
		public PolylineEdgeStyle(PolylineEdgeStyleRenderer renderer)
		{
			PolylineRenderer = renderer;
		}

		/// <summary>The renderer that chooses pen and smoothing.</summary>
		public PolylineEdgeStyleRenderer PolylineRenderer { get; }

		/// <summary>The line pen.</summary>
		public Pen Pen { get; set; } = BlackPen();

		private static Pen BlackPen()
		{
			var pen = new Pen(Brushes.Black, 1);
			pen.Freeze();
			return pen;
		}

		/// <summary>How far bends are rounded.</summary>
		public double SmoothingLength { get; set; }

		/// <summary>The arrow at the source end.</summary>
		public Arrow SourceArrow { get; set; } = Arrow.None;

		/// <summary>The arrow at the target end.</summary>
		public Arrow TargetArrow { get; set; } = Arrow.None;

		/// <inheritdoc />
		protected override System.Windows.Controls.Canvas CreateVisual(IRenderContext context, IEdge edge)
		{
			PolylineRenderer.Configure(this, edge);
			var pen = PolylineRenderer.GetPenCore();
			var points = GetPathPoints(edge);
			var canvas = new System.Windows.Controls.Canvas();
			if (points.Length < 2)
				return canvas;
			var figure = new PathFigure { StartPoint = points[0] };
			foreach (var p in points.Skip(1))
				figure.Segments.Add(new LineSegment(p, true));
			canvas.Children.Add(new Path
			{
				Data = new PathGeometry(new[] { figure }),
				Stroke = pen?.Brush,
				StrokeThickness = pen?.Thickness ?? 1,
				StrokeDashArray = pen?.DashStyle?.Dashes
			});
			AddArrow(canvas, TargetArrow, points[points.Length - 2], points[points.Length - 1], pen);
			AddArrow(canvas, SourceArrow, points[1], points[0], pen);
			return canvas;
		}

		private static void AddArrow(System.Windows.Controls.Canvas canvas, Arrow arrow, PointD from, PointD end, Pen pen)
		{
			var geometry = arrow?.GetGeometry(from, end, pen?.Thickness ?? 1);
			if (geometry != null)
				canvas.Children.Add(new Path { Data = geometry, Fill = arrow.Brush ?? pen?.Brush, Stroke = arrow.Pen?.Brush, StrokeThickness = arrow.Pen?.Thickness ?? 0 });
		}
	}

	/// <summary>Draws an edge as a curve through its bends (drawn as a polyline here).</summary>
	public class BezierEdgeStyle : PolylineEdgeStyle
	{
	}

	/// <summary>Chooses the pen and smoothing of a <see cref="PolylineEdgeStyle"/> for each edge.</summary>
	public class PolylineEdgeStyleRenderer
	{
		/// <summary>The edge being drawn.</summary>
		protected IEdge Edge { get; private set; }

		/// <summary>The style being drawn.</summary>
		protected PolylineEdgeStyle Style { get; private set; }

		internal void Configure(PolylineEdgeStyle style, IEdge edge)
		{
			Style = style;
			Edge = edge;
		}

		internal Pen GetPenCore() => GetPen();

		/// <summary>The pen of the edge: the style's pen.</summary>
		protected virtual Pen GetPen() => Style?.Pen;

		/// <summary>How far bends are rounded: the style's smoothing length.</summary>
		protected virtual double GetSmoothingLength() => Style?.SmoothingLength ?? 0;
	}

	/// <summary>Base of edge styles of one kind of visual.</summary>
	public abstract class EdgeStyleBase<TVisual> : EdgeStyleBase where TVisual : Visual
	{
		/// <summary>Makes the visual of the edge.</summary>
		protected abstract TVisual CreateVisual(IRenderContext context, IEdge edge);

		/// <summary>Updates the visual of the edge (makes a new one by default).</summary>
		protected virtual TVisual UpdateVisual(IRenderContext context, TVisual oldVisual, IEdge edge) => CreateVisual(context, edge);

		internal override Visual CreateVisualCore(IRenderContext context, IEdge edge) => CreateVisual(context, edge);

		internal override Visual UpdateVisualCore(IRenderContext context, Visual oldVisual, IEdge edge) => oldVisual is TVisual v ? UpdateVisual(context, v, edge) : CreateVisual(context, edge);
	}

	#endregion

	#region label styles

	/// <summary>Base of label styles: the renderer hands the questions back to the subclass.</summary>
	public abstract class LabelStyleBase : ILabelStyle, ILabelStyleRenderer
	{
		private readonly DelegatingRenderer<ILabel> renderer;

		/// <summary>Creates the style.</summary>
		protected LabelStyleBase()
		{
			renderer = new DelegatingRenderer<ILabel>(CreateVisualCore, UpdateVisualCore, GetBoundsCore, IsVisibleCore, IsHitCore, IsInBoxCore, LookupCore);
		}

		/// <inheritdoc />
		public ILabelStyleRenderer Renderer => this;

		internal abstract Visual CreateVisualCore(IRenderContext context, ILabel label);

		internal virtual Visual UpdateVisualCore(IRenderContext context, Visual oldVisual, ILabel label) => CreateVisualCore(context, label);

		internal virtual RectD GetBoundsCore(ICanvasContext context, ILabel label) => label.Layout.GetBounds();

		internal virtual bool IsVisibleCore(ICanvasContext context, RectD rectangle, ILabel label) => rectangle.Intersects(GetBoundsCore(context, label));

		internal virtual bool IsHitCore(IInputModeContext context, PointD location, ILabel label) => GetBoundsCore(context, label).Contains(location);

		internal virtual bool IsInBoxCore(IInputModeContext context, RectD rectangle, ILabel label)
		{
			var b = GetBoundsCore(context, label);
			return rectangle.Contains(b.TopLeft) && rectangle.Contains(b.BottomRight);
		}

		internal virtual object LookupCore(ILabel label, Type type) => null;

		internal abstract SizeD GetPreferredSizeCore(ILabel label);

		/// <summary>
		/// Rotates and moves the visual so that its top left corner lies at the label's oriented
		/// layout.
		/// </summary>
		protected void SetTransform(IRenderContext context, Visual visual, IOrientedRectangle layout, bool autoFlip)
		{
			if (visual is not UIElement element || layout == null)
				return;
			// The top left corner is the anchor (lower left) moved by the height along the up vector.
			var topLeftX = layout.AnchorX + layout.UpX * layout.Height;
			var topLeftY = layout.AnchorY + layout.UpY * layout.Height;
			var angle = Math.Atan2(layout.UpY, layout.UpX) * 180 / Math.PI + 90;
			if (autoFlip && layout.UpY > 0)
				angle += 180;
			var group = new TransformGroup();
			group.Children.Add(new RotateTransform(angle));
			group.Children.Add(new TranslateTransform(topLeftX, topLeftY));
			element.RenderTransform = group;
		}

		/// <inheritdoc />
		public virtual object Clone() => MemberwiseClone();

		IVisualCreator IStyleRenderer<ILabel, ILabelStyle>.GetVisualCreator(ILabel item, ILabelStyle style) => ((LabelStyleBase)style).renderer.GetVisualCreator(item);

		IBoundsProvider IStyleRenderer<ILabel, ILabelStyle>.GetBoundsProvider(ILabel item, ILabelStyle style) => ((LabelStyleBase)style).renderer.GetBoundsProvider(item);

		IVisibilityTestable IStyleRenderer<ILabel, ILabelStyle>.GetVisibilityTestable(ILabel item, ILabelStyle style) => ((LabelStyleBase)style).renderer.GetVisibilityTestable(item);

		IHitTestable IStyleRenderer<ILabel, ILabelStyle>.GetHitTestable(ILabel item, ILabelStyle style) => ((LabelStyleBase)style).renderer.GetHitTestable(item);

		IMarqueeTestable IStyleRenderer<ILabel, ILabelStyle>.GetMarqueeTestable(ILabel item, ILabelStyle style) => ((LabelStyleBase)style).renderer.GetMarqueeTestable(item);

		ILookup IStyleRenderer<ILabel, ILabelStyle>.GetContext(ILabel item, ILabelStyle style) => ((LabelStyleBase)style).renderer.GetContext(item);

		SizeD ILabelStyleRenderer.GetPreferredSize(ILabel label, ILabelStyle style) => ((LabelStyleBase)style).GetPreferredSizeCore(label);
	}

	/// <summary>Base of label styles of one kind of visual, each question a method to override.</summary>
	public abstract class SimpleLabelStyle<TVisual> : LabelStyleBase where TVisual : Visual
	{
		/// <summary>Makes the visual of the label.</summary>
		protected abstract TVisual CreateVisual(IRenderContext context, ILabel label);

		/// <summary>Updates the visual of the label (makes a new one by default).</summary>
		protected virtual TVisual UpdateVisual(IRenderContext context, TVisual oldVisual, ILabel label) => CreateVisual(context, label);

		/// <summary>The size the label wants.</summary>
		protected abstract SizeD GetPreferredSize(ILabel label);

		/// <summary>The bounds of the label: those of its layout.</summary>
		protected virtual RectD GetBounds(ICanvasContext context, ILabel label) => base.GetBoundsCore(context, label);

		/// <summary>Whether the label is visible in the rectangle.</summary>
		protected virtual bool IsVisible(ICanvasContext context, RectD rectangle, ILabel label) => base.IsVisibleCore(context, rectangle, label);

		/// <summary>Whether the location hits the label.</summary>
		protected virtual bool IsHit(IHitTestContext context, PointD location, ILabel label) => base.IsHitCore(context, location, label);

		/// <summary>Whether the label lies in the marquee.</summary>
		protected virtual bool IsInBox(IInputModeContext context, RectD rectangle, ILabel label) => base.IsInBoxCore(context, rectangle, label);

		/// <summary>Answers lookups for the label (nothing by default).</summary>
		protected virtual object Lookup(ILabel label, Type type) => null;

		internal override Visual CreateVisualCore(IRenderContext context, ILabel label) => CreateVisual(context, label);

		internal override Visual UpdateVisualCore(IRenderContext context, Visual oldVisual, ILabel label) => oldVisual is TVisual v ? UpdateVisual(context, v, label) : CreateVisual(context, label);

		internal override SizeD GetPreferredSizeCore(ILabel label) => GetPreferredSize(label);

		internal override RectD GetBoundsCore(ICanvasContext context, ILabel label) => GetBounds(context, label);

		internal override bool IsVisibleCore(ICanvasContext context, RectD rectangle, ILabel label) => IsVisible(context, rectangle, label);

		internal override bool IsHitCore(IInputModeContext context, PointD location, ILabel label) => IsHit(context as IHitTestContext ?? new HitTestContext(context), location, label);

		internal override bool IsInBoxCore(IInputModeContext context, RectD rectangle, ILabel label) => IsInBox(context, rectangle, label);

		internal override object LookupCore(ILabel label, Type type) => Lookup(label, type);
	}

	/// <summary>The outline shapes of <see cref="DefaultLabelStyle"/>.</summary>
	public enum LabelShape
	{
		/// <summary>A rectangle.</summary>
		Rectangle,

		/// <summary>A rectangle with round corners.</summary>
		RoundRectangle,

		/// <summary>A rectangle with fully rounded ends.</summary>
		Pill
	}

	/// <summary>Draws a label as text on an optional background.</summary>
	public class DefaultLabelStyle : SimpleLabelStyle<Border>
	{
		/// <summary>The typeface of the text.</summary>
		public Typeface Typeface { get; set; }

		/// <summary>The size of the text.</summary>
		public double TextSize { get; set; } = 12;

		/// <summary>The colour of the text.</summary>
		public Brush TextBrush { get; set; }

		/// <summary>The background (null: none).</summary>
		public Brush BackgroundBrush { get; set; }

		/// <summary>The outline (null: none).</summary>
		public Pen BackgroundPen { get; set; }

		/// <summary>The shape of the background.</summary>
		public LabelShape Shape { get; set; } = LabelShape.Rectangle;

		/// <summary>The space between the text and the background's outline.</summary>
		public InsetsD Insets { get; set; }

		/// <summary>The horizontal alignment of the text.</summary>
		public TextAlignment TextAlignment { get; set; } = TextAlignment.Left;

		/// <summary>The vertical alignment of the text.</summary>
		public VerticalAlignment VerticalTextAlignment { get; set; } = VerticalAlignment.Top;

		/// <summary>How the text wraps.</summary>
		public TextWrapping TextWrapping { get; set; } = TextWrapping.NoWrap;

		/// <summary>How the text is cut.</summary>
		public TextTrimming TextTrimming { get; set; } = TextTrimming.None;

		/// <summary>Whether upside-down labels are turned.</summary>
		public bool AutoFlip { get; set; } = true;

		/// <inheritdoc />
		protected override Border CreateVisual(IRenderContext context, ILabel label)
		{
			var layout = label.GetLayout();
			var height = layout.Height;
			var text = new TextBlock
			{
				Text = label.Text,
				FontSize = TextSize,
				Foreground = TextBrush ?? Brushes.Black,
				TextAlignment = TextAlignment,
				VerticalAlignment = VerticalTextAlignment,
				TextWrapping = TextWrapping,
				TextTrimming = TextTrimming
			};
			if (Typeface != null)
			{
				text.FontFamily = Typeface.FontFamily;
				text.FontStyle = Typeface.Style;
				text.FontWeight = Typeface.Weight;
				text.FontStretch = Typeface.Stretch;
			}
			var border = new Border
			{
				Child = text,
				Background = BackgroundBrush,
				BorderBrush = BackgroundPen?.Brush,
				BorderThickness = new Thickness(BackgroundPen?.Thickness ?? 0),
				Padding = Insets,
				CornerRadius = new CornerRadius(Shape == LabelShape.Pill ? height / 2 : Shape == LabelShape.RoundRectangle ? 3 : 0),
				Width = layout.Width,
				Height = height
			};
			SetTransform(context, border, layout, AutoFlip);
			return border;
		}

		/// <inheritdoc />
		protected override SizeD GetPreferredSize(ILabel label)
		{
			// Estimated from the text: the width of an average character is about half the text size.
			var lines = (label.Text ?? string.Empty).Split('\n');
			var longest = lines.Max(l => l.Length);
			return new SizeD(longest * TextSize * 0.55 + Insets.HorizontalInsets + 2, lines.Length * TextSize * 1.3 + Insets.VerticalInsets);
		}
	}

	/// <summary>Draws a label with a WPF control whose style is taken from the resources.</summary>
	public class LabelControlLabelStyle : SimpleLabelStyle<ContentControl>
	{
		/// <summary>A style without a resource key.</summary>
		public LabelControlLabelStyle()
		{
		}

		/// <summary>A style whose control takes the WPF style under the key.</summary>
		public LabelControlLabelStyle(object styleResourceKey)
		{
			StyleResourceKey = styleResourceKey;
		}

		/// <summary>The key of the WPF style of the control.</summary>
		public object StyleResourceKey { get; set; }

		/// <inheritdoc />
		protected override ContentControl CreateVisual(IRenderContext context, ILabel label)
		{
			var control = new ContentControl { Content = label.Tag ?? label.Text, DataContext = label.Tag };
			if (StyleResourceKey != null)
			{
				var style = (context?.CanvasControl?.TryFindResource(StyleResourceKey) ?? Application.Current?.TryFindResource(StyleResourceKey)) as Style;
				if (style != null)
					control.Style = style;
			}
			var layout = label.GetLayout();
			control.Width = layout.Width;
			control.Height = layout.Height;
			SetTransform(context, control, layout, false);
			return control;
		}

		/// <inheritdoc />
		protected override SizeD GetPreferredSize(ILabel label) => new SizeD(Math.Max(1, (label.Text ?? string.Empty).Length) * 7 + 4, 18);
	}

	/// <summary>Draws a label with another style, keeping the text the same size on screen at any zoom.</summary>
	public class ZoomInvariantLabelStyle : SimpleLabelStyle<Visual>
	{
		/// <summary>Wraps the style.</summary>
		public ZoomInvariantLabelStyle(LabelStyleBase innerLabelStyle)
		{
			InnerLabelStyle = innerLabelStyle;
		}

		/// <summary>The wrapped style.</summary>
		public LabelStyleBase InnerLabelStyle { get; set; }

		/// <summary>The zoom above which the label is no longer scaled.</summary>
		public double ZoomThreshold { get; set; } = 1;

		/// <inheritdoc />
		protected override Visual CreateVisual(IRenderContext context, ILabel label)
		{
			var visual = InnerLabelStyle?.CreateVisualCore(context, label);
			var zoom = context?.Zoom ?? 1;
			if (visual is UIElement element && zoom < ZoomThreshold && zoom > 0)
			{
				var scale = ZoomThreshold / zoom;
				var bounds = label.Layout.GetBounds();
				var group = new TransformGroup();
				if (element.RenderTransform != null && element.RenderTransform != Transform.Identity)
					group.Children.Add(element.RenderTransform);
				group.Children.Add(new ScaleTransform(scale, scale, bounds.Center.X, bounds.Center.Y));
				element.RenderTransform = group;
			}
			return visual;
		}

		/// <inheritdoc />
		protected override SizeD GetPreferredSize(ILabel label) => InnerLabelStyle?.GetPreferredSizeCore(label) ?? SizeD.Zero;
	}

	/// <summary>Draws a label as a node style around it, with another label style on top.</summary>
	public class NodeStyleLabelStyleAdapter : SimpleLabelStyle<System.Windows.Controls.Canvas>
	{
		/// <summary>Combines the styles.</summary>
		public NodeStyleLabelStyleAdapter(INodeStyle nodeStyle, ILabelStyle labelStyle)
		{
			NodeStyle = nodeStyle;
			LabelStyle = labelStyle;
		}

		/// <summary>The style drawn around the label.</summary>
		public INodeStyle NodeStyle { get; set; }

		/// <summary>The style drawn on top.</summary>
		public ILabelStyle LabelStyle { get; set; }

		/// <summary>The space between the label and the node style's outline.</summary>
		public InsetsD LabelStyleInsets { get; set; }

		/// <inheritdoc />
		protected override System.Windows.Controls.Canvas CreateVisual(IRenderContext context, ILabel label)
		{
			var canvas = new System.Windows.Controls.Canvas();
			var bounds = label.Layout.GetBounds().GetEnlarged(LabelStyleInsets);
			var dummy = new SimpleNode { Layout = new MutableRectangle(bounds), Tag = label.Tag };
			if (NodeStyle?.Renderer?.GetVisualCreator(dummy, NodeStyle)?.CreateVisual(context) is UIElement outline)
				canvas.Children.Add(outline);
			if (LabelStyle?.Renderer?.GetVisualCreator(label, LabelStyle)?.CreateVisual(context) is UIElement text)
				canvas.Children.Add(text);
			return canvas;
		}

		/// <inheritdoc />
		protected override SizeD GetPreferredSize(ILabel label)
		{
			var size = LabelStyle?.Renderer?.GetPreferredSize(label, LabelStyle) ?? SizeD.Zero;
			return new SizeD(size.Width + LabelStyleInsets.HorizontalInsets, size.Height + LabelStyleInsets.VerticalInsets);
		}
	}

	/// <summary>A label style that draws nothing.</summary>
	public sealed class VoidLabelStyle : SimpleLabelStyle<Visual>
	{
		/// <summary>The shared instance.</summary>
		public static readonly VoidLabelStyle Instance = new VoidLabelStyle();

		/// <inheritdoc />
		protected override Visual CreateVisual(IRenderContext context, ILabel label) => null;

		/// <inheritdoc />
		protected override SizeD GetPreferredSize(ILabel label) => SizeD.Zero;

		/// <inheritdoc />
		protected override bool IsHit(IHitTestContext context, PointD location, ILabel label) => false;
	}

	#endregion

	#region port styles

	/// <summary>Base of port styles of one kind of visual.</summary>
	public abstract class PortStyleBase<TVisual> : IPortStyle, IPortStyleRenderer where TVisual : Visual
	{
		private readonly DelegatingRenderer<IPort> renderer;

		/// <summary>Creates the style.</summary>
		protected PortStyleBase()
		{
			renderer = new DelegatingRenderer<IPort>(CreateVisual, (c, old, p) => old is TVisual v ? UpdateVisual(c, v, p) : CreateVisual(c, p), GetBounds,
				(c, r, p) => r.Intersects(GetBounds(c, p)), (c, l, p) => GetBounds(c, p).GetEnlarged(VisualPlacement.HitRadius(c)).Contains(l),
				(c, r, p) => r.Contains(GetBounds(c, p).Center), (p, t) => null);
		}

		/// <inheritdoc />
		public IPortStyleRenderer Renderer => this;

		/// <summary>Makes the visual of the port.</summary>
		protected abstract TVisual CreateVisual(IRenderContext renderContext, IPort port);

		/// <summary>Updates the visual of the port (makes a new one by default).</summary>
		protected virtual TVisual UpdateVisual(IRenderContext renderContext, TVisual oldVisual, IPort port) => CreateVisual(renderContext, port);

		/// <summary>The bounds of the port.</summary>
		protected abstract RectD GetBounds(ICanvasContext canvasContext, IPort port);

		/// <inheritdoc />
		public virtual object Clone() => MemberwiseClone();

		IVisualCreator IStyleRenderer<IPort, IPortStyle>.GetVisualCreator(IPort item, IPortStyle style) => ((PortStyleBase<TVisual>)style).renderer.GetVisualCreator(item);

		IBoundsProvider IStyleRenderer<IPort, IPortStyle>.GetBoundsProvider(IPort item, IPortStyle style) => ((PortStyleBase<TVisual>)style).renderer.GetBoundsProvider(item);

		IVisibilityTestable IStyleRenderer<IPort, IPortStyle>.GetVisibilityTestable(IPort item, IPortStyle style) => ((PortStyleBase<TVisual>)style).renderer.GetVisibilityTestable(item);

		IHitTestable IStyleRenderer<IPort, IPortStyle>.GetHitTestable(IPort item, IPortStyle style) => ((PortStyleBase<TVisual>)style).renderer.GetHitTestable(item);

		IMarqueeTestable IStyleRenderer<IPort, IPortStyle>.GetMarqueeTestable(IPort item, IPortStyle style) => ((PortStyleBase<TVisual>)style).renderer.GetMarqueeTestable(item);

		ILookup IStyleRenderer<IPort, IPortStyle>.GetContext(IPort item, IPortStyle style) => ((PortStyleBase<TVisual>)style).renderer.GetContext(item);
	}

	/// <summary>A port style that draws nothing.</summary>
	public sealed class VoidPortStyle : PortStyleBase<Visual>
	{
		/// <summary>The shared instance.</summary>
		public static readonly VoidPortStyle Instance = new VoidPortStyle();

		/// <inheritdoc />
		protected override Visual CreateVisual(IRenderContext renderContext, IPort port) => null;

		/// <inheritdoc />
		protected override RectD GetBounds(ICanvasContext canvasContext, IPort port) => new RectD(port.GetLocation(), SizeD.Zero);
	}

	#endregion

	#region decoration installers

	/// <summary>How a decoration scales with the zoom.</summary>
	public enum StyleDecorationZoomPolicy
	{
		/// <summary>Scales with the graph.</summary>
		WorldCoordinates,

		/// <summary>Keeps its size on screen.</summary>
		ViewCoordinates,

		/// <summary>Scales with the graph when zoomed in, keeps its size when zoomed out.</summary>
		Mixed
	}

	/// <summary>Base of the installers that draw a decoration of an item with a style.</summary>
	public abstract class StyleDecorationInstallerBase : ISelectionIndicatorInstaller, IHighlightIndicatorInstaller, IFocusIndicatorInstaller
	{
		/// <summary>How the decoration scales with the zoom.</summary>
		public StyleDecorationZoomPolicy ZoomPolicy { get; set; } = StyleDecorationZoomPolicy.Mixed;

		/// <summary>The space between the item and the decoration.</summary>
		public InsetsD Margins { get; set; }

		/// <summary>The visual of the decoration of the item.</summary>
		internal abstract Visual CreateDecoration(IRenderContext context, IModelItem item);

		/// <inheritdoc />
		public ICanvasObject AddCanvasObject(ICanvasContext context, ICanvasObjectGroup group, object item)
		{
			return group?.AddChild(new DecorationCreator(this, item as IModelItem), CanvasObjectDescriptors.Visual);
		}

		private sealed class DecorationCreator : IVisualCreator
		{
			private readonly StyleDecorationInstallerBase installer;
			private readonly IModelItem item;

			public DecorationCreator(StyleDecorationInstallerBase installer, IModelItem item)
			{
				this.installer = installer;
				this.item = item;
			}

			public Visual CreateVisual(IRenderContext context) => item == null ? null : installer.CreateDecoration(context, item);

			public Visual UpdateVisual(IRenderContext context, Visual oldVisual) => CreateVisual(context);
		}
	}

	/// <summary>Decorates a node by drawing a node style around it.</summary>
	public class NodeStyleDecorationInstaller : StyleDecorationInstallerBase
	{
		/// <summary>The style of the decoration.</summary>
		public INodeStyle NodeStyle { get; set; }

		internal override Visual CreateDecoration(IRenderContext context, IModelItem item)
		{
			if (item is not INode node || NodeStyle == null)
				return null;
			var dummy = new SimpleNode { Layout = new MutableRectangle(node.Layout.ToRectD().GetEnlarged(Margins)), Tag = node.Tag };
			return NodeStyle.Renderer?.GetVisualCreator(dummy, NodeStyle)?.CreateVisual(context);
		}
	}

	/// <summary>Decorates an edge by drawing an edge style over it.</summary>
	public class EdgeStyleDecorationInstaller : StyleDecorationInstallerBase
	{
		/// <summary>The style of the decoration.</summary>
		public IEdgeStyle EdgeStyle { get; set; }

		/// <summary>The style of the decoration (the same as <see cref="EdgeStyle"/>).</summary>
		public IEdgeStyle Style
		{
			get => EdgeStyle;
			set => EdgeStyle = value;
		}

		internal override Visual CreateDecoration(IRenderContext context, IModelItem item)
		{
			if (item is not IEdge edge || EdgeStyle == null)
				return null;
			return EdgeStyle.Renderer?.GetVisualCreator(edge, EdgeStyle)?.CreateVisual(context);
		}
	}

	/// <summary>Decorates a label by drawing a label style over it.</summary>
	public class LabelStyleDecorationInstaller : StyleDecorationInstallerBase
	{
		/// <summary>The style of the decoration.</summary>
		public ILabelStyle LabelStyle { get; set; }

		/// <summary>The style of the decoration (the same as <see cref="LabelStyle"/>).</summary>
		public ILabelStyle DecoratorStyle
		{
			get => LabelStyle;
			set => LabelStyle = value;
		}

		/// <summary>The space between the label and the decoration (the same as the margins).</summary>
		public InsetsD Insets
		{
			get => Margins;
			set => Margins = value;
		}

		internal override Visual CreateDecoration(IRenderContext context, IModelItem item)
		{
			if (item is not ILabel label || LabelStyle == null)
				return null;
			return LabelStyle.Renderer?.GetVisualCreator(label, LabelStyle)?.CreateVisual(context);
		}
	}

	#endregion
}

namespace yWorks.Graph
{
	/// <summary>The look of edges.</summary>
	public interface IEdgeStyle : ICloneable
	{
		/// <summary>The renderer.</summary>
		IEdgeStyleRenderer Renderer { get; }
	}
}
