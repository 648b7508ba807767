/*
 * Draws one bar split into stacked segments, one per child of the bound data point, with heights
 * proportional to the child values, and fills a tooltip with the hovered segment's details.
 * Setting DataPoint rebuilds the per-color brush and pen caches that OnRender reads. OnRender also
 * refills PositionList with each segment's vertical extent, and GetData searches that list when
 * the mouse moves. PositionList is empty after a DataPoint change until the next render, so hit
 * tests in between return null.
 */
using global::Diagrams;
using RENVETIX.ElsaTia.UI.Controls.Diagrams.ViewModels;

namespace RENVETIX.ElsaTia.UI.Controls.Diagrams.Views;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;

public class StackedBarControl : System.Windows.Controls.Control
{
    /// <summary>
    /// Holds a frozen brush and pen for each distinct child color, filled by UpdateColorMap.
    /// OnRender indexes these maps directly, so every colored child's color must already be
    /// present, and the maps are only rebuilt when DataPoint changes.
    /// </summary>
    private readonly Dictionary<Color, Brush> ColorBrushMap = new();
    private readonly Dictionary<Color, Pen> ColorPenMap = new();
    /// <summary>
    /// Holds one entry per drawn segment in bottom-to-top order, rebuilt on each render.
    /// </summary>
    private readonly List<PointEntry> PositionList = new();
    private const double PointGap = 1.5;
    public static readonly DependencyProperty UncoloredBackgroundProperty;

    public static readonly DependencyProperty UncoloredPenBrushProperty;

    public static readonly DependencyProperty DataPointProperty =
        DependencyProperty.Register("DataPoint", typeof (DataPoint), typeof (StackedBarControl), new FrameworkPropertyMetadata(null,FrameworkPropertyMetadataOptions.AffectsMeasure, DataPointChanged));

    static StackedBarControl()
    {
        UncoloredBackgroundProperty =
            DependencyProperty.Register("UncoloredBackground", typeof(Brush), typeof(StackedBarControl),
                new PropertyMetadata(null));

        UncoloredPenBrushProperty =
            DependencyProperty.Register("UncoloredPenBrush", typeof(Brush), typeof(StackedBarControl),
                new PropertyMetadata(null));

        FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof (StackedBarControl), new FrameworkPropertyMetadata((object) typeof (StackedBarControl)));
    }

    public Brush UncoloredBackground
    {
        get => (Brush) GetValue(UncoloredBackgroundProperty);
        set => SetValue(UncoloredBackgroundProperty, value);
    }
    
    public Brush UncoloredPenBrush
    {
        get => (Brush) GetValue(UncoloredPenBrushProperty);
        set => SetValue(UncoloredPenBrushProperty, value);
    }

    internal DataPoint DataPoint
    {
        get => (DataPoint)GetValue(DataPointProperty);
        set => SetValue(DataPointProperty, value);
    }
    private static void DataPointChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        ((StackedBarControl)d).DataPointChanged((DataPoint)e.OldValue, (DataPoint)e.NewValue);
    }

    private void DataPointChanged(DataPoint oldValue, DataPoint newValue)
    {
        PositionList.Clear();
        if (newValue == null) return;
        if (newValue.Children != null)
        {
            UpdateColorMap();
        }
        
    }

    
    
    /// <summary>
    /// Returns the child of the first segment, searched from the bottom, whose top-to-bottom range
    /// contains y. Returns null when no range matches or nothing has been rendered yet.
    /// </summary>
    internal DataPoint GetData(double y)
    {
        PointEntry firstOrDefault =
            PositionList.FirstOrDefault<PointEntry>(
                (Func<PointEntry, bool>) (e => MathExtensions.IsBetween(y, e.Position.X, e.Position.Y)));
        return firstOrDefault?.DataPoint;
    }
    
    protected override void OnRender(DrawingContext drawingContext)
    {
        base.OnRender(drawingContext);
        PositionList.Clear();
        if (DataPoint == null) return;
        if (DataPoint.Children == null || DataPoint.Children.Count == 0) return;
        // Points with a value below 1 draw nothing.
        if (DataPoint.Value < 1) return;

        Size renderSize = RenderSize;
        double sum = DataPoint.Children.Select(each => each.Value).Sum();
        double gap = PointGap;

        // With more children than units of height, a 1.5 gap per segment cannot fit, so the
        // segments are drawn touching.
        if (DataPoint.Children.Count > renderSize.Height)
        {
            gap = 0;
        }

        // Gives the units of height per unit of value; a height of 100 with children 30 and 70
        // gives a factor of 1.
        double factor = renderSize.Height / sum;
        
        double height1 = renderSize.Height - Margin.Bottom;

        double h = height1;
        
        double r = renderSize.Height - Margin.Bottom;
        
        // Unions a rectangle that has radius-4 corners with a square-cornered copy of its lower
        // half, so the clip rounds only the top corners. The clip reaches 1 unit past each side.
        CombinedGeometry combinedGeometry = new (GeometryCombineMode.Union, new RectangleGeometry(new Rect(new Point(-1, 0.0), new Point(renderSize.Width + 1, r)), 4, 4), new RectangleGeometry(new Rect(new Point(-1, r/2 - 0.0), new Point(renderSize.Width + 1, r))));
        drawingContext.PushClip(combinedGeometry);
        
        DataPoint lastDataPoint = DataPoint.Children.LastOrDefault();

        foreach (DataPoint dataPoint in DataPoint.Children)
        {
            double value = dataPoint.Value;
            double l1 = h - value * factor;
            double l2 = l1;

            // Each segment keeps at least 1 + gap units, so a tiny value still shows as a sliver.
            // That extra height pushes later segments up, and anything past the top is clipped.
            if (h - l2 < 1 + gap)
            {
                l2 = h - (1 + gap);
            }
            
            Pen pen;
            Brush brush;
            
            if (dataPoint.HasColor)
            {
                Color color = dataPoint.Color;

                brush = ColorBrushMap[dataPoint.Color];
                
                if (ColorThemeManager.Current.IsDarkTheme && color == Colors.Black)
                {
                    pen = new Pen(UncoloredPenBrush, 1.0);
                }
                else
                {
                    pen = ColorPenMap[dataPoint.Color];
                }
            }
            else
            {
                brush = UncoloredBackground;
                pen = new Pen(UncoloredPenBrush, 1.0);
            }
            
            
            // The vector holds the segment's top in X and its bottom in Y, including the gap below
            // it; the first child of the 30/70 example gives (70, 100).
            PositionList.Add(new PointEntry(new Vector(l2, h), dataPoint));

            Rect contentRectangle = new Rect(new Point(0.0, l2), new Point(renderSize.Width, h - gap));
            // Only the topmost segment gets rounded top corners, and it starts 1 unit lower. In
            // the 30/70 example it spans y 1 to 68.5, and the lower segment spans 70 to 98.5.
            if (lastDataPoint != null && dataPoint == lastDataPoint)
            {
                contentRectangle = new Rect(new Point(0.0, l2 + 1), new Point(renderSize.Width, h - gap));
                drawingContext.DrawRoundedRectangle(brush, pen, contentRectangle, new CornerRadius(3, 3, 0, 0));
            }
            else
            {
                contentRectangle = new Rect(new Point(0.0, l2), new Point(renderSize.Width, h - gap));
                drawingContext.DrawRectangle(brush, pen, contentRectangle);
            }
            
            h = l2;
        }
        
        drawingContext.Pop();
    }
    
    #region Event Handlers

    protected override void OnMouseMove(MouseEventArgs e)
    {
        base.OnMouseMove(e);
        Point position = e.GetPosition(this);
        DataPoint dataPoint = GetData(position.Y);
        if (dataPoint != null)
        {
            if (ToolTip is DiagramPointInfo toolTip)
            {
                toolTip.SetCurrentValue(DiagramPointInfo.EntityProperty, dataPoint.Entity);
                // The header shows the whole bar's entity, while the entity and value come from
                // the hovered child.
                toolTip.SetCurrentValue(DiagramPointInfo.HeaderEntityProperty, DataPoint.Entity);
                toolTip.SetCurrentValue(DiagramInfo.ValueProperty, dataPoint.Value);
            }
        }
    }

    #endregion
    
    #region Methods

    private void UpdateColorMap()
    {
        ColorBrushMap.Clear();
        ColorPenMap.Clear();

        foreach (DataPoint dataPoint in DataPoint.Children)
        {
            if (!ColorBrushMap.ContainsKey(dataPoint.Color))
            {
                Brush brush = new SolidColorBrush(dataPoint.Color);
                // Freezing makes the brush and pen unmodifiable, so one instance is shared by
                // every segment of that color across renders.
                brush.Freeze();
                ColorBrushMap[dataPoint.Color] = brush;

                Pen pen = new Pen(brush, 1);
                pen.Freeze();
                ColorPenMap[dataPoint.Color] = pen;
            }
        }
    }
    #endregion

    /// <summary>
    /// Links a drawn segment's vertical range to its child data point for hit testing.
    /// </summary>
    private class PointEntry
    {
        public Vector Position;
        public DataPoint DataPoint;

        public PointEntry(Vector position, DataPoint data)
        {
            Position = position;
            DataPoint = data;
        }
    }
}
