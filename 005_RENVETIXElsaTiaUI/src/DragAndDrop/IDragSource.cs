namespace RENVETIX.ElsaTia.UI.DragAndDrop
{
    /// <summary>
    /// An element that items are dragged from. It adds itself to the drag's data under this type,
    /// so the drop target learns where the items came from.
    /// </summary>
    public interface IDragSource
    {
    }
}
