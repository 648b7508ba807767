/*
 * Lets an object expose the MouseDragDropDockingManager it holds through a read-only property.
 */
namespace RENVETIX.ElsaTia.UI.Framework.Internal
{
    internal interface IMouseDragDropDockingManagerProvider
    {
        MouseDragDropDockingManager MouseDragDropDockingManager { get; }
    }
}
