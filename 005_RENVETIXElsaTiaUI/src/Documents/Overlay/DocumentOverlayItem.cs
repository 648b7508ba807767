using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.UI.Documents.AnnotationModel;
using RENVETIX.ElsaTia.UI.Documents.Selection;

namespace RENVETIX.ElsaTia.UI.Documents.Overlay
{
    /// <summary>
    /// The container of one annotation group on the <see cref="DocumentOverlay"/>. It places itself
    /// at the group's bounds (scaled by the zoom) and shows the resize chrome while the group is
    /// selected and offers resize handles.
    /// </summary>
    public class DocumentOverlayItem : ContentControl
    {
        private AnnotationGroup _AnnotationGroup;
        private ResizeChromeAdorner ChromeAdorner;

        static DocumentOverlayItem()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(DocumentOverlayItem), new FrameworkPropertyMetadata(typeof(DocumentOverlayItem)));
        }

        public DocumentOverlayItem(DocumentOverlay documentOverlay)
        {
            Contract.RequiresNotNull(documentOverlay, nameof(documentOverlay));
            DocumentOverlay = documentOverlay;
        }

        public DocumentOverlay DocumentOverlay { get; }

        /// <summary>
        /// The group shown by this item.
        /// </summary>
        public AnnotationGroup AnnotationGroup => _AnnotationGroup;

        /// <summary>
        /// The move or resize session that currently changes the group, if any.
        /// </summary>
        public SizeOrMoveSession SizeOrMoveSession { get; set; }

        /// <summary>
        /// The group's bounds in document units; invalid without a group.
        /// </summary>
        public AnnotationBounds Bounds => _AnnotationGroup?.Bounds ?? AnnotationBounds.Invalid;

        /// <summary>
        /// Document units to pixels: the host's zoom factor.
        /// </summary>
        public double ScaleFactor => DocumentOverlay.DocumentViewerHost?.ZoomFactor ?? 1.0;

        public static readonly DependencyProperty IsHorizontalLocationInvertedProperty =
            DependencyProperty.Register(nameof(IsHorizontalLocationInverted), typeof(bool), typeof(DocumentOverlayItem), new PropertyMetadata(false));

        /// <summary>
        /// Whether the group runs from right to left (start after end).
        /// </summary>
        public bool IsHorizontalLocationInverted
        {
            get { return (bool)GetValue(IsHorizontalLocationInvertedProperty); }
            set { SetValue(IsHorizontalLocationInvertedProperty, value); }
        }

        public static readonly DependencyProperty IsVerticalLocationInvertedProperty =
            DependencyProperty.Register(nameof(IsVerticalLocationInverted), typeof(bool), typeof(DocumentOverlayItem), new PropertyMetadata(false));

        /// <summary>
        /// Whether the group runs from bottom to top (start below end).
        /// </summary>
        public bool IsVerticalLocationInverted
        {
            get { return (bool)GetValue(IsVerticalLocationInvertedProperty); }
            set { SetValue(IsVerticalLocationInvertedProperty, value); }
        }

        /// <summary>
        /// Connects the item to a group (null disconnects it).
        /// </summary>
        internal void AttachAnnotationGroup(AnnotationGroup annotationGroup)
        {
            if (_AnnotationGroup != null)
                _AnnotationGroup.PropertyChanged -= AnnotationGroup_PropertyChanged;

            _AnnotationGroup = annotationGroup;
            Content = annotationGroup;

            if (_AnnotationGroup != null)
                _AnnotationGroup.PropertyChanged += AnnotationGroup_PropertyChanged;

            UpdateLocation();
            UpdateAdorner();
        }

        private void AnnotationGroup_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(AnnotationModel.AnnotationGroup.Bounds):
                    UpdateLocation();
                    break;
                case nameof(AnnotationModel.AnnotationGroup.IsSelected):
                case nameof(AnnotationModel.AnnotationGroup.ShowResizeHandles):
                    UpdateAdorner();
                    break;
            }
        }

        /// <summary>
        /// Places the item again, on the UI thread.
        /// </summary>
        internal void UpdateLocation()
        {
            if (CheckAccess())
                SetLocation();
            else
                Dispatcher.InvokeAsync(SetLocation);
        }

        /// <summary>
        /// Places the item at the scaled bounds; invalid bounds collapse it.
        /// </summary>
        protected virtual void SetLocation()
        {
            AnnotationBounds bounds = Bounds;
            if (!bounds.IsValid())
            {
                Visibility = Visibility.Collapsed;
                return;
            }

            double scale = ScaleFactor;
            Rect rect = bounds.GetRect();
            SetValue(Canvas.LeftProperty, rect.Left * scale);
            SetValue(Canvas.TopProperty, rect.Top * scale);
            Width = rect.Width * scale;
            Height = rect.Height * scale;
            IsHorizontalLocationInverted = bounds.StartLocation.X > bounds.EndLocation.X;
            IsVerticalLocationInverted = bounds.StartLocation.Y > bounds.EndLocation.Y;
            Visibility = Visibility.Visible;
        }

        private void UpdateAdorner()
        {
            AnnotationGroup group = _AnnotationGroup;
            if (group != null && group.IsSelected && group.ShowResizeHandles)
                ShowAdorner();
            else
                HideAdorner();
        }

        /// <summary>
        /// Shows the resize chrome of the mouse selection manager around the item, when the group
        /// can be resized.
        /// </summary>
        protected virtual void ShowAdorner()
        {
            if (ChromeAdorner != null || _AnnotationGroup == null)
                return;

            MouseSelectionManager manager = DocumentOverlay.MouseSelectionManager;
            if (!manager.CanResize(_AnnotationGroup))
                return;

            ControlTemplate template = manager.GetResizeChromeTemplate(_AnnotationGroup);
            AdornerLayer layer = AdornerLayer.GetAdornerLayer(this);
            if (template == null || layer == null)
                return;

            ChromeAdorner = new ResizeChromeAdorner(this, template);
            layer.Add(ChromeAdorner);
        }

        /// <summary>
        /// Removes the resize chrome.
        /// </summary>
        protected virtual void HideAdorner()
        {
            if (ChromeAdorner == null)
                return;

            AdornerLayer.GetAdornerLayer(this)?.Remove(ChromeAdorner);
            ChromeAdorner = null;
        }

        /// <summary>
        /// Hosts the resize chrome; its handles find the item through their data context.
        /// </summary>
        private sealed class ResizeChromeAdorner : Adorner
        {
            private readonly Control Chrome;

            public ResizeChromeAdorner(DocumentOverlayItem item, ControlTemplate template)
                : base(item)
            {
                Chrome = new Control { Template = template, DataContext = item };
                AddVisualChild(Chrome);
            }

            protected override int VisualChildrenCount => 1;

            protected override Visual GetVisualChild(int index) => Chrome;

            protected override Size MeasureOverride(Size constraint)
            {
                Chrome.Measure(AdornedElement.RenderSize);
                return AdornedElement.RenderSize;
            }

            protected override Size ArrangeOverride(Size finalSize)
            {
                Chrome.Arrange(new Rect(finalSize));
                return finalSize;
            }
        }
    }
}
