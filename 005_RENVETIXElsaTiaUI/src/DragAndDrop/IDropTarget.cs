using System.Collections.Generic;

namespace RENVETIX.ElsaTia.UI.DragAndDrop
{
    /// <summary>
    /// An element that items are dropped on, as drop services see it.
    /// </summary>
    public interface IDropTarget
    {
        /// <summary>
        /// Shows the items that a drop affected, dragged from <paramref name="dragSource"/> (null when
        /// unknown).
        /// </summary>
        void DisplayItems(IEnumerable<object> items, IDragSource dragSource);
    }
}
