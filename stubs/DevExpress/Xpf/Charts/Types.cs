// Stand-in for DevExpress.Xpf.Charts (DevExpress): ChartControl, XYDiagram2D, Pane, AxisX2D, AxisY2D, AxisTitle, Title, ColorCollection, ChartHitInfo, QueryChartCursorEventArgs, XYDiagram2DBeforeZoomEventArgs, XYDiagram2DBeforeScrollEventArgs, XYDiagram2DZoomEventArgs.
// Written from the desktop program's callers: only the members that they use.
using System;
using System.Collections.Generic;

namespace DevExpress.Xpf.Charts
{
	/// <summary>A chart.</summary>
	public class ChartControl : System.Windows.Controls.Control
	{
	}

	/// <summary>A two-dimensional diagram with X and Y axes.</summary>
	public class XYDiagram2D : System.Windows.FrameworkElement
	{
	}

	/// <summary>A pane of a diagram.</summary>
	public class Pane : System.Windows.FrameworkElement
	{
	}

	/// <summary>The X axis of a diagram.</summary>
	public class AxisX2D : System.Windows.FrameworkElement
	{
	}

	/// <summary>The Y axis of a diagram.</summary>
	public class AxisY2D : System.Windows.FrameworkElement
	{
	}

	/// <summary>The title of an axis.</summary>
	public class AxisTitle : System.Windows.Controls.ContentControl
	{
	}

	/// <summary>The title of a chart.</summary>
	public class Title : System.Windows.Controls.ContentControl
	{
	}

	/// <summary>A list of colours.</summary>
	public class ColorCollection : System.Collections.ObjectModel.Collection<System.Windows.Media.Color>
	{
	}

	/// <summary>What lies at a point of a chart.</summary>
	public class ChartHitInfo
	{
	}

	/// <summary>Asks which cursor the chart shows.</summary>
	public class QueryChartCursorEventArgs : System.EventArgs
	{
	}

	/// <summary>Raised before a diagram zooms.</summary>
	public class XYDiagram2DBeforeZoomEventArgs : System.EventArgs
	{
	}

	/// <summary>Raised before a diagram scrolls.</summary>
	public class XYDiagram2DBeforeScrollEventArgs : System.EventArgs
	{
	}

	/// <summary>Raised when a diagram zooms.</summary>
	public class XYDiagram2DZoomEventArgs : System.EventArgs
	{
	}
}
