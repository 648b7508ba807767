using System.Linq;
using System.Windows;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.UI.DragAndDrop;

/// <summary>
/// Drop handling for items that know how to remove themselves. Dropping them here removes them as a
/// single background job.
/// </summary>
public static class RemoveActionHelper
{
    /// <summary>
    /// Returns Link when at least one dropped item can be removed, and null when there is no
    /// session, nothing removable, or no item allows removal.
    /// </summary>
    public static DragDropEffects? QueryDrop(ProjectUiSession? session, DragEventArgs e)
    {
        if (session == null)
        {
            return null;
        }

        IDragDropData dragDropData                            = e.Data.GetSessionData(session);
        System.Collections.Generic.IEnumerable<IRemoveAction>? data = dragDropData.GetItems<object>()?.OfType<IRemoveAction>();
        if (data == null || !data.Any())
        {
            return null;
        }

        if (data.Any(removeAction => removeAction.CanRemove()))
        {
            return DragDropEffects.Link;
        }

        return null;
    }
    
    /// <summary>
    /// Runs the removal as one cancellable work unit. Returns None on any early exit, cancellation
    /// or failure, and Link only on success.
    /// </summary>
    public static DragDropEffects PerformDrop(ProjectUiSession? session, IUiService? uiService, DragEventArgs e)
    {
        if (session == null)
        {
            return DragDropEffects.None;
        }

        if (uiService == null)
        {
            return DragDropEffects.None;
        }

        IDragDropData dragDropData = e.Data.GetSessionData(session);

        IRemoveAction[]? removeActions = dragDropData.GetItems<object>()?.OfType<IRemoveAction>().ToArray();

        if (removeActions == null || removeActions.Length == 0)
        {
            return DragDropEffects.None;
        }

        // Prepare runs only for items that can be removed. Items whose Prepare fails are dropped
        // before any work starts.
        removeActions = removeActions.Where(removeAction => removeAction.CanRemove() && removeAction.Prepare(uiService))
                                     .ToArray();
        if (removeActions.Length == 0)
        {
            return DragDropEffects.None;
        }

        // A shared heading is used when all items agree; otherwise the generic delete heading is
        // used.
        UiString heading = removeActions[0].Heading;
        for (int i = 1; i < removeActions.Length; i++)
        {
            if (removeActions[i].Heading != heading)
            {
                heading = UiStrings.RemoveActionHelper__Delete_Items.UiString();
                break;
            }
        }

        AsyncWorkUnit? result = uiService.ExecuteWork(true, heading, wu =>
        {
            wu.AsyncClient.IsCancelEnabled = true;

            foreach (IRemoveAction removeAction in removeActions)
            {
                // Cancellation is checked between items, so an item that has already started
                // always finishes. Earlier removals are not rolled back.
                if (wu.AsyncClient.IsCanceled)
                {
                    return WorkUnit.WorkOutcome.Cancel;
                }

                removeAction.Remove(wu);
            }

            return WorkUnit.WorkOutcome.Success;
        });
        if (result == null || result.Outcome != WorkUnit.WorkOutcome.Success)
        {
            // Return None here, if there was an error during execution
            return DragDropEffects.None;
        }

        // Complete is called on the UI side only after the whole job succeeded, never after cancel
        // or error.
        foreach (IRemoveAction removeAction in removeActions)
        {
            removeAction.Complete(uiService);
        }

        return DragDropEffects.Link;
    }
}

/// <summary>
/// An item that can be removed by dropping it on the trash can: it is checked, prepared with
/// the UI, removed inside a work unit and completed with the UI afterwards.
/// </summary>
public interface IRemoveAction
{
    /// <summary>
    /// The heading of the work that removes the item.
    /// </summary>
    UiString Heading { get; }

    /// <summary>
    /// Whether the item can be removed now.
    /// </summary>
    bool CanRemove();

    /// <summary>
    /// Prepares the removal before the work unit starts; false cancels the removal of this item.
    /// </summary>
    bool Prepare(IUiService uiService);

    /// <summary>
    /// Removes the item inside <paramref name="workUnit"/>.
    /// </summary>
    void Remove(WorkUnit workUnit);

    /// <summary>
    /// Completes the removal after the work unit.
    /// </summary>
    void Complete(IUiService uiService);
}
