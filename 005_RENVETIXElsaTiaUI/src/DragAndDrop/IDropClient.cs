using System.Windows;

namespace RENVETIX.ElsaTia.UI.DragAndDrop
{
    /// <summary>
    /// An element that accepts drops. <see cref="DropHelper"/> routes the WPF drag events to it.
    /// </summary>
    public interface IDropClient
    {
        /// <summary>
        /// The effects a drop of <paramref name="e"/> would have; null when this client does not take the data.
        /// </summary>
        DragDropEffects? QueryDrop(DragEventArgs e);

        /// <summary>
        /// Drops the data and returns the effect that took place.
        /// </summary>
        DragDropEffects PerformDrop(DragEventArgs e);

        /// <summary>
        /// Reads a dependency property of the element (the drag state kept by <see cref="DropHelper"/>).
        /// </summary>
        object GetValue(DependencyProperty dp);

        /// <summary>
        /// Sets a dependency property of the element (the drag state kept by <see cref="DropHelper"/>).
        /// </summary>
        void SetValue(DependencyProperty dp, object value);
    }
}
