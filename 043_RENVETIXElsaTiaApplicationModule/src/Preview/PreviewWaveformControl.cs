using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using MediaFoundation;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Multimedia.Preview;

/// <summary>
/// Draws the waveform of an audio document's preview: one bar per pixel along
/// <see cref="Orientation"/>, as long as the loudest level of its span (0 to 100).
/// </summary>
internal class PreviewWaveformControl : FrameworkElement
{
    private static readonly Brush WaveformBrush = CreateWaveformBrush();

    public static readonly DependencyProperty OrientationProperty =
        DependencyProperty.Register(nameof(Orientation), typeof(Orientation), typeof(PreviewWaveformControl),
            new FrameworkPropertyMetadata(Orientation.Horizontal, FrameworkPropertyMetadataOptions.AffectsRender));

    public Orientation Orientation
    {
        get => (Orientation)GetValue(OrientationProperty);
        set => SetValue(OrientationProperty, value);
    }

    private AudioPreviewerViewModel _ViewModel;

    /// <summary>
    /// The view model whose preview accessor holds the levels.
    /// </summary>
    public AudioPreviewerViewModel ViewModel
    {
        get => _ViewModel;
        set
        {
            if (_ViewModel != null)
                _ViewModel.PropertyChanged -= OnViewModelPropertyChanged;
            _ViewModel = value;
            if (_ViewModel != null)
                _ViewModel.PropertyChanged += OnViewModelPropertyChanged;
            InvalidateVisual();
        }
    }

    private void OnViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(AudioPreviewerViewModel.ContentVisibility))
            InvalidateVisual();
    }

    protected override void OnRender(DrawingContext drawingContext)
    {
        base.OnRender(drawingContext);
        var accessor = ViewModel?.PreviewAccessor;
        if (accessor == null)
            return;
        bool horizontal = Orientation == Orientation.Horizontal;
        double length = horizontal ? ActualWidth : ActualHeight;
        double breadth = horizontal ? ActualHeight : ActualWidth;
        int size = (int)length;
        if (size < 1 || breadth <= 0)
            return;
        var geometry = new StreamGeometry();
        using (var context = geometry.Open())
        {
            accessor.Access(Time.Zero, accessor.Length, size, 0, true, (index, level) =>
            {
                double extent = Math.Max(1, breadth * level / 100);
                double from = (breadth - extent) / 2;
                if (horizontal)
                {
                    context.BeginFigure(new Point(index, from), true, true);
                    context.PolyLineTo(new[] { new Point(index + 1, from), new Point(index + 1, from + extent), new Point(index, from + extent) }, false, false);
                }
                else
                {
                    context.BeginFigure(new Point(from, index), true, true);
                    context.PolyLineTo(new[] { new Point(from + extent, index), new Point(from + extent, index + 1), new Point(from, index + 1) }, false, false);
                }
                return true;
            });
        }
        geometry.Freeze();
        drawingContext.DrawGeometry(WaveformBrush, null, geometry);
    }

    private static Brush CreateWaveformBrush()
    {
        var brush = new SolidColorBrush(SystemColors.HighlightColor);
        brush.Freeze();
        return brush;
    }
}
