/*
 * Collects the business actions for one drag-and-drop gesture and runs them as a unit. Both
 * Execute overloads take the same three steps. ValidateActions marks the actions that pass an
 * optional pre-processor, runs the rule and validation checks and picks the undo title.
 * ExecuteActions runs the marked actions in a work unit and stores each return value by index.
 * CompleteActions passes those values to the per-action callbacks only after success. The BitArray
 * and values array built per call follow the index order of the Actions list, so that list must
 * not change between the steps.
 */
using RENVETIX.ElsaTia.Model.BusinessModel;
using System;
using System.Collections;
using System.Linq;
using System.Collections.Generic;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.DragDrop;

namespace RENVETIX.ElsaTia.UI.DragAndDrop
{
    public class ActionsCollection
    {
        /// <summary>
        /// The params array is forwarded as an enumerable, so a null array yields an empty
        /// collection instead of failing.
        /// </summary>
        public static ActionsCollection Create(UiString undoTitle, params IBusinessAction[] actions)
        {
            return Create(undoTitle, actions as IEnumerable<IBusinessAction>);
        }

        /// <summary>
        /// Null entries are dropped by AddAction, so the collection only ever holds non-null
        /// actions.
        /// </summary>
        public static ActionsCollection Create(UiString undoTitle, IEnumerable<IBusinessAction> actions)
        {
            var result = new ActionsCollection(undoTitle);
            if (actions != null)
            {
                foreach (var action in actions)
                    result.AddAction(action);
            }
            return result;
        }

        public UiString UndoTitle { get; set; }

        /// <summary>
        /// Index order here is execution order, and the per-call BitArray and values array use the
        /// same indices.
        /// </summary>
        private readonly List<ActionHolder> Actions = new List<ActionHolder>();

        public ActionsCollection() { }

        public ActionsCollection(UiString undoTitle)
        {
            UndoTitle = undoTitle;
        }

        /// <summary>
        /// The action must be a BusinessAction because of the explicit cast. Its holder returns
        /// null as the result and has no completion callback.
        /// </summary>
        public void AddAction(IBusinessAction action)
        {
            if (action is null)
                return;

            Actions.Add(new ActionHolder(
                (BusinessAction)action,
                wu => {
                    action.Execute(wu);
                    return null;
                },
                null
                ));
        }

        /// <summary>
        /// The typed result is boxed through the holder and cast back to TResult before onCompleted
        /// runs. A null onCompleted simply drops the result.
        /// </summary>
        public void AddAction<TResult>(BusinessAction<TResult, NoExecuteParameters> action, Action<TResult> onCompleted)
        {
            if (action is null)
                return;

            Actions.Add(new ActionHolder(
                action,
                wu => action.Execute(wu),
                val => onCompleted?.Invoke((TResult)val)
                ));
        }

        public BusinessAction[] GetActions()
        {
            return Actions.Select(holder => holder.Action).ToArray();
        }

        /// <summary>
        /// The copy shares the same holders, so the completion callbacks carry over. With no
        /// predicate every action is kept. For example, a predicate a =&gt; a is X keeps only the X
        /// actions, in their original order.
        /// </summary>
        public ActionsCollection Copy(Func<BusinessAction, bool> predicate = null)
        {
            var p = (ActionHolder action) => true;
            if (predicate != null)
                p = action => predicate(action.Action);
            var result = new ActionsCollection(UndoTitle);
            result.Actions.AddRange(Actions.Where(p));
            return result;
        }

        /// <summary>
        /// Only checks that some action exists; the pre-processor, rule and validation checks
        /// happen in Execute.
        /// </summary>
        public bool CanExecute()
        {
            return Actions.Count > 0;
        }

        /// <summary>
        /// Validation runs against the ambient transaction's work unit, before the UI work unit
        /// exists. The callbacks fire only after a commit. False means that validation failed or
        /// the work was discarded.
        /// </summary>
        public bool Execute(IUiService uiService, Func<BusinessAction, bool> actionPreProcessor = null)
        {
            Contract.RequiresNotNull(uiService, nameof(uiService));

            var okActions = new BitArray(Actions.Count);
            if (!ValidateActions(WorkUnit.FromAmbientTransaction(), okActions, actionPreProcessor, out var title))
                return false;

            var values = new object[Actions.Count];
            var result = uiService.ExecuteWork(
                isCancelable: false,
                undoTitle: title,
                wu =>
                {
                    var internalAggressive = ExecuteActions(wu, okActions, values);
                    // If the pre-processor filtered out every action, nothing ran, so the empty
                    // work is discarded and Execute returns false.
                    return internalAggressive ? WorkUnit.WorkOutcome.Committed : WorkUnit.WorkOutcome.Discard;
                });

            var ok = result.Outcome == WorkUnit.WorkOutcome.Committed;
            if (ok)
                CompleteActions(okActions, values);

            return ok;
        }

        /// <summary>
        /// Runs inside the caller's work unit and does not commit it. onCompleted is set only when
        /// some action ran, and the callbacks fire only when the caller invokes it, so the caller
        /// can do that after its own commit.
        /// </summary>
        public bool Execute(WorkUnit wu, out Action onCompleted, Func<BusinessAction, bool> actionPreProcessor = null)
        {
            Contract.RequiresNotNull(wu, nameof(wu));

            onCompleted = null;
            var okActions = new BitArray(Actions.Count);
            if (!ValidateActions(wu, okActions, actionPreProcessor, out var title))
                return false;

            var values = new object[Actions.Count];
            var changes = ExecuteActions(wu, okActions, values);

            if (changes)
            {
                onCompleted = () =>
                {
                    CompleteActions(okActions, values);
                };
            }
            return changes;
        }

        /// <summary>
        /// Pass one marks each action accepted by the pre-processor and checks its rules, returning
        /// false at the first failing rule. Pass two returns false if any marked action reports a
        /// validation error.
        /// </summary>
        private bool ValidateActions(WorkUnit wu, BitArray okActions, Func<BusinessAction, bool> actionPreProcessor, out UiString title)
        {
            bool Validate(BusinessAction action) => actionPreProcessor is null || actionPreProcessor(action);

            for (int i = 0; i < Actions.Count; i++)
            {
                var action = Actions[i];
                var ok = Validate(action.Action);
                if (ok)
                {
                    okActions[i] = true;
                    // The out parameter must be assigned before the early return below. Its value
                    // there does not matter because the caller stops on false.
                    title = UiString.Null;
                    if (!action.Action.CheckRules(wu))
                        return false;
                }
            }

            // Undo title priority is the collection's own UndoTitle, then the first marked
            // ITitledAction with a non-null title, then the generic drag-drop text. For example,
            // with UndoTitle null and marked actions [plain, titled "Move"], the title becomes
            // "Move".
            title = UndoTitle;
            for (int i = 0; i < Actions.Count; i++)
            {
                if (okActions[i])
                {
                    var action = Actions[i];
                    if (action.Action.GetValidationErrors(wu).Any())
                        return false;

                    if (title.IsNull)
                    {
                        if (action.Action is ITitledAction ta)
                            title = ta.UndoTitle;
                    }
                }
            }

            if (title.IsNull)
                title = UiStrings.ActionsCollection_ActionHolder__Perform_Drag_Drop.UiString();

            return true;
        }

        /// <summary>
        /// Returns true if at least one marked action ran. values[i] stays null for unmarked
        /// actions and for untyped ones.
        /// </summary>
        private bool ExecuteActions(WorkUnit wu, BitArray okActions, object[] values)
        {
            var result = false;
            for (int i = 0; i < Actions.Count; i++)
            {
                if (okActions[i])
                {
                    var action = Actions[i];
                    values[i] = action.Execute(wu);
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// For example, marks [1,0,1] invoke the callbacks at indices 0 and 2 only, each with its
        /// own stored result.
        /// </summary>
        private void CompleteActions(BitArray okActions, object[] values)
        {
            for (int i = 0; i < Actions.Count; i++)
            {
                if (okActions[i])
                    Actions[i].Complete?.Invoke(values[i]);
            }
        }

        #region ActionHolder

        /// <summary>
        /// Pairs an action with a delegate that runs it and returns its result as object, plus an
        /// optional callback that receives that result.
        /// </summary>
        private class ActionHolder
        {
            public readonly BusinessAction Action;
            public readonly Func<WorkUnit, object> Execute;
            public readonly Action<object> Complete;

            public ActionHolder(BusinessAction action, Func<WorkUnit, object> execute, Action<object> complete)
            {
                this.Action = action;
                this.Execute = execute;
                Complete = complete;
            }
        }

        #endregion
    }
}
