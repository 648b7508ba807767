/*
 * Overlay control for the multimedia viewer. It wraps each item in a MultimediaDocumentOverlayItem
 * and places popovers next to the overlay. The static constructor points the default style key at
 * this type, so this type's own theme style is applied. After the items template loads, a refresh
 * of the items is queued at ContextIdle priority, so it runs after pending layout and input work.
 * For popover placement, the anchor rectangle is converted from document to view coordinates and
 * widened to the overlay's full width.
 */
using System;
using System.Windows;
using System.Windows.Threading;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Documents.Overlay;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Multimedia.Internals
{
    internal class MultimediaDocumentOverlay : DocumentOverlay, IPopoverInfo
    {
        static MultimediaDocumentOverlay()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(MultimediaDocumentOverlay),
                                                     new FrameworkPropertyMetadata(typeof(MultimediaDocumentOverlay)));
        }

        public MultimediaDocumentOverlay()
        {
            UseAlternativeHosting = true;
        }

        protected override DependencyObject GetContainerForItemOverride()
        {
            return new MultimediaDocumentOverlayItem(this);
        }

        protected override void ItemsTemplate_Loaded(object sender, RoutedEventArgs e)
        {
            base.ItemsTemplate_Loaded(sender, e);

            Dispatcher.InvokeAsync(() =>
            {
                Items.Refresh();
            }, DispatcherPriority.ContextIdle);
        }

        #region IPopoverInfo Members

        FloatingPosition? IPopoverInfo.GetFloatingPositionForPopover(Size desiredSize, Rect relativeToRectangle)
        {
            try
            {
                // The rectangle is shifted by the scroll offsets before it is scaled by the zoom
                // factor. The result is (x - offset) * zoom, so the offsets are taken in unzoomed
                // document units.
                relativeToRectangle.Offset(-DocumentViewerHost.HorizontalScrollOffset, -DocumentViewerHost.VerticalScrollOffset);
                relativeToRectangle.Scale(DocumentViewerHost.ZoomFactor, DocumentViewerHost.ZoomFactor);

                // always find a position adjacent to the overlay
                relativeToRectangle.Width = RenderSize.Width;
                // Clipping keeps the anchor inside the overlay. If the two rectangles do not
                // overlap, Intersect turns the rectangle into Rect.Empty.
                relativeToRectangle.Intersect(new Rect(this.RenderSize));

                return FloatingPosition.GetPositionForRelativeWindow(this, relativeToRectangle, desiredSize);
            }
            catch (Exception)
            {
                // Any failure during conversion or placement returns null, so no floating position
                // is offered.
                return null;
            }
        }

        #endregion
    }
}
