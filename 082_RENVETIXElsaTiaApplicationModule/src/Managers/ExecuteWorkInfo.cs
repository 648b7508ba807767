using System;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.UI;
using GlobalUiStrings = RENVETIX.ElsaTia.I18N.UiStrings;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Managers
{
    /// <summary>
    /// A business action together with the texts of its work: the name under which it is undone,
    /// the text shown while it runs and the text that reports its outcome. <see cref="Execute(IBasicUiService)"/>
    /// runs the action in one work unit through the UI service's work dialog.
    /// </summary>
    public class ExecuteWorkInfo
    {
        private readonly Action<WorkUnit> _Execute;

        private ExecuteWorkInfo(BusinessAction action, Action<WorkUnit> execute, UiString undoText, UiString executingText, UiString outcomeText)
        {
            Contract.RequiresNotNull(action, nameof(action));
            Action = action;
            _Execute = execute;
            UndoText = undoText;
            ExecutingText = executingText;
            OutcomeText = outcomeText;
        }

        /// <summary>
        /// The business action that is run.
        /// </summary>
        public BusinessAction Action { get; }

        /// <summary>
        /// The name of the work for undo and redo.
        /// </summary>
        public UiString UndoText { get; }

        /// <summary>
        /// The caption of the work dialog while the action runs.
        /// </summary>
        public UiString ExecutingText { get; }

        /// <summary>
        /// The message shown when the action has succeeded.
        /// </summary>
        public UiString OutcomeText { get; }

        /// <summary>
        /// Creates the work info for the given action.
        /// </summary>
        /// <param name="action">The action to run.</param>
        /// <param name="undoText">The name of the work for undo and redo.</param>
        /// <param name="executingText">The caption shown while the action runs.</param>
        /// <param name="outcomeText">The message shown when the action has succeeded.</param>
        public static ExecuteWorkInfo Create<TResult>(BusinessAction<TResult, NoExecuteParameters> action, UiString undoText, UiString executingText, UiString outcomeText)
        {
            Contract.RequiresNotNull(action, nameof(action));
            return new ExecuteWorkInfo(action, wu => action.Execute(wu), undoText, executingText, outcomeText);
        }

        /// <summary>
        /// True when the action's rules find no validation error.
        /// </summary>
        public bool IsValid()
        {
            return Action.IsValid();
        }

        /// <summary>
        /// True when the action's rules find no validation error; otherwise <paramref name="reason"/>
        /// holds the text of the first error.
        /// </summary>
        public bool IsValid(out string reason)
        {
            reason = null;
            if (Action.IsValid())
            {
                return true;
            }

            var firstError = Action.GetValidationErrors().FirstOrDefault();
            reason = firstError?.DefaultErrorText.Value;
            return false;
        }

        /// <summary>
        /// The groups that a group delete action left in place; empty for every other action.
        /// </summary>
        public List<Group> NotDeletedGroups
        {
            get
            {
                var notDeleted = Action switch
                {
                    DeleteGroupsAction<TagGroup> a => a.NotDeletedGroups,
                    DeleteGroupsAction<DocumentGroup> a => a.NotDeletedGroups,
                    DeleteGroupsAction<MemoGroup> a => a.NotDeletedGroups,
                    DeleteGroupsAction<NetworkViewGroup> a => a.NotDeletedGroups,
                    _ => null,
                };
                return notDeleted ?? new List<Group>();
            }
        }

        /// <summary>
        /// Runs the action in one work unit through the work dialog of <paramref name="uiService"/>,
        /// which reports the outcome.
        /// </summary>
        public void Execute(IBasicUiService uiService)
        {
            Contract.RequiresNotNull(uiService, nameof(uiService));
            var errorMessage = string.IsNullOrWhiteSpace(ExecutingText)
                ? UiString.Null
                : UiStringExtensions.UiString(string.Format(GlobalUiStrings.UiServiceImplementation_Win32WindowWrapper__Error〳Colon〵_〳0〵, ExecutingText));
            uiService.ExecuteWork(false, UndoText, ExecutingText, GlobalUiStrings.Global__Saving_Work.UiString(), OutcomeText,
                UiString.Null, errorMessage, wu =>
                {
                    _Execute(wu);
                    return WorkUnit.WorkOutcome.Completed;
                });
        }

        /// <summary>
        /// Runs the action through the UI service of the manager and reports the groups that a
        /// group delete left in place.
        /// </summary>
        public void Execute(IManagerViewModelInteractionService service)
        {
            Contract.RequiresNotNull(service, nameof(service));
            Execute(service.UiService);
            var notDeleted = NotDeletedGroups;
            if (notDeleted.Any())
            {
                service.ReportNotDeletedGroups(notDeleted);
            }
        }
    }
}
