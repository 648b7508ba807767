using System.Windows;

namespace RENVETIX.ElsaTia.UI.DragAndDrop
{
    /// <summary>
    /// An element that items can be dragged from. <see cref="DragHelper"/> starts the drag from its mouse events.
    /// </summary>
    public interface IDragClient
    {
        /// <summary>
        /// The element the drag starts from.
        /// </summary>
        UIElement DragSource { get; }

        /// <summary>
        /// The data to drag; null when nothing can be dragged.
        /// </summary>
        DataObject? GetDragDataObject();

        /// <summary>
        /// Called when the drag has ended, with the effect the drop had.
        /// </summary>
        void DragComplete(DataObject dataObject, DragDropEffects effects);

        /// <summary>
        /// Reads a dependency property of the element (the drag state kept by <see cref="DragHelper"/>).
        /// </summary>
        object GetValue(DependencyProperty dp);

        /// <summary>
        /// Sets a dependency property of the element (the drag state kept by <see cref="DragHelper"/>).
        /// </summary>
        void SetValue(DependencyProperty dp, object value);
    }

    /// <summary>
    /// A drag client that shows an image of the dragged items beside the cursor.
    /// </summary>
    public interface IDragClientWithImageProvider : IDragClient
    {
        /// <summary>
        /// The provider of the image shown while dragging.
        /// </summary>
        DragImageProvider GetDragImageProvider();
    }
}
