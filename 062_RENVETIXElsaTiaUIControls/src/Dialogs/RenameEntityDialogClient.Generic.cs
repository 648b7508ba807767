/*
 * Adapts a typed RenameEntityAction to the non-generic rename dialog contract. Validation writes
 * the proposed name into the action, reads its first validation error and turns the result into a
 * message. Execution and the current name also go through the action.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Management.Entities;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using System.Linq;

namespace RENVETIX.ElsaTia.UI.Controls.Dialogs
{
    public abstract class RenameEntityDialogClient<TEntity> : RenameEntityDialogClient where TEntity : Entity
    {
        protected readonly RenameEntityAction<TEntity> RenameAction;
        protected abstract UiString EntityMustHaveNameErrorMessage { get; }
        protected abstract UiString EntityNameIsInvalidErrorMessage { get;  }

        protected RenameEntityDialogClient(RenameEntityAction<TEntity> renameAction)
        {
            Contract.RequiresNotNull(renameAction, nameof(renameAction));
            RenameAction = renameAction;
        }

        /// <summary>
        /// Changes the action's Name as a side effect, so IsValid and ExecuteWorker afterwards
        /// reflect the name that was last validated. With no error, the result is Empty when the
        /// conforming name equals the entity's current name and Null otherwise.
        /// </summary>
        public override UiString Validate(string? newName)
        {
            if (RenameAction == null)
                return UiString.Empty;

            RenameAction.Name = newName;

            var validationError = RenameAction.GetValidationErrors().FirstOrDefault();
            if (validationError is null)
                return RenameAction.ConformingName == RenameAction.Entity.Name ? UiString.Empty : UiString.Null;

            // An invalid name whose conforming form equals the current name gives Empty, not an
            // error. Otherwise null, empty or whitespace input gives the must-have-name message,
            // and any other input gives the invalid-name message.
            if (validationError is InvalidNameError)
            {
                if (RenameAction.ConformingName == RenameAction.Entity.Name)
                    return UiString.Empty;
                return string.IsNullOrWhiteSpace(newName) ? EntityMustHaveNameErrorMessage : EntityNameIsInvalidErrorMessage;
            }

            return validationError.DefaultErrorText;
        }

        public override bool IsValid => RenameAction.IsValid();

        /// <summary>
        /// Returns Complete for every call that does not throw, regardless of what Execute did.
        /// </summary>
        public override WorkUnit.WorkOutcome ExecuteWorker(AsyncWorkUnit workUnit)
        {
            RenameAction.Execute(workUnit);

            return WorkUnit.WorkOutcome.Complete;
        }

        public override string CurrentName => RenameAction.Entity.Name;
    }
}
