using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using MediaFoundation;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Multimedia.MultimediaLines;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Multimedia.Controls
{
    /// <summary>
    /// Draws the audio waveform of the multimedia content of the line control it stands in (its
    /// data context), along the line's orientation: the whole document, or only the zoomed range
    /// when <see cref="ShowsZoomRange"/> is set.
    /// </summary>
    public class WaveformControl : FrameworkElement
    {
        private static readonly Brush WaveformBrush = CreateWaveformBrush();

        private MultimediaContent Content;

        public static readonly DependencyProperty ShowsZoomRangeProperty =
            DependencyProperty.Register(nameof(ShowsZoomRange), typeof(bool), typeof(WaveformControl),
                new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.AffectsRender));

        /// <summary>
        /// Gets or sets whether the waveform shows the zoomed range instead of the whole document.
        /// </summary>
        public bool ShowsZoomRange
        {
            get => (bool)GetValue(ShowsZoomRangeProperty);
            set => SetValue(ShowsZoomRangeProperty, value);
        }

        public WaveformControl()
        {
            DataContextChanged += (s, e) => OnLineControlChanged(e.OldValue as MultimediaLineControl, e.NewValue as MultimediaLineControl);
        }

        private MultimediaLineControl LineControl => DataContext as MultimediaLineControl;

        private Orientation Orientation => LineControl?.Orientation ?? Orientation.Horizontal;

        /// <summary>
        /// Gets the first shown position in milliseconds.
        /// </summary>
        public long StartPosition => Content == null ? 0 : ShowsZoomRange ? Content.ZoomRange.Start : 0;

        /// <summary>
        /// Gets the last shown position in milliseconds.
        /// </summary>
        public long EndPosition => Content == null ? 0 : ShowsZoomRange ? Content.ZoomRange.End : Content.DocumentLength;

        /// <summary>
        /// The position in milliseconds at a coordinate along the line.
        /// </summary>
        public long ScreenToPosition(double coordinate)
        {
            double length = Orientation == Orientation.Horizontal ? ActualWidth : ActualHeight;
            if (length <= 0)
                return StartPosition;
            return StartPosition + (long)(coordinate / length * (EndPosition - StartPosition));
        }

        private void OnLineControlChanged(MultimediaLineControl oldControl, MultimediaLineControl newControl)
        {
            if (oldControl != null)
                DependencyPropertyDescriptor.FromProperty(MultimediaLineControl.MultimediaContentProperty, typeof(MultimediaLineControl))
                                            .RemoveValueChanged(oldControl, OnLineContentChanged);
            if (newControl != null)
                DependencyPropertyDescriptor.FromProperty(MultimediaLineControl.MultimediaContentProperty, typeof(MultimediaLineControl))
                                            .AddValueChanged(newControl, OnLineContentChanged);
            OnLineContentChanged(this, EventArgs.Empty);
        }

        private void OnLineContentChanged(object sender, EventArgs e)
        {
            if (Content != null)
                Content.PropertyChanged -= OnContentPropertyChanged;
            Content = LineControl?.MultimediaContent;
            if (Content != null)
                Content.PropertyChanged += OnContentPropertyChanged;
            InvalidateVisual();
        }

        private void OnContentPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(MultimediaContent.AudioPreviewAccessor):
                case nameof(MultimediaContent.DocumentLength):
                case nameof(MultimediaContent.ZoomRange):
                    InvalidateVisual();
                    break;
            }
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            base.OnRender(drawingContext);
            var accessor = Content?.AudioPreviewAccessor;
            if (accessor == null || EndPosition <= StartPosition)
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
                accessor.Access(new Time(StartPosition * 10000), new Time(EndPosition * 10000), size, 0, true, (index, level) =>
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
}
