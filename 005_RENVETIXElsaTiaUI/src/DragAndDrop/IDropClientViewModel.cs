using System.Windows;

namespace RENVETIX.ElsaTia.UI.DragAndDrop
{
    /// <summary>
    /// The view-model side of a drop target: the view hands the WPF drag events on to it, so the
    /// model decides what a drop means.
    /// </summary>
    public interface IDropClientViewModel
    {
        /// <summary>
        /// The effects a drop of <paramref name="e"/> would have; null when this client does not take the data.
        /// </summary>
        DragDropEffects? QueryDrop(DragEventArgs e);

        /// <summary>
        /// Drops the data and returns the effect that took place.
        /// </summary>
        DragDropEffects PerformDrop(DragEventArgs e);
    }
}
