using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;

namespace RENVETIX.ElsaTia.UI.Documents.Internals
{
	/// <summary>
	/// Items panel whose children are realized by the items control that hosts it.
	/// </summary>
	public abstract class VirtualPanel : Panel
	{
		/// <summary>
		/// The dispatcher priority at which children are realized.
		/// </summary>
		public static readonly DependencyProperty RealizationPriorityProperty =
			DependencyProperty.Register(nameof(RealizationPriority), typeof(DispatcherPriority), typeof(VirtualPanel), new FrameworkPropertyMetadata(DispatcherPriority.Normal));

		/// <summary>
		/// The dispatcher priority at which children are realized.
		/// </summary>
		public DispatcherPriority RealizationPriority
		{
			get => (DispatcherPriority)GetValue(RealizationPriorityProperty);
			set => SetValue(RealizationPriorityProperty, value);
		}

		/// <summary>
		/// The container that the hosting items control made for <paramref name="item"/>, or null.
		/// </summary>
		public UIElement ContainerFromItem(object item)
		{
			return ItemsControl.GetItemsOwner(this)?.ItemContainerGenerator.ContainerFromItem(item) as UIElement;
		}
	}

	/// <summary>
	/// Canvas that shows a part of a larger, zoomable surface: each child stands at its
	/// <see cref="Canvas.LeftProperty"/>/<see cref="Canvas.TopProperty"/> position on the surface,
	/// multiplied by <see cref="Scale"/> and moved by <see cref="Offset"/> (given in scaled units).
	/// With <see cref="ApplyTransform"/> the children are also drawn at the scale; without it they
	/// keep their own size.
	/// </summary>
	public class ZoomableCanvasBase : VirtualPanel
	{
		/// <summary>
		/// The most children realized at once.
		/// </summary>
		public static readonly DependencyProperty RealizationLimitProperty =
			DependencyProperty.Register(nameof(RealizationLimit), typeof(int), typeof(ZoomableCanvasBase), new FrameworkPropertyMetadata(int.MaxValue));

		/// <summary>
		/// The most children realized in one dispatcher pass.
		/// </summary>
		public static readonly DependencyProperty RealizationRateProperty =
			DependencyProperty.Register(nameof(RealizationRate), typeof(int), typeof(ZoomableCanvasBase), new FrameworkPropertyMetadata(int.MaxValue));

		/// <summary>
		/// Whether the children are drawn at <see cref="Scale"/>.
		/// </summary>
		public static readonly DependencyProperty ApplyTransformProperty =
			DependencyProperty.Register(nameof(ApplyTransform), typeof(bool), typeof(ZoomableCanvasBase), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.AffectsArrange));

		/// <summary>
		/// The point of the scaled surface shown at the panel's top left corner.
		/// </summary>
		public static readonly DependencyProperty OffsetProperty =
			DependencyProperty.Register(nameof(Offset), typeof(Point), typeof(ZoomableCanvasBase), new FrameworkPropertyMetadata(new Point(), FrameworkPropertyMetadataOptions.AffectsArrange, OnOffsetChanged));

		/// <summary>
		/// The zoom factor of the surface.
		/// </summary>
		public static readonly DependencyProperty ScaleProperty =
			DependencyProperty.Register(nameof(Scale), typeof(double), typeof(ZoomableCanvasBase), new FrameworkPropertyMetadata(1.0, FrameworkPropertyMetadataOptions.AffectsArrange, OnOffsetChanged));

		/// <summary>
		/// Makes the panel; children outside it are clipped.
		/// </summary>
		public ZoomableCanvasBase()
		{
			ClipToBounds = true;
		}

		/// <summary>
		/// The most children realized at once.
		/// </summary>
		public int RealizationLimit
		{
			get => (int)GetValue(RealizationLimitProperty);
			set => SetValue(RealizationLimitProperty, value);
		}

		/// <summary>
		/// The most children realized in one dispatcher pass.
		/// </summary>
		public int RealizationRate
		{
			get => (int)GetValue(RealizationRateProperty);
			set => SetValue(RealizationRateProperty, value);
		}

		/// <summary>
		/// Whether the children are drawn at <see cref="Scale"/>.
		/// </summary>
		public bool ApplyTransform
		{
			get => (bool)GetValue(ApplyTransformProperty);
			set => SetValue(ApplyTransformProperty, value);
		}

		/// <summary>
		/// The point of the scaled surface shown at the panel's top left corner.
		/// </summary>
		public Point Offset
		{
			get => (Point)GetValue(OffsetProperty);
			set => SetValue(OffsetProperty, value);
		}

		/// <summary>
		/// The zoom factor of the surface.
		/// </summary>
		public double Scale
		{
			get => (double)GetValue(ScaleProperty);
			set => SetValue(ScaleProperty, value);
		}

		private static void OnOffsetChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			((ZoomableCanvasBase)d).InvalidateScrollOwnerScrollInfo();
		}

		/// <summary>
		/// Tells a scroll owner that the offset or scale changed; the base has none to tell.
		/// </summary>
		protected virtual void InvalidateScrollOwnerScrollInfo()
		{
		}

		/// <summary>
		/// Children get all the room they want; like a canvas, the panel asks for none.
		/// </summary>
		protected override Size MeasureOverride(Size availableSize)
		{
			var infinite = new Size(double.PositiveInfinity, double.PositiveInfinity);
			foreach (UIElement child in InternalChildren)
			{
				child?.Measure(infinite);
			}
			return new Size();
		}

		/// <summary>
		/// Places each child at its scaled surface position less the offset.
		/// </summary>
		protected override Size ArrangeOverride(Size finalSize)
		{
			var scale = Scale;
			var offset = Offset;
			foreach (UIElement child in InternalChildren)
			{
				if (child == null)
				{
					continue;
				}
				var left = Canvas.GetLeft(child);
				var top = Canvas.GetTop(child);
				var x = (double.IsNaN(left) ? 0 : left) * scale - offset.X;
				var y = (double.IsNaN(top) ? 0 : top) * scale - offset.Y;
				var size = child.DesiredSize;
				if (ApplyTransform)
				{
					child.RenderTransform = new ScaleTransform(scale, scale);
				}
				else if (child.RenderTransform is ScaleTransform)
				{
					child.RenderTransform = Transform.Identity;
				}
				child.Arrange(new Rect(new Point(x, y), size));
			}
			return finalSize;
		}
	}
}
