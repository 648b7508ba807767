/*
 * Exposes the localized title an action shows for its undo entry.
 */
namespace RENVETIX.ElsaTia.Model.BusinessModel.DragDrop
{
    using Common;

    public interface ITitledAction
    {
        UiString UndoTitle { get; }
    }
}
