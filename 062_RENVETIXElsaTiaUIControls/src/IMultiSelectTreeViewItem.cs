namespace RENVETIX.ElsaTia.UI.Controls
{
    
    public interface IMultiSelectTreeViewItem
    {
        bool IsExpanded { get; set; }
        bool IsVisible { get; set; }
        bool HasVisibleChildren { get; set; }

        bool IsLinkIndicationVisible { get; }

        /// <summary>
        /// This marker is used for drawing the regular marker of a node.
        /// </summary>
        ITreeViewItemMarker Marker { get; }

        /// <summary>
        /// This marker must be always on top when drawing mouse over state
        /// </summary>
        ITreeViewItemMarker MouseOverMarker { get; }

        /// <summary>
        /// Parent has this same interface type, so items can be walked upward as a tree.
        /// </summary>
        IMultiSelectTreeViewItem Parent { get; }
    }

    /// <summary>
    /// This is the contract behind both Marker and MouseOverMarker. Update is called to refresh the
    /// toggle button image.
    /// </summary>
    public interface ITreeViewItemMarker
    {
        /// <summary>
        /// Update the image of the toggle button
        /// </summary>
        void Update();

        bool IsVisibleHint { get; }
    }
}
