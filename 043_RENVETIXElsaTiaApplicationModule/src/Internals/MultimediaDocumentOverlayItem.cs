/*
 * Overlay item that draws one annotation as a horizontal band across the overlay's full width. The
 * band is placed vertically by the annotation's bounds times the current scale factor. SetLocation
 * positions and sizes the band and collapses it, hiding its position indicator too, when the
 * bounds are not valid. ShowAdorner creates the position indicator the first time it is needed,
 * only for groups that can be resized or are selected, and reuses it on later shows. HideAdorner
 * removes the indicator and drops the reference, so the next show decides again whether one is
 * needed.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using RENVETIX.ElsaTia.UI.Documents.AnnotationModel;
using RENVETIX.ElsaTia.UI.Documents.Overlay;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Multimedia.Internals
{
    internal class MultimediaDocumentOverlayItem : DocumentOverlayItem
    {
        private PositionIndicatorAdorner PositionAdorner;

        public MultimediaDocumentOverlayItem(MultimediaDocumentOverlay overlay) : base(overlay)
        {
            // Horizontal placement is fixed at the left edge; only top and height change in
            // SetLocation.
            SetValue(Canvas.LeftProperty, 0.0);

            // Width follows the overlay's ActualWidth one way, so the band stays full-width when
            // the overlay is resized.
            var binding = new Binding("ActualWidth")
            {
                Mode = BindingMode.OneWay,
                Source = overlay
            };
            BindingOperations.SetBinding(this, WidthProperty, binding);
        }

        protected override void SetLocation()
        {
            double scaleFactorRendering = ScaleFactor;
            AnnotationBounds bounds = Bounds;

            // Example: a top of 40 and height of 10 at scale 2.0 place the band at 80 with height
            // 20.
            SetValue(Canvas.TopProperty, bounds.Top * scaleFactorRendering);
            SetValue(HeightProperty, bounds.Height * scaleFactorRendering);
            // These flags record whether the annotation runs end-to-start on each axis.
            IsHorizontalLocationInverted = bounds.StartLocation.X > bounds.EndLocation.X;
            IsVerticalLocationInverted = bounds.StartLocation.Y > bounds.EndLocation.Y;

            // Invalid bounds collapse the item and make the indicator transparent instead of
            // removing it, so it can reappear once the bounds become valid.
            if (Bounds.IsValid())
            {
                Visibility = Visibility.Visible;
                if (PositionAdorner != null)
                {
                    PositionAdorner.Opacity = 1.0;
                }
            }
            else
            {
                Visibility = Visibility.Collapsed;
                if (PositionAdorner != null)
                {
                    PositionAdorner.Opacity = 0.0;
                }
            }
        }

        protected override void ShowAdorner()
        {
            base.ShowAdorner();

            if (PositionAdorner == null)
            {
                // A selection group's own ShowResizeHandles setting takes precedence. The mouse
                // selection manager is asked only when the group is not a selection group or gives
                // no value.
                bool? canResize = null;
                
                if (AnnotationGroup is SelectionAnnotationGroup selectionGroup)
                {
                    canResize = selectionGroup.ShowResizeHandles;
                }

                canResize ??= DocumentOverlay.MouseSelectionManager.CanResize(AnnotationGroup);

                bool isSelected = AnnotationGroup is SelectionAnnotationGroup selGroup?selGroup.IsSelected:false;
                if (canResize.Value || isSelected)
                {
                    // GetAdornerLayer returns null when no adorner layer exists above the item. In
                    // that case no indicator is created, and the next show tries again.
                    var adorners = AdornerLayer.GetAdornerLayer(this);

                    if (adorners != null)
                    {
                        PositionAdorner = new PositionIndicatorAdorner(this);
                        adorners.Add(PositionAdorner);
                        PositionAdorner.Visibility = Visibility.Visible;

                        if (Bounds.IsValid())
                        {
                            PositionAdorner.Opacity = 1.0;
                        }
                        else
                        {
                            PositionAdorner.Opacity = 0.0;
                        }
                    }
                }
            }
            else
            {
                // An existing indicator is reused; only its visibility and opacity are refreshed.
                PositionAdorner.Visibility = Visibility.Visible;

                if (Bounds.IsValid())
                {
                    PositionAdorner.Opacity = 1.0;
                }
                else
                {
                    PositionAdorner.Opacity = 0.0;
                }
            }
        }

        protected override void HideAdorner()
        {
            base.HideAdorner();

            if (PositionAdorner != null)
            {
                var adorners = AdornerLayer.GetAdornerLayer(this);

                if (adorners != null)
                {
                    adorners.Remove(PositionAdorner);
                }

                // The reference is cleared even when the layer was missing, so the next
                // ShowAdorner rebuilds the indicator from scratch.
                PositionAdorner = null;
            }
        }
    }
}
