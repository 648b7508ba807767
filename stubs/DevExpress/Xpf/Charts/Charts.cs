// Stand-in for the WPF charts (DevExpress.Xpf.Charts): a chart control with a two-dimensional
// diagram, its pane, axes, titles, visual ranges, hit information and the zoom, scroll and cursor
// events, as plain WPF elements with the properties and events that the pages and code use. The
// chart draws nothing of its own.
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;

namespace DevExpress.Xpf.Charts
{
	/// <summary>A list of colours.</summary>
	public class ColorCollection : Collection<Color>
	{
	}

	/// <summary>The range of an axis that shows.</summary>
	public class VisualRange
	{
		/// <summary>The first value set.</summary>
		public object MinValue { get; set; }

		/// <summary>The last value set.</summary>
		public object MaxValue { get; set; }

		/// <summary>The first value shown.</summary>
		public object ActualMinValue => MinValue;

		/// <summary>The last value shown.</summary>
		public object ActualMaxValue => MaxValue;
	}

	/// <summary>An axis of a diagram.</summary>
	public class Axis2D : FrameworkElement
	{
		/// <summary>The axis' title.</summary>
		public AxisTitle Title { get; set; }

		/// <summary>Whether the axis shows.</summary>
		public bool Visible { get; set; } = true;

		/// <summary>The range that shows.</summary>
		public VisualRange VisualRange { get; set; } = new VisualRange();
	}

	/// <summary>The X axis of a diagram.</summary>
	public class AxisX2D : Axis2D
	{
	}

	/// <summary>The Y axis of a diagram.</summary>
	public class AxisY2D : Axis2D
	{
	}

	/// <summary>The title of an axis.</summary>
	public class AxisTitle : ContentControl
	{
	}

	/// <summary>The title of a chart.</summary>
	public class Title : ContentControl
	{
	}

	/// <summary>The options of a scroll bar.</summary>
	public class ScrollBarOptions
	{
		/// <summary>Whether the scroll bar shows.</summary>
		public bool Visible { get; set; } = true;
	}

	/// <summary>A pane of a diagram.</summary>
	public class Pane : FrameworkElement
	{
		/// <summary>The options of the X axis' scroll bar.</summary>
		public ScrollBarOptions AxisXScrollBarOptions { get; set; } = new ScrollBarOptions();

		/// <summary>The options of the Y axis' scroll bar.</summary>
		public ScrollBarOptions AxisYScrollBarOptions { get; set; } = new ScrollBarOptions();
	}

	/// <summary>A range of axis values.</summary>
	public class AxisRange
	{
		/// <summary>Makes the range.</summary>
		public AxisRange(object minValue, object maxValue)
		{
			MinValue = minValue;
			MaxValue = maxValue;
		}

		/// <summary>The first value.</summary>
		public object MinValue { get; }

		/// <summary>The last value.</summary>
		public object MaxValue { get; }
	}

	/// <summary>Raised before a diagram zooms; a handler may cancel.</summary>
	public class XYDiagram2DBeforeZoomEventArgs : EventArgs
	{
		/// <summary>Whether the zoom is cancelled.</summary>
		public bool Cancel { get; set; }
	}

	/// <summary>Raised before a diagram scrolls; a handler may cancel.</summary>
	public class XYDiagram2DBeforeScrollEventArgs : EventArgs
	{
		/// <summary>Makes the arguments.</summary>
		public XYDiagram2DBeforeScrollEventArgs(AxisRange newRange) { NewRange = newRange; }

		/// <summary>The range that would show.</summary>
		public AxisRange NewRange { get; }

		/// <summary>Whether the scroll is cancelled.</summary>
		public bool Cancel { get; set; }
	}

	/// <summary>Raised when a diagram zoomed.</summary>
	public class XYDiagram2DZoomEventArgs : EventArgs
	{
		/// <summary>Makes the arguments.</summary>
		public XYDiagram2DZoomEventArgs(AxisRange newXRange) { NewXRange = newXRange; }

		/// <summary>The X range that shows.</summary>
		public AxisRange NewXRange { get; }
	}

	/// <summary>A two-dimensional diagram with X and Y axes and a default pane.</summary>
	public class XYDiagram2D : FrameworkElement
	{
		/// <summary>The default pane.</summary>
		public Pane DefaultPane { get; set; } = new Pane();

		/// <summary>The X axis.</summary>
		public AxisX2D AxisX { get; set; } = new AxisX2D();

		/// <summary>The Y axis.</summary>
		public AxisY2D AxisY { get; set; } = new AxisY2D();

		/// <summary>Raised before the diagram zooms.</summary>
		public event EventHandler<XYDiagram2DBeforeZoomEventArgs> BeforeZoom;

		/// <summary>Raised before the diagram scrolls.</summary>
		public event EventHandler<XYDiagram2DBeforeScrollEventArgs> BeforeScroll;

		/// <summary>Raised when the diagram zoomed.</summary>
		public event EventHandler<XYDiagram2DZoomEventArgs> Zoom;

		/// <summary>Shows <paramref name="range"/> of the X axis unless a handler cancels.</summary>
		public void ScrollTo(AxisRange range)
		{
			var before = new XYDiagram2DBeforeScrollEventArgs(range);
			BeforeScroll?.Invoke(this, before);
			if (before.Cancel) return;
			AxisX.VisualRange.MinValue = range.MinValue;
			AxisX.VisualRange.MaxValue = range.MaxValue;
		}

		/// <summary>Zooms the X axis to <paramref name="range"/> unless a handler cancels.</summary>
		public void ZoomTo(AxisRange range)
		{
			var before = new XYDiagram2DBeforeZoomEventArgs();
			BeforeZoom?.Invoke(this, before);
			if (before.Cancel) return;
			AxisX.VisualRange.MinValue = range.MinValue;
			AxisX.VisualRange.MaxValue = range.MaxValue;
			Zoom?.Invoke(this, new XYDiagram2DZoomEventArgs(range));
		}
	}

	/// <summary>A point of a series.</summary>
	public class SeriesPoint
	{
		/// <summary>The point's argument.</summary>
		public object Argument { get; set; }

		/// <summary>The point's value.</summary>
		public double Value { get; set; }

		/// <summary>The object that the point stands for.</summary>
		public object Tag { get; set; }
	}

	/// <summary>What lies at a point of a chart.</summary>
	public class ChartHitInfo
	{
		/// <summary>The series point there, or null.</summary>
		public SeriesPoint SeriesPoint { get; set; }

		/// <summary>Whether a series point is there.</summary>
		public bool InSeriesPoint => SeriesPoint != null;
	}

	/// <summary>Asks which cursor the chart shows.</summary>
	public class QueryChartCursorEventArgs : EventArgs
	{
		/// <summary>The cursor; a handler may set another.</summary>
		public Cursor Cursor { get; set; }
	}

	/// <summary>The titles of a chart.</summary>
	public class TitleCollection : ObservableCollection<Title>
	{
	}

	/// <summary>A chart: a diagram and titles.</summary>
	[ContentProperty(nameof(Diagram))]
	public class ChartControl : Control
	{
		/// <summary>The diagram.</summary>
		public XYDiagram2D Diagram { get; set; }

		/// <summary>The titles.</summary>
		public TitleCollection Titles { get; } = new TitleCollection();

		/// <summary>Raised when the chart asks which cursor to show.</summary>
		public event EventHandler<QueryChartCursorEventArgs> QueryChartCursor;

		/// <summary>What lies at <paramref name="point"/> (this plain chart lays out no series points).</summary>
		public ChartHitInfo CalcHitInfo(Point point) => new ChartHitInfo();

		/// <summary>Asks the handlers for the cursor.</summary>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			var args = new QueryChartCursorEventArgs { Cursor = Cursor };
			QueryChartCursor?.Invoke(this, args);
			Cursor = args.Cursor;
		}
	}
}
