using System.ComponentModel;
using System.Windows;
using System.Windows.Media;
using RENVETIX.ElsaTia.UI.Documents.AnnotationModel;
using RENVETIX.ElsaTia.UI.Documents.Overlay;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.PDF
{
    /// <summary>
    /// Paints the selection segments (the text lines) of the annotation group in its data context,
    /// inside the overlay item that shows the group. The PDF viewer's overlay templates use it, so a
    /// quotation over several lines is highlighted line by line and not as one block.
    /// </summary>
    internal class PDFSelectionSegmentsPresenter : FrameworkElement
    {
        public static readonly DependencyProperty FillProperty = DependencyProperty.Register(
            nameof(Fill), typeof(Brush), typeof(PDFSelectionSegmentsPresenter),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));

        private INotifyPropertyChanged AttachedGroup;

        public PDFSelectionSegmentsPresenter()
        {
            IsHitTestVisible = false;
            DataContextChanged += (sender, e) => AttachGroup(e.NewValue as INotifyPropertyChanged);
        }

        /// <summary>
        /// The brush of the segments.
        /// </summary>
        public Brush Fill
        {
            get => (Brush)GetValue(FillProperty);
            set => SetValue(FillProperty, value);
        }

        private void AttachGroup(INotifyPropertyChanged group)
        {
            if (AttachedGroup != null) AttachedGroup.PropertyChanged -= Group_PropertyChanged;
            AttachedGroup = group;
            if (AttachedGroup != null) AttachedGroup.PropertyChanged += Group_PropertyChanged;
            InvalidateVisual();
        }

        private void Group_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(AnnotationGroup.Bounds)) InvalidateVisual();
        }

        protected override void OnRenderSizeChanged(SizeChangedInfo sizeInfo)
        {
            base.OnRenderSizeChanged(sizeInfo);
            // Zooming resizes the overlay item; the segments are painted again at the new scale.
            InvalidateVisual();
        }

        /// <summary>
        /// The segments are in document units; the overlay item stands at the group's bounding
        /// rectangle times the zoom factor, so each segment is moved by that rectangle's corner and
        /// scaled. Without segments the whole item is filled.
        /// </summary>
        protected override void OnRender(DrawingContext drawingContext)
        {
            if (Fill == null || !(DataContext is AnnotationGroup group)) return;

            var bounds = group.Bounds;
            if (!bounds.IsValid()) return;

            var segments = bounds.SelectionSegments;
            if (segments == null || segments.Length == 0)
            {
                drawingContext.DrawRectangle(Fill, null, new Rect(RenderSize));
                return;
            }

            var origin = bounds.GetRect().TopLeft;
            var scale = FindOverlayItem()?.ScaleFactor ?? 1.0;
            foreach (var segment in segments)
            {
                drawingContext.DrawRectangle(Fill, null, new Rect((segment.X - origin.X) * scale, (segment.Y - origin.Y) * scale,
                                                                  segment.Width * scale, segment.Height * scale));
            }
        }

        private DocumentOverlayItem FindOverlayItem()
        {
            DependencyObject current = this;
            while (current != null && current is not DocumentOverlayItem)
            {
                current = VisualTreeHelper.GetParent(current);
            }
            return current as DocumentOverlayItem;
        }
    }
}
