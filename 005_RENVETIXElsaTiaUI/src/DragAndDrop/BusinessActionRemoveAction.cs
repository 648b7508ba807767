/*
 * Wraps a BusinessAction as a remove operation. CanRemove checks the action's validity without a
 * work unit. Remove checks validity again inside the given work unit and runs the action only if
 * it is still valid. Prepare always succeeds and Complete does nothing.
 */
using System;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.UI.DragAndDrop
{
    public class BusinessActionRemoveAction : IRemoveAction
    {
        public BusinessAction Action { get; }

        public BusinessActionRemoveAction(BusinessAction action, UiString heading)
        {
            Contract.RequiresNotNull(action, nameof(action));
            Action = action;
            Heading = heading;
        }

        public bool CanRemove()
        {
            return Action.IsValid();
        }

        public UiString Heading { get; }

        public bool Prepare(IUiService uiService)
        {
            return true;
        }

        public void Remove(WorkUnit workUnit)
        {
            if (Action.IsValid(workUnit))
                ((IBusinessAction)Action).Execute(workUnit);
        }

        public void Complete(IUiService uiService)
        {
        }
    }
}
