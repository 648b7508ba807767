using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.UI.DragAndDrop
{
    /// <summary>
    /// Starts drags from the mouse events of an <see cref="IDragClient"/> and shows the image of the
    /// dragged items beside the cursor while dragging.
    /// </summary>
    public static class DragHelper
    {
        /// <summary>
        /// Where the left button went down, in coordinates of the drag source; null when no drag can start.
        /// </summary>
        private static readonly DependencyProperty DragStartPointProperty = DependencyProperty.RegisterAttached(
            "DragStartPoint".NlsNeutral(), typeof(Point?), typeof(DragHelper), new FrameworkPropertyMetadata(null));

        /// <summary>
        /// The left button went down: a drag may start when the mouse moves far enough.
        /// </summary>
        public static void OnMouseLeftButtonDown(IDragClient client, MouseButtonEventArgs e)
        {
            client.SetValue(DragStartPointProperty, e.GetPosition(client.DragSource));
        }

        /// <summary>
        /// The left button went up before a drag started.
        /// </summary>
        public static void OnMouseLeftButtonUp(IDragClient client, MouseButtonEventArgs e)
        {
            client.SetValue(DragStartPointProperty, null);
        }

        /// <summary>
        /// The mouse capture was lost: no drag starts.
        /// </summary>
        public static void OnLostMouseCapture(IDragClient client, MouseEventArgs e)
        {
            client.SetValue(DragStartPointProperty, null);
        }

        /// <summary>
        /// Starts the drag once the mouse moved, with the left button held, beyond the system drag distance.
        /// </summary>
        public static void OnMouseMove(IDragClient client, MouseEventArgs e)
        {
            if (client.GetValue(DragStartPointProperty) is not Point start)
            {
                return;
            }
            if (e.LeftButton != MouseButtonState.Pressed)
            {
                client.SetValue(DragStartPointProperty, null);
                return;
            }

            Point current = e.GetPosition(client.DragSource);
            if (Math.Abs(current.X - start.X) < SystemParameters.MinimumHorizontalDragDistance
                && Math.Abs(current.Y - start.Y) < SystemParameters.MinimumVerticalDragDistance)
            {
                return;
            }

            client.SetValue(DragStartPointProperty, null);
            DataObject dataObject = client.GetDragDataObject();
            if (dataObject == null)
            {
                return;
            }

            DragImageProvider imageProvider = (client as IDragClientWithImageProvider)?.GetDragImageProvider();
            DragDropEffects effects = DoDragDrop(client.DragSource, dataObject, DragDropEffects.Copy | DragDropEffects.Move | DragDropEffects.Link | DragDropEffects.Scroll, imageProvider);
            client.DragComplete(dataObject, effects);
        }

        /// <summary>
        /// Runs a drag and drop operation; with an image provider its image follows the cursor.
        /// </summary>
        public static DragDropEffects DoDragDrop(DependencyObject dragSource, object data, DragDropEffects allowedEffects, DragImageProvider imageProvider = null)
        {
            Contract.RequiresNotNull(dragSource, nameof(dragSource));
            if (imageProvider == null)
            {
                return DragDrop.DoDragDrop(dragSource, data, allowedEffects);
            }

            Window feedbackWindow = CreateFeedbackWindow(imageProvider);
            GiveFeedbackEventHandler giveFeedback = (_, _) => MoveToCursor(feedbackWindow);
            DragDrop.AddGiveFeedbackHandler(dragSource, giveFeedback);
            try
            {
                MoveToCursor(feedbackWindow);
                feedbackWindow.Show();
                return DragDrop.DoDragDrop(dragSource, data, allowedEffects);
            }
            finally
            {
                DragDrop.RemoveGiveFeedbackHandler(dragSource, giveFeedback);
                feedbackWindow.Close();
            }
        }

        private static Window CreateFeedbackWindow(DragImageProvider imageProvider)
        {
            var window = new Window
            {
                WindowStyle = WindowStyle.None,
                AllowsTransparency = true,
                Background = Brushes.Transparent,
                ShowInTaskbar = false,
                ShowActivated = false,
                Topmost = true,
                IsHitTestVisible = false,
                Focusable = false,
                SizeToContent = SizeToContent.WidthAndHeight,
                Content = imageProvider.GetVisualFeedbackContent()
            };
            imageProvider.InitializeFeedbackWindow(window);
            return window;
        }

        /// <summary>
        /// Places the window just below and right of the cursor. The cursor position is read from the
        /// system, because WPF reports no mouse positions during a drag.
        /// </summary>
        private static void MoveToCursor(Window window)
        {
            System.Drawing.Point cursor = System.Windows.Forms.Cursor.Position;
            var position = new Point(cursor.X, cursor.Y);
            Matrix? fromDevice = PresentationSource.FromVisual(window)?.CompositionTarget?.TransformFromDevice;
            if (fromDevice != null)
            {
                position = fromDevice.Value.Transform(position);
            }
            window.Left = position.X + 12;
            window.Top = position.Y + 12;
        }
    }
}
