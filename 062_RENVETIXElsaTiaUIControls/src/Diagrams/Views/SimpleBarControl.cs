/*
 * Draws a single bar whose fill and border come from a data point's color. Setting DataPoint runs
 * UpdateColor, which stores the chosen brushes in the inherited Background and BorderBrush
 * properties. OnRender then paints the control's area with those brushes as a rectangle rounded
 * only on its top corners. UncoloredBackground and UncoloredPenBrush are read only during that
 * update, so changing them later does not recolor the bar until DataPoint changes again.
 */
using global::Diagrams;
using RENVETIX.ElsaTia.UI.Controls.Diagrams.ViewModels;

namespace RENVETIX.ElsaTia.UI.Controls.Diagrams.Views;

using System.Windows;
using System.Windows.Media;

public class SimpleBarControl : System.Windows.Controls.Control
{
    public static readonly DependencyProperty UncoloredBackgroundProperty =
        DependencyProperty.Register("UncoloredBackground", typeof (Brush), typeof (SimpleBarControl), new PropertyMetadata(null));

    public static readonly DependencyProperty UncoloredPenBrushProperty =
        DependencyProperty.Register("UncoloredPenBrush", typeof (Brush), typeof (SimpleBarControl), new PropertyMetadata(null));

    /// <summary>
    /// A change re-measures the control and runs DataPointChanged. A null value keeps the last
    /// colors, but OnRender then draws nothing.
    /// </summary>
    public static readonly DependencyProperty DataPointProperty =
        DependencyProperty.Register("DataPoint", typeof (DataPoint), typeof (SimpleBarControl),new FrameworkPropertyMetadata(null,FrameworkPropertyMetadataOptions.AffectsMeasure, DataPointChanged));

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
    #region Static Methods

    static SimpleBarControl()
    { 
        FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof (SimpleBarControl), new FrameworkPropertyMetadata(typeof (SimpleBarControl)));
    }
    private static void DataPointChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        ((SimpleBarControl) d).DataPointChanged((DataPoint)e.OldValue, (DataPoint)e.NewValue);
    }

    private void DataPointChanged(DataPoint oldValue, DataPoint newValue)
    {
        if (newValue == null) return;
        UpdateColor();
    }

    protected override void OnRender(DrawingContext drawingContext)
    {
        base.OnRender(drawingContext);
        if (DataPoint == null) return;
        // The rectangle stops 2 units above the bottom, so a 40-high control is filled from y 0 to
        // 38. The bottom corners stay square because only the top radii are 3.
        Rect contentRectangle = new Rect(new Point(0.0, 0.0), new Point(RenderSize.Width, RenderSize.Height - 2));
        Pen pen = new Pen(BorderBrush, 1.0);
        drawingContext.DrawRoundedRectangle(Background, pen, contentRectangle, new CornerRadius(3, 3, 0, 0));
    }
    #endregion
    #region Methods


    private void UpdateColor()
    {
        if (DataPoint == null) return;
        
        Color color = DataPoint.Color;

        // Transparent marks an uncolored point, so the uncolored brushes are used instead of an
        // invisible fill.
        if (color == Colors.Transparent)
        {
            Background = (Brush)UncoloredBackground;
            BorderBrush = (Brush)UncoloredPenBrush;
        }
        else
        {
            Background = new SolidColorBrush(color);

            // A black border would vanish on a dark theme, so the fill stays black while the
            // outline takes the uncolored pen brush.
            if (ColorThemeManager.Current.IsDarkTheme && color == Colors.Black)
            {
                BorderBrush = (Brush)UncoloredPenBrush;
            }
            else
            {
                BorderBrush = new SolidColorBrush(color);
            }
        }
    }

    #endregion
}
