using System.Windows;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.UI.DragAndDrop
{
    /// <summary>
    /// Routes the WPF drag events of an element to its <see cref="IDropClient"/>: the client is asked
    /// what a drop would do while the data is dragged over it, and performs the drop.
    /// </summary>
    public static class DropHelper
    {
        /// <summary>
        /// True while data that the client accepts is dragged over it; styles can show a drop target by it.
        /// </summary>
        public static readonly DependencyProperty IsDropTargetProperty = DependencyProperty.RegisterAttached(
            "IsDropTarget".NlsNeutral(), typeof(bool), typeof(DropHelper), new FrameworkPropertyMetadata(false));

        /// <summary>
        /// Reads <see cref="IsDropTargetProperty"/>.
        /// </summary>
        public static bool GetIsDropTarget(DependencyObject element) => (bool)element.GetValue(IsDropTargetProperty);

        /// <summary>
        /// Sets <see cref="IsDropTargetProperty"/>.
        /// </summary>
        public static void SetIsDropTarget(DependencyObject element, bool value) => element.SetValue(IsDropTargetProperty, value);

        /// <summary>
        /// Data enters the client.
        /// </summary>
        public static void OnDragEnter(IDropClient client, DragEventArgs e)
        {
            Query(client, e);
        }

        /// <summary>
        /// Data is dragged over the client.
        /// </summary>
        public static void OnDragOver(IDropClient client, DragEventArgs e)
        {
            Query(client, e);
        }

        /// <summary>
        /// Data leaves the client.
        /// </summary>
        public static void OnDragLeave(IDropClient client, DragEventArgs e)
        {
            if (client == null)
            {
                return;
            }
            client.SetValue(IsDropTargetProperty, false);
        }

        /// <summary>
        /// Data is dropped on the client: the drop is performed when the client accepts the data.
        /// </summary>
        public static void OnDrop(IDropClient client, DragEventArgs e)
        {
            if (client == null || e.Handled)
            {
                return;
            }
            client.SetValue(IsDropTargetProperty, false);
            if (client.QueryDrop(e) == null)
            {
                return;
            }
            e.Effects = client.PerformDrop(e);
            e.Handled = true;
        }

        /// <summary>
        /// Sets the effects of the event to those the client would perform. A client that does not take
        /// the data leaves the event to the elements around it.
        /// </summary>
        private static void Query(IDropClient client, DragEventArgs e)
        {
            if (client == null || e.Handled)
            {
                return;
            }
            DragDropEffects? effects = client.QueryDrop(e);
            client.SetValue(IsDropTargetProperty, effects != null && effects.Value != DragDropEffects.None);
            if (effects == null)
            {
                return;
            }
            e.Effects = effects.Value & e.AllowedEffects;
            e.Handled = true;
        }
    }
}
