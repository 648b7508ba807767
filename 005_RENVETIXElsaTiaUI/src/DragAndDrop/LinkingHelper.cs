/*
 * Works out what a drop of business actions should do and, when asked, carries it out. The static
 * entry points each build a one-off helper. The helper walks every action and validates it again
 * and again, trimming action-type flags or source items, until the action is filed as valid,
 * invalid or waiting for an answer. Results go into a ValidationCollector, which boils them down
 * to one ValidationOutcome. When a choice is still open, the collector also builds a deferred
 * user-input action that opens a context menu or a variable-value dialog. Menu entries carry
 * pre-processor predicates that fix the chosen option on the action and decide which actions run.
 * Every action must be validated before the outcome is read, because reading the outcome prunes
 * the collected lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Links;
using RENVETIX.ElsaTia.Model.BusinessModel.Links.LinkRules;
using RENVETIX.ElsaTia.Model.BusinessModel.Quotations;
using RENVETIX.ElsaTia.Model.BusinessModel.Tags;
using RENVETIX.ElsaTia.Model.BusinessModel.Text;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.DragAndDrop.VariableValues;
using RENVETIX.ElsaTia.UI.Services;
using RENVETIX.ElsaTia.UI.Services.DragDrop;
using RENVETIX.ElsaTia.UI.Resources;
using RENVETIX.ElsaTia.Model.BusinessModel.DragDrop;
using System.Diagnostics.CodeAnalysis;

namespace RENVETIX.ElsaTia.UI.DragAndDrop
{
    public partial class LinkingHelper
    {
        /// <summary>
        /// Validation only: no action runs and no menu or dialog opens. Null means there were no
        /// actions or none could be used. Link means the drop can be accepted, either because the
        /// actions are valid or because a question for the user is pending. None means the drop is
        /// refused.
        /// </summary>
        public static DragDropEffects? ValidateLinkActions(ProjectUiSession session, IUiService uiService,
            ActionsCollection actions)
        {
            Contract.RequiresNotNull(session, nameof(session));
            Contract.RequiresNotNull(uiService, nameof(uiService));

            var helper = new LinkingHelper(session, uiService, actions, validateOnly: true);
            var result = helper.ExecuteLinkActions();
            return result;
        }

        /// <summary>
        /// Runs the valid actions or, when a question is pending, queues a menu anchored at
        /// placementTarget. A null internal result (no actions, or nothing usable) comes back as
        /// None, so callers cannot tell "nothing to do" from "refused".
        /// </summary>
        public static DragDropEffects ExecuteLinkActions(ProjectUiSession session, IUiService uiService,
            ActionsCollection actions, UIElement placementTarget)
        {
            Contract.RequiresNotNull(session, nameof(session));
            Contract.RequiresNotNull(uiService, nameof(uiService));

            var helper = new LinkingHelper(session, uiService, actions, validateOnly: false, target: placementTarget);
            var result = helper.ExecuteLinkActions() ?? DragDropEffects.None;
            return result;
        }

        /// <summary>
        /// With validateOnly true this acts like ValidateLinkActions, except that the null result
        /// becomes None. No placement target is passed, so any menu opened through this path has
        /// none set.
        /// </summary>
        [Obsolete("Use ValidateLinkActions or ExecuteLinkActions (without the 'validateOnly' parameter).")]
        public static DragDropEffects ExecuteLinkActions(ProjectUiSession session, IUiService uiService,
            ActionsCollection actions, bool validateOnly)
        {
            Contract.RequiresNotNull(session, nameof(session));
            Contract.RequiresNotNull(uiService, nameof(uiService));
            var helper = new LinkingHelper(session, uiService, actions, validateOnly);
            return helper.ExecuteLinkActions() ?? DragDropEffects.None;
        }


        /// <summary>
        /// Read only when the queued user-input action is invoked. Validation itself reaches the
        /// project through the actions' own sessions.
        /// </summary>
        private ProjectUiSession Session { get; }
        private IUiService UiService { get; }
        /// <summary>
        /// Null for helpers created by the validation-only paths; those never invoke a user-input
        /// action.
        /// </summary>
        private UIElement PlacementTarget { get; }
        private ActionsCollection Actions { get; }
        private bool ValidateOnly { get; }

        /// <summary>
        /// Each static entry point creates its own helper and collector, so no validation state
        /// carries over from one drop to the next.
        /// </summary>
        private LinkingHelper(ProjectUiSession session, IUiService uiService, ActionsCollection actions,
            bool validateOnly, UIElement target = null)
        {
            Session = session;
            UiService = uiService;
            PlacementTarget = target;
            Actions = actions;
            ValidateOnly = validateOnly;
        }


        // Return values:
        //   null                 - no valid processing available
        //   DragDropEffects.Link - valid processing
        //   DragDropEffects.None - invalid processing
        private DragDropEffects? ExecuteLinkActions()
        {
            // A missing or empty collection returns null before any collector is made. The
            // executing entry point turns this into None.
            if (Actions == null || Actions.GetActions().Length == 0)
            {
                return null; //no operations
            }

            // One collector gathers valid and invalid actions and pending questions for all
            // actions, so the outcome can weigh them together.
            var validationCollector = new ValidationCollector(Actions, PlacementTarget);
            // ValidateAction returns true whenever it changed the action: it removed an
            // action-type flag, dropped source items or filled in the only possible relation type.
            // The action is then checked again from the start. It returns false once the action
            // has been filed or left for a question.
            foreach (var action in Actions.GetActions())
            {
                //ValidateAction may change the action, so embrace in a loop
                if (action is ILinkAction selectedAction)
                {
                    // Set on every link action before its first validation pass, so each pass and
                    // any later execution see the same setting.
                    selectedAction.FailIfAnySourceFails = true;
                }

                while (ValidateAction(action, validationCollector));
            }

            // Must run only after the loop above, because GetValidationOutcome prunes the
            // collected lists and may build the deferred UserInputAction.
            switch (validationCollector.GetValidationOutcome())
            {
                        // Null lets validation report "nothing usable" separately. The executing
                        // entry point still maps it to None.
                        case ValidationOutcome.NoValidActions:
                            return null;
                        case ValidationOutcome.AllActionsValid:
                            if (ValidateOnly)
                            {
                                return DragDropEffects.Link; //valid without executing actions
                            }

                            // The filter runs only actions the collector filed as valid and that
                            // still pass their own IsValid at execution time. For example, with
                            // one valid and one invalid link action, only the valid one runs.
                            var executionResult = Actions.Execute(
                                UiService,
                                action => validationCollector.IsValid(action) && action.IsValid());
                            return executionResult
                                ? DragDropEffects.Link //executed successfully and completely
                                : DragDropEffects.None; //execution failed or was refused
                        // Set when any action hit TooManySourceItemsValidationError. The collector
                        // then skips all other evaluation, so the whole drop is refused even if
                        // other actions were valid.
                        case ValidationOutcome.TooManyItems:
                            return DragDropEffects.None;
                        case ValidationOutcome.NeedsInput:
                            if (!ValidateOnly)
                            {
                                // Queued on the dispatcher at Input priority instead of being
                                // called inline, so the menu or dialog opens later from the
                                // dispatcher queue and not inside this call. Validation-only calls
                                // never queue it, but they still report Link.
                                UiService.Dispatcher.InvokeAsync(() =>
                                {
                                    validationCollector.UserInputAction?.Invoke(Session, UiService);
                                }, System.Windows.Threading.DispatcherPriority.Input);
                            }

                            // Link only accepts the drop. The actions change and run later, and
                            // only if the user picks a menu entry or confirms the dialog.
                            return DragDropEffects.Link; //let the user provide input
                        // This label has no statements, so it shares the default branch: a drop
                        // whose questions cannot be put as one menu is refused with None.
                        case ValidationOutcome.NeedsAmbigousInput:
                        
                default:
                    return DragDropEffects.None;
            }
        }


        /// <summary>
        /// Contract with the loop: true means "changed, validate again", and false means the action
        /// is filed, left for a question, or null. IsValid is checked first, so an action fixed by
        /// an earlier pass is filed as valid before any drag-drop or link handling. Anything that
        /// is neither a drag-drop action nor a link action ends in ValidateMiscAction.
        /// </summary>
        private bool ValidateAction(BusinessAction action, ValidationCollector validationCollector)
        {
            if (action == null)
            {
                return false;
            }

            if (action.IsValid())
            {
                validationCollector.AddValidAction(action);
                return false;
            }

            if (action is DragDropAction dragDropAction)
            {
                return ValidateDragDropAction(dragDropAction, validationCollector);
            }

            if (action is ILinkAction linkActionInterface)
            {
                // The callback files the action itself as invalid and returns false, so a fatal
                // link error also ends the loop for this action.
                return ValidateLinkAction(action, linkActionInterface, validationCollector, () =>
                {
                    validationCollector.AddInvalidAction(action);
                    return false;
                });
            }

            return ValidateMiscAction(action, validationCollector);
        }


        // DragDrop Action Validation Methods
        // This code is meant to build an UI and ask the user (using that UI) to make decisions 
        // about the action to be executed
        private bool ValidateDragDropAction([NotNull] DragDropAction action, ValidationCollector validationCollector)
        {
            // ok, drag & drop actions are in kind of an overload state. There might be multiple things wrong with it, 
            // but maybe multiple things can also be done with it, and sometimes what the user intended might remain unclear.
            // i.e. it might be wrong to use the repparent action, but the linkaction might be valid and that would be a very useful result.
            
            if(action.LinkAction is not null && action.ActionType.HasFlag(DragDropActionType.LinkEntities))
            {
                // The callback only raises isInvalid and returns false. As a result, didInvalidate
                // is true only when the link part changed something, and isInvalid is true only
                // when it failed. The two flags keep these cases apart.
                bool isInvalid = false;
                // link event is based on a valid OR invalid (courtesy of runtime constraint handling) link action. Kind of strange but hey
                var didInvalidate = ValidateLinkAction(action, action.LinkAction, validationCollector, ()=>{ isInvalid = true; return false; });

                // Removing only the LinkEntities flag keeps the drag action's other types alive.
                // For example, LinkEntities|MergeTags with an unlinkable pair goes on as a
                // MergeTags drop in the next pass.
                if(isInvalid)
                {
                    // this would result in an invalid action
                    action.ActionType &=~ DragDropActionType.LinkEntities;
                }

                // we changed something like relationTypes / membershippreference
                // so the rest must validate as well
                if(didInvalidate || isInvalid) return true;
            }
            
            // Each sub-action is checked only while its flag is still set. An invalid one writes
            // its diagnostics, loses its flag and returns true. At most one flag is removed per
            // pass, and the next pass starts again with IsValid.
            if (action.MergeCodesAction is not null && action.ActionType.HasFlag(DragDropActionType.MergeTags))
            {
                if (!action.MergeCodesAction.IsValid())
                {
                    action.Diagnostics.Write("Merge Codes Action Validation:".NlsNeutral());
                    action.Diagnostics.WriteValidationErrors(action.MergeCodesAction.GetValidationErrors());
                    action.Diagnostics.WriteValidationWarnings(action.MergeCodesAction.GetValidationWarnings());
                    
                    // this action-type is invalid. Lets remove and validate the rest.
                    action.ActionType &= ~DragDropActionType.MergeTags;
                    return true;
                }
            }

            if (action.MergeQuotationsAction is not null && action.ActionType.HasFlag(DragDropActionType.MergeQuotations))
            {
                if (!action.MergeQuotationsAction.IsValid())
                {
                    action.Diagnostics.Write("Merge Quotation Action Validation:".NlsNeutral());
                    action.Diagnostics.WriteValidationErrors(action.MergeQuotationsAction.GetValidationErrors());
                    action.Diagnostics.WriteValidationWarnings(action.MergeQuotationsAction.GetValidationWarnings());

                    action.ActionType &= ~DragDropActionType.MergeQuotations;
                    return true;
                }
            }

            if (action.ReparentAction is not null && action.ActionType.HasFlag(DragDropActionType.ReparentTags))
            {
                if (!action.ReparentAction.IsValid())
                {
                    action.Diagnostics.Write("Reparent Action Validation:".NlsNeutral());
                    action.Diagnostics.WriteValidationErrors(action.ReparentAction.GetValidationErrors());
                    action.Diagnostics.WriteValidationWarnings(action.ReparentAction.GetValidationWarnings());

                    action.ActionType &= ~DragDropActionType.ReparentTags;
                    return true;
                }
            }

            if (action.MoveToFolderAction is not null && action.ActionType.HasFlag(DragDropActionType.MoveEntitiesToFolder))
            {
                if (!action.MoveToFolderAction.IsValid())
                {
                    action.Diagnostics.Write("Move To Folder Action Validation:".NlsNeutral());
                    action.Diagnostics.WriteValidationErrors(action.MoveToFolderAction.GetValidationErrors());
                    action.Diagnostics.WriteValidationWarnings(action.MoveToFolderAction.GetValidationWarnings());

                    action.ActionType &= ~DragDropActionType.MoveEntitiesToFolder;
                    return true;
                }
            }

            // Every flag has been removed by earlier passes, so nothing is left to offer and the
            // drag action is filed as invalid.
            if (action.ActionType == default(DragDropActionType))
            {
                validationCollector.AddInvalidAction(action);
                return false;
            }

            // These errors mean the remaining flags still leave a choice. Each one is recorded so
            // the collector can offer the action-type menu. A drag action that is neither valid
            // nor carries such an error returns false without being filed in either list.
            foreach (var err in action.GetValidationErrors().OfType<ExplicitDragDropActionTypeNeededError>())
            {
                validationCollector.NeedsDragDropActionType(action, err);
            }

            return false;
        }

        // LinkActions are a bit special:
        // These checks are a bit spread. They do
        // - modify 'something'
        //   - having quotation-types that are mixed --> are able to select a different action to process this quotations in the same way
        //   - having select-all on code memos * code-links * whatever allows you to remove invalid give valid sources
        // 
        // - influence the diagnostics we produce
        //
        // - determine, that the linkaction should have failed (last func)
        //
        // - determine, that there was some user input required and make sure the proper uiUtils handle things

        private bool ValidateLinkAction(BusinessAction parentAction, ILinkAction action, ValidationCollector validationCollector,
            Func<bool> registerInvalidAction)
        {
            // Errors are read once. The scan stops at the first error that decides the result and
            // moves on only past errors that just record a question for the user.
            var errors = action.GetValidationErrors();

            // Diagnostics are written only to a drag-drop parent. A plain link action is validated
            // without writing any.
            if (parentAction is DragDropAction parentDragAction)
            {
                var warnings = action.GetValidationWarnings();
                if (errors.Any() || warnings.Any())
                {
                    parentDragAction.Diagnostics.Write("Link Action Validation:".NlsNeutral());
                    parentDragAction.Diagnostics.WriteValidationErrors(errors);
                    parentDragAction.Diagnostics.WriteValidationWarnings(warnings);
                }
            }

            foreach (var err in errors)
            {
                if (err is ExplicitRelationTypeNotGivenError relationErr)
                {
                    // Relation-type errors from rules other than LinkEntityLinkRule are passed
                    // over here: they neither invalidate the action nor record a question.
                    if (!(relationErr.LinkRule is LinkEntityLinkRule))
                    {
                        continue;
                    }

                    // If the project has exactly one relation type in the required category, it is
                    // assigned and true triggers another pass. With zero or several types, the
                    // question is recorded for a menu instead.
                    var possibleRelationTypes = action.Session.Project.RelationTypes
                        .Where(rt => rt.Category == relationErr.RequiredCategory).ToArray();
                    if (possibleRelationTypes.Length == 1)
                    {
                        action.RelationType = possibleRelationTypes[0];
                        return true;
                    }

                    validationCollector.NeedsRelationType(parentAction, action, relationErr);

                    continue;
                }

                if (err is VariableValueNotGivenError valueErr)
                {
                    validationCollector.NeedsVariableValue(parentAction, action, valueErr);
                    continue;
                }

                // This error ends the scan at once and returns false without filing the action, so
                // errors after it are never looked at.
                if (err is VariableValueGivenError)
                {
                    return false;
                }

                if (err is CannotCodeWithCategoryError categoryErr)
                {
                    validationCollector.NeedsCategoryValue(parentAction, action, categoryErr);
                    continue;
                }

                // A folder cannot be coded, and nothing here can repair that, so the whole link
                // action is invalid.
                if (err is CannotCodeWithFolderError)
                {
                    return registerInvalidAction.Invoke();
                }

                if (err is AmbiguousLinkRuleValidationError ambLinkRuleErr)
                {
                    validationCollector.NeedsMembershipPreference(parentAction, action, ambLinkRuleErr);
                    continue;
                }

                // Example: sources A, B and C with the error on B keep A and C; the action is
                // narrowed and validated again. A lone source B leaves nothing, so the action is
                // invalid. If no source equals the error's item, nothing would be removed, and
                // that is also treated as invalid, since returning true would revalidate an
                // unchanged action.
                if (err is CannotLinkToItselfError)
                {
                    // remove all source items that equal the error's source item
                    var sourceItems = action.SourceItems
                        .Where(e => e != ((LinkRuleValidationError)err).SourceItem)
                        .ToArray();
                    if (sourceItems.Length == 0 || action.SourceItems.Count() == sourceItems.Length)
                    {
                        return registerInvalidAction.Invoke();
                    }

                    // Each source is mapped through the lambda: kept items map to themselves and
                    // all others to null.
                    action.ProcessSources(e => sourceItems.Contains(e) ? e : null);
                    return true;
                }

                // Both ends of the failing pair are dropped from the sources. Example: sources A
                // and B with an error for A to T keep only B. A source that is itself the error's
                // target is dropped as well.
                if (err is EntitiesAlreadyLinkedError)
                {
                    // remove all source items that equal either source or target
                    var sourceItems = action.SourceItems.Where(e =>
                            (e != ((LinkRuleValidationError)err).SourceItem) &&
                            (e != ((LinkRuleValidationError)err).TargetItem))
                        .ToArray();
                    if (sourceItems.Length == 0 || action.SourceItems.Count() == sourceItems.Length)
                    {
                        return registerInvalidAction.Invoke();
                    }

                    action.ProcessSources(e => sourceItems.Contains(e) ? e : null);
                    return true;
                }

                // Same narrowing rule as for already-linked pairs: drop both ends of the failing
                // pair, or invalidate when nothing or everything would be removed.
                if (err is EntitiesNotLinkableError)
                {
                    // remove all source items that equal either source or target
                    var sourceItems = action.SourceItems.Where(e =>
                            (e != ((LinkRuleValidationError)err).SourceItem) &&
                            (e != ((LinkRuleValidationError)err).TargetItem))
                        .ToArray();
                    if (sourceItems.Length == 0 || action.SourceItems.Count() == sourceItems.Length)
                    {
                        return registerInvalidAction.Invoke();
                    }

                    action.ProcessSources(e => sourceItems.Contains(e) ? e : null);
                    return true;
                }

                // Ends the scan and returns false without filing the action, like a given variable
                // value.
                if (err is IncompatibleRalationTypeError)
                {
                    return false;
                }

                if (err is NothingToLinkError)
                {
                    return registerInvalidAction.Invoke();
                }

                // Marks the whole drop as TooManyItems before filing this action as invalid. That
                // outcome then wins over all other results.
                if (err is TooManySourceItemsValidationError)
                {
                    validationCollector.TooManyItems();
                    return registerInvalidAction.Invoke();
                }

                // Any error kind not handled above makes the link action invalid.
                return registerInvalidAction.Invoke();
            }

            // No errors at all: nothing was changed and nothing was filed.
            return false;
        }


        /// <summary>
        /// Such actions cannot be repaired here. Because they are not link actions, a single one
        /// filed as invalid makes the whole drop NoValidActions, unless another action already set
        /// TooManyItems.
        /// </summary>
        private bool ValidateMiscAction(BusinessAction action, ValidationCollector validationCollector)
        {
            validationCollector.AddInvalidAction(action);
            return false;
        }


        private partial class ValidationCollector
        {
            /// <summary>
            /// Anchor for every context menu built from the collected questions. It may be null on
            /// validation-only paths.
            /// </summary>
            private UIElement PlacementTarget { get; }
            private readonly List<BusinessAction> ValidActions = new List<BusinessAction>();
            /// <summary>
            /// Besides counting against the drop, this list is used to prune ValidActions and every
            /// question list before the outcome is chosen.
            /// </summary>
            private readonly List<BusinessAction> InvalidActions = new List<BusinessAction>();
            /// <summary>
            /// Starts at NoValidActions, the enum default, which GetValidationOutcome treats as
            /// "not yet computed". Only TooManyItems sets it before that point.
            /// </summary>
            private ValidationOutcome ValidationOutcome;
            /// <summary>
            /// The full collection from the caller. Menu entries pass it to the link command
            /// together with a pre-processor; the creation services get copies filtered to the
            /// valid actions.
            /// </summary>
            private readonly ActionsCollection ActionsCollection;

            /// <summary>
            /// Pairs a drag action with an error saying its remaining flags need an explicit
            /// choice. Item1 is used to prune entries of invalid actions.
            /// </summary>
            private readonly List<Tuple<DragDropAction, ExplicitDragDropActionTypeNeededError>>
                NeNeedsDragDropActionTypeItems =
                    new List<Tuple<DragDropAction, ExplicitDragDropActionTypeNeededError>>();

            /// <summary>
            /// Each question list stores the parent action (Item1), the link action being asked
            /// about (Item2) and the error (Item3). For a plain link action, Item1 and Item2 are
            /// the same object.
            /// </summary>
            private readonly List<Tuple<BusinessAction, ILinkAction, ExplicitRelationTypeNotGivenError>>
                NeedsRelationTypeItems =
                    new List<Tuple<BusinessAction, ILinkAction, ExplicitRelationTypeNotGivenError>>();
            private readonly List<Tuple<BusinessAction, ILinkAction, CannotCodeWithCategoryError>>
                NeedsCategoryValueItems =
                    new List<Tuple<BusinessAction, ILinkAction, CannotCodeWithCategoryError>>();
            private readonly List<Tuple<BusinessAction, ILinkAction, VariableValueNotGivenError>>
                NeedsVariableValueItems =
                    new List<Tuple<BusinessAction, ILinkAction, VariableValueNotGivenError>>();
            private readonly List<Tuple<BusinessAction, ILinkAction, AmbiguousLinkRuleValidationError>>
                NeedsMembershipPreferenceItems =
                    new List<Tuple<BusinessAction, ILinkAction, AmbiguousLinkRuleValidationError>>();


            public ValidationCollector(ActionsCollection actions,UIElement placmentTarget)
            {
                PlacementTarget = placmentTarget;
                ActionsCollection = actions;
            }


            public void AddValidAction(BusinessAction action)
            {
                ValidActions.Add(action);
            }

            public void AddInvalidAction(BusinessAction action)
            {
                InvalidActions.Add(action);
            }

            /// <summary>
            /// A single call decides the outcome for the whole drop, whatever else was collected.
            /// </summary>
            public void TooManyItems()
            {
                ValidationOutcome = ValidationOutcome.TooManyItems;
            }

            public void NeedsDragDropActionType(DragDropAction action, ExplicitDragDropActionTypeNeededError validationError)
            {
                NeNeedsDragDropActionTypeItems.Add(
                    new Tuple<DragDropAction, ExplicitDragDropActionTypeNeededError>(action, validationError));
            }

            /// <summary>
            /// The same question can be recorded again when a later error in the same scan changes
            /// the action and it is validated once more. The menu builders group entries by action,
            /// so repeats for one action still count as one.
            /// </summary>
            public void NeedsRelationType(BusinessAction parentAction, ILinkAction action, ExplicitRelationTypeNotGivenError validationError)
            {
                NeedsRelationTypeItems.Add(new Tuple<BusinessAction, ILinkAction, ExplicitRelationTypeNotGivenError>(parentAction, action, validationError));
            }

            public void NeedsCategoryValue(BusinessAction parentAction, ILinkAction action, CannotCodeWithCategoryError validationError)
            {
                NeedsCategoryValueItems.Add(new Tuple<BusinessAction, ILinkAction, CannotCodeWithCategoryError>(parentAction, action, validationError));
            }

            public void NeedsVariableValue(BusinessAction parentAction, ILinkAction action, VariableValueNotGivenError validationError)
            {
                NeedsVariableValueItems.Add(new Tuple<BusinessAction, ILinkAction, VariableValueNotGivenError>(parentAction, action, validationError));
            }

            public void NeedsMembershipPreference(BusinessAction parentAction, ILinkAction action, AmbiguousLinkRuleValidationError validationError)
            {
                NeedsMembershipPreferenceItems.Add(new Tuple<BusinessAction, ILinkAction, AmbiguousLinkRuleValidationError>(parentAction, action, validationError));
            }


            /// <summary>
            /// Set only by GetValidationOutcome, together with NeedsInput. It stays null otherwise,
            /// and the helper invokes it with a null-conditional call.
            /// </summary>
            public Action<ProjectUiSession, IUiService> UserInputAction { get; private set; }

            /// <summary>
            /// Once a non-default outcome is stored, later calls return it directly without pruning
            /// or building menus again.
            /// </summary>
            public ValidationOutcome GetValidationOutcome()
            {
                if (ValidationOutcome == default(ValidationOutcome))
                {
                    // Do not modify actions that may be unrelated to an implementation of 'ILinkAction'
                    if (InvalidActions.Any(action => action is not ILinkAction))
                    {
                        // One such invalid action refuses the whole drop, even when other actions
                        // were filed as valid.
                        return ValidationOutcome.NoValidActions;
                    }

                    // Pruning makes sure an action filed as invalid never counts as valid and none
                    // of its questions is put to the user.
                    ValidActions.RemoveRange(InvalidActions);
                    NeNeedsDragDropActionTypeItems.RemoveAll(tuple => InvalidActions.Contains(tuple.Item1));
                    NeedsRelationTypeItems.RemoveAll(tuple => InvalidActions.Contains(tuple.Item1));
                    NeedsCategoryValueItems.RemoveAll(tuple => InvalidActions.Contains(tuple.Item1));
                    NeedsVariableValueItems.RemoveAll(tuple => InvalidActions.Contains(tuple.Item1));
                    NeedsMembershipPreferenceItems.RemoveAll(tuple => InvalidActions.Contains(tuple.Item1));

                    // A single valid action is enough for AllActionsValid. A pending question
                    // below replaces it with NeedsInput, and the valid actions then run only
                    // through the chosen menu entry.
                    if (ValidActions.Count > 0)
                    {
                        ValidationOutcome = ValidationOutcome.AllActionsValid;
                    }


                    // All three kinds of questions pending at once cannot be shown together, so
                    // the drop is ambiguous and refused.
                    if (NeedsRelationTypeItems.Count > 0 && NeedsCategoryValueItems.Count > 0 && NeedsVariableValueItems.Count > 0)
                    {
                        ValidationOutcome = ValidationOutcome.NeedsAmbigousInput;
                    }
                    else if (NeedsRelationTypeItems.Count > 0)
                    {
                        // Only the first pending kind is asked, in this order: relation type,
                        // category value, variable value, action type, membership preference. Any
                        // lower-ranked questions are not put to the user in that case.
                        ValidationOutcome = ValidationOutcome.NeedsInput;
                        // A pending action-type choice for the same drop is folded into the
                        // relation-type menu instead of being asked separately.
                        if (NeNeedsDragDropActionTypeItems.Count > 0)
                        {
                            UserInputAction = GetDragDropActionTypeAndRelationTypeUserInputAction();
                        }
                        else
                        {
                            UserInputAction = GetRelationTypeUserInputAction();
                        }

                        // The builder returns null when the question cannot be put as one menu,
                        // for example when it spans two actions. The outcome then falls back to
                        // NeedsAmbigousInput.
                        if (UserInputAction == null)
                        {
                            ValidationOutcome = ValidationOutcome.NeedsAmbigousInput;
                        }
                    }
                    else if (NeedsCategoryValueItems.Count > 0)
                    {
                        // Same pattern for category values: an action-type choice is folded in
                        // when pending, and a null builder result makes the outcome ambiguous.
                        ValidationOutcome = ValidationOutcome.NeedsInput;
                        if (NeNeedsDragDropActionTypeItems.Count > 0)
                        {
                            UserInputAction = GetDragDropActionTypeAndCategoryValueUserInputAction();
                        }
                        else
                        {
                            UserInputAction = GetCategoryValueUserInputAction();
                        }

                        if (UserInputAction == null)
                        {
                            ValidationOutcome = ValidationOutcome.NeedsAmbigousInput;
                        }
                    }

                    else if (NeedsVariableValueItems.Count > 0)
                    {
                        // Variable values are asked through a dialog. A pending action-type choice
                        // first leads to the action-type menu instead.
                        ValidationOutcome = ValidationOutcome.NeedsInput;
                        if (NeNeedsDragDropActionTypeItems.Count > 0)
                        {
                            UserInputAction = GetDragDropActionTypeAndVariableValueUserInputAction();
                        }
                        else
                        {
                            UserInputAction = GetVariableValueUserInputAction();
                        }

                        if (UserInputAction == null)
                        {
                            ValidationOutcome = ValidationOutcome.NeedsAmbigousInput;
                        }
                    }

                    else if (NeNeedsDragDropActionTypeItems.Count > 0)
                    {
                        // Only an action-type choice is pending, so a plain action-type menu is
                        // offered.
                        ValidationOutcome = ValidationOutcome.NeedsInput;
                        UserInputAction = GetDragDropActionTypeUserInputAction();
                        if (UserInputAction == null)
                        {
                            ValidationOutcome = ValidationOutcome.NeedsAmbigousInput;
                        }
                    }
                    else if (NeedsMembershipPreferenceItems.Count > 0)
                    {
                        // Membership preference has the lowest rank and is asked only when no
                        // other question is pending.
                        ValidationOutcome = ValidationOutcome.NeedsInput;
                        UserInputAction = GetMembershipPreferenceUserInputAction();
                        if (UserInputAction == null)
                        {
                            ValidationOutcome = ValidationOutcome.NeedsAmbigousInput;
                        }
                    }
                }

                // Stays NoValidActions when nothing was valid and no question could be asked.
                return ValidationOutcome;
            }

            /// <summary>
            /// Reports only whether the action was filed as valid. The caller adds the action's own
            /// IsValid check at execution time.
            /// </summary>
            public bool IsValid(BusinessAction action)
            {
                return ValidActions.Contains(action);
            }


            /// <summary>
            /// Exactly one drag action must be in question. A drag action whose flags have all been
            /// removed has nothing left to offer, so no menu is built.
            /// </summary>
            private Action<ProjectUiSession, IUiService> GetDragDropActionTypeUserInputAction()
            {
                var actions = NeNeedsDragDropActionTypeItems.GroupBy(tuple => tuple.Item1);
                if (actions.Count() != 1)
                {
                    return null;
                }


                var action = actions.Single().Key;
                if (action.ActionType == default(DragDropActionType))
                {
                    return null;
                }


                // Nothing is created here: the menu items are built only when the returned action
                // runs, against the session and service passed in at that time.
                return GetOpenMenuInputAction(PlacementTarget,
                    (session, uiService) => GetDragDropActionTypeMenuItems(session, uiService, action,
                        includeLink: true));
            }

            /// <summary>
            /// Builds up to four groups, each with a non-clickable semibold header and its entries:
            /// reparent, merge codes, merge quotations, and link when includeLink is set. A
            /// separator goes before each group except the first.
            /// </summary>
            private List<object> GetDragDropActionTypeMenuItems(ProjectUiSession session, IUiService uiService, DragDropAction action, bool includeLink)
            {
                var items = new List<object>();


                // All entries share one link command instance. They differ only in their
                // LinksCommandParameters and pre-processor.
                var linkCommand = LinkCommands.CreateLinkCommand();
                if (action.ActionType.HasFlag(DragDropActionType.ReparentTags))
                {

                    items.Add(new MenuItem
                    {
                        Header = UiStrings.Global__Move_Codes.UiString(),
                        IsHitTestVisible = false,
                        FontWeight = FontWeights.SemiBold
                    });

                    var moveCommand = new MenuItem();

                    // One source is named in the header. Several sources are shown as a count,
                    // e.g. "3" in normal style, with the target name de-emphasized.
                    if (action.SourceEntities.Count == 1)
                    {
                        moveCommand.Header = ((string)UiStrings.LinkingHelper_ValidationCollector__Move_code_〳0〵_under_〳1〵.UiString())
                            .GenerateMenuItemHeader(
                                (ItemStyle.DeEmphasized, action.SourceEntities.First().Name),
                                (ItemStyle.DeEmphasized, action.TargetEntity.Name));
                    }
                    else
                    {
                        moveCommand.Header = ((string)UiStrings.LinkingHelper_ValidationCollector__Move_〳0〵_codes_under_〳1〵.UiString())
                            .GenerateMenuItemHeader(
                                (ItemStyle.Normal, action.SourceEntities.Count.ToString()),
                                (ItemStyle.DeEmphasized, action.TargetEntity.Name));
                    }

                    // Picking this entry narrows the drag action to ReparentTags alone when the
                    // command applies its pre-processor.
                    moveCommand.CommandParameter = new LinksCommandParameters
                    {
                        Actions = ActionsCollection,
                        UiService = uiService,
                        ActionPreProcessor = SetDragDropActionTypeActionPreProcessor(action, DragDropActionType.ReparentTags)
                    };
                    moveCommand.Command = linkCommand;
                    
                    items.Add(moveCommand);
                }

                if (action.ActionType.HasFlag(DragDropActionType.MergeTags))
                {
                    // Separator only when an earlier group was added, so the menu never starts
                    // with one.
                    if (items.Count > 0)
                    {
                        items.Add(new Separator());
                    }

                    items.Add(new MenuItem
                    {
                        Header = UiStrings.Global__Merge_Codes.UiString(),
                        IsHitTestVisible = false,
                        FontWeight = FontWeights.SemiBold
                    });
                    var mergeCommand = new MenuItem();

                    if (action.SourceEntities.Count == 1)
                    {
                        mergeCommand.Header = ((string)UiStrings.LinkingHelper_ValidationCollector__Merge_code_〳0〵_into_〳1〵.UiString())
                            .GenerateMenuItemHeader(
                                (ItemStyle.DeEmphasized, action.SourceEntities.First().Name),
                                (ItemStyle.DeEmphasized, action.TargetEntity.Name));
                    }
                    else
                    {
                        mergeCommand.Header = ((string)UiStrings.LinkingHelper_ValidationCollector__Merge_〳0〵_codes_into_〳1〵.UiString())
                            .GenerateMenuItemHeader(
                                (ItemStyle.Normal, action.SourceEntities.Count.ToString()),
                                (ItemStyle.DeEmphasized, action.TargetEntity.Name));
                    }

                    mergeCommand.CommandParameter = new LinksCommandParameters
                    {
                        Actions = ActionsCollection,
                        UiService = uiService,
                        ActionPreProcessor = SetDragDropActionTypeActionPreProcessor(action, DragDropActionType.MergeTags)
                    };
                    mergeCommand.Command = linkCommand;
                    items.Add(mergeCommand);
                }

                if (action.ActionType.HasFlag(DragDropActionType.MergeQuotations))
                {
                    // 1. Merging doc links is not possible
                    var targetQuotation = action.TargetEntity as Quotation; // is null if target is CodeDoc
                    // 2. Can the quotation be merged with other quotations?
                    var mergeQuotations = action.SourceEntities.OfType<Quotation>()
                        .Where(q => targetQuotation != null && q.Document == targetQuotation.Document);

                    // Offered only when the target is a quotation and at least one source
                    // quotation lies in the same document. A target that is not a quotation leaves
                    // the sequence empty.
                    if (mergeQuotations.Any())
                    {
                        var targetHeader = string.Empty;
                        if (targetQuotation == null)
                        {
                            targetHeader = action.TargetEntity.Name;
                        }
                        else
                        {
                            targetHeader = targetQuotation.FullDisplayName;
                        }

                        var sourceHeader = string.Empty;
                        // targetQuotation now holds the first source as a quotation. The source
                        // header uses its full display name, or the entity name when that source
                        // is not a quotation.
                        targetQuotation = action.SourceEntities.First() as Quotation;
                        if (targetQuotation == null)
                        {
                            sourceHeader = action.SourceEntities.First().Name;
                        }
                        else
                        {
                            sourceHeader = targetQuotation.FullDisplayName;
                        }

                        object actionHeader;
                        // Counts only the sources that can be merged. For example, three source
                        // quotations of which two share the target's document give "2".
                        var mergeCount = mergeQuotations.Count();
                        if (mergeCount == 1)
                        {
                            actionHeader = ((string)UiStrings.LinkingHelper_ValidationCollector__Merge_quotation_〳0〵.UiString())
                                .GenerateMenuItemHeader(
                                    (ItemStyle.DeEmphasized, sourceHeader));
                        }
                        else
                        {
                            actionHeader = ((string)UiStrings.LinkingHelper_ValidationCollector__Merge_〳0〵_quotations.UiString())
                                .GenerateMenuItemHeader(
                                    (ItemStyle.Normal, mergeCount.ToString()));
                        }

                        if (items.Count > 0)
                        {
                            items.Add(new Separator());
                        }

                        //  2.1 Add Header
                        items.Add(new MenuItem
                        {
                            Header = actionHeader,
                            IsHitTestVisible = false,
                            FontWeight = FontWeights.SemiBold
                        });

                        //  2.2 Merge links (olds and new could merge neighbouring texts)

                        var mergeCommand = new MenuItem();
                        // Both merge entries run the same merge and differ only in the
                        // LocationMergeMode their pre-processor sets.
                        mergeCommand.Header = ((string)UiStrings.LinkingHelper_ValidationCollector__into_〳0〵.UiString())
                            .GenerateMenuItemHeader(
                                (ItemStyle.DeEmphasized, targetHeader));
                        mergeCommand.CommandParameter = new LinksCommandParameters
                        {
                            Actions = ActionsCollection,
                            UiService = uiService,
                            ActionPreProcessor = SetRelationMergeModePreProcessor(action,
                                LocationMergeMode.Target)
                        };
                        mergeCommand.Command = linkCommand;
                        items.Add(mergeCommand);


                        //  2.3 Combine. (merge the quotations. Its is like a merge, but the quotations boundaries will extend to the outer limits).

                        mergeCommand = new MenuItem();
                        mergeCommand.Header =
                            ((string)UiStrings.LinkingHelper_ValidationCollector__into_〳0〵_and_expand_boundaries.UiString())
                                .GenerateMenuItemHeader(
                                    (ItemStyle.DeEmphasized, targetHeader));
                        mergeCommand.CommandParameter = new LinksCommandParameters
                        {
                            Actions = ActionsCollection,
                            UiService = uiService,
                            ActionPreProcessor = SetRelationMergeModePreProcessor(action,
                                LocationMergeMode.Boundary)
                        };
                        mergeCommand.Command = linkCommand;
                        items.Add(mergeCommand);
                    }
                }

                // Callers pass includeLink false when the relation-type entries are shown beside
                // this menu, because picking a relation type already sets LinkEntities.
                if (includeLink && action.ActionType.HasFlag(DragDropActionType.LinkEntities))
                {
                    if (items.Count > 0)
                    {
                        items.Add(new Separator());
                    }

                    items.Add(new MenuItem
                    {
                        Header = UiStrings.LinkingHelper_ValidationCollector__Link_Codes.UiString(),
                        IsHitTestVisible = false,
                        FontWeight = FontWeights.SemiBold
                    });
                    var linkMenuItem = new MenuItem();

                    if (action.SourceEntities.Count == 1)
                    {
                        linkMenuItem.Header = ((string)UiStrings.LinkingHelper_ValidationCollector__Link_code_〳0〵_to_〳1〵.UiString())
                            .GenerateMenuItemHeader(
                                (ItemStyle.DeEmphasized, action.SourceEntities.First().Name),
                                (ItemStyle.DeEmphasized, action.TargetEntity.Name));
                    }
                    else
                    {
                        linkMenuItem.Header = ((string)UiStrings.LinkingHelper_ValidationCollector__Link_〳0〵_codes_to_〳1〵.UiString())
                            .GenerateMenuItemHeader(
                                (ItemStyle.Normal, action.SourceEntities.Count.ToString()),
                                (ItemStyle.DeEmphasized, action.TargetEntity.Name));
                    }

                    linkMenuItem.CommandParameter = new LinksCommandParameters
                    {
                        Actions = ActionsCollection,
                        UiService = uiService,
                        ActionPreProcessor = SetDragDropActionTypeActionPreProcessor(action, DragDropActionType.LinkEntities)
                    };
                    linkMenuItem.Command = linkCommand;
                    items.Add(linkMenuItem);
                }

                return items;
            }

            /// <summary>
            /// The predicate both changes and selects. For the drag action it replaces all flags
            /// with the single chosen type, clears MergeNeedsUiConfirmation for MergeTags, and
            /// returns true. For any other action it returns true only if that action was filed as
            /// valid.
            /// </summary>
            private Func<BusinessAction, bool> SetDragDropActionTypeActionPreProcessor(DragDropAction dragDropAction, DragDropActionType actionType)
            {
                return action =>
                {
                    if (action == dragDropAction)
                    {
                        dragDropAction.ActionType = actionType;
                        if (actionType == DragDropActionType.MergeTags)
                        {
                            dragDropAction.MergeNeedsUiConfirmation = false;
                        }

                        return true;
                    }

                    // Actions that were invalid, or still waiting on their own question, are
                    // excluded.
                    return ValidActions.Contains(action);
                };
            }

            /// <summary>
            /// For the parent action it forces MergeQuotations and clears MergeNeedsUiConfirmation.
            /// It sets the merge mode only when a merge sub-action exists, and returns true even if
            /// the parent is not a drag action.
            /// </summary>
            private Func<BusinessAction, bool> SetRelationMergeModePreProcessor(BusinessAction parentAction, LocationMergeMode mode)
            {
                return action =>
                {
                    if (action == parentAction)
                    {
                        if (parentAction is DragDropAction dragDropAction)
                        {
                            dragDropAction.ActionType = DragDropActionType.MergeQuotations;
                            dragDropAction.MergeNeedsUiConfirmation = false;
                            if (dragDropAction.MergeQuotationsAction != null)
                            {
                                dragDropAction.MergeQuotationsAction.LocationMergeMode = mode;
                            }
                        }

                        return true;
                    }

                    return ValidActions.Contains(action);
                };
            }


            /// <summary>
            /// The dialog is used only when all missing values belong to one link action and point
            /// at a single target.
            /// </summary>
            private Action<ProjectUiSession, IUiService> GetVariableValueUserInputAction()
            {
                // Groups by link action (Item2), unlike the menu builders, which group by the
                // parent and link action pair.
                var actions = NeedsVariableValueItems.GroupBy(tuple => tuple.Item2);
                if (actions.Count() != 1)
                {
                    return null;
                }


                var action = actions.Single().Key;
                var errors = actions.Single();
                var parentAction = errors.First().Item1;

                // Variables and targets are deduplicated. Since the group is never empty, at least
                // one variable always exists, so the single target is the real condition.
                var variables = errors.Select(err => err.Item3.Variable).Distinct().ToArray();
                var targets = errors.Select(err => ((LinkRuleValidationError)err.Item3).TargetItem).Distinct().ToArray();
                

                if (variables.Length >= 1 && targets.Length == 1)
                {
                    var target = targets[0];
                    // Existing values from these warnings pre-fill the dialog. They are read now,
                    // at validation time, not when the dialog opens.
                    var warnings = action.GetValidationWarnings()?.OfType<EntityHasAlreadyVariableValueWarning>().ToArray();


                    // Runs later on the dispatcher. The captured errors, action and collector
                    // lists are the ones from this validation.
                    return (session, uiService) =>
                    {
                        var defaultValues = variables
                            .Select(variable => GetDefaultValue(warnings, target, variable))
                            .ToArray();


                        var result = ShowVariableValueDialogService.ShowDialog(
                            (ProjectSession)session, uiService, target, variables, defaultValues);
                        // A null result leaves every item untouched and runs nothing.
                        if (result == null) return;

                        // Each entered value is written to the source item of every error that
                        // matches both its variable and its target.
                        foreach (var entry in result)
                        {
                            foreach (var err in errors.Select(t => t.Item3).Where(err =>
                                err.Variable == entry.Variable && err.TargetItem == entry.Target))
                            {
                                err.SourceItem.VariableValue = entry.VariableValue;
                            }
                        }

                        // For each error whose source still has no value, both its source and its
                        // target are excluded. Example: sources S1 and S2 with target T, where
                        // only S1 gets a value: S2 and T are excluded, so if T is the action's
                        // only target nothing runs.
                        var stillInvalid = errors
                            .Where(err => err.Item3.SourceItem.VariableValue == null)
                            .SelectMany(err => new[]
                                {((LinkRuleValidationError)err.Item3).SourceItem, ((LinkRuleValidationError)err.Item3).TargetItem})
                            .ToArray();

                        var sourceItems = action.SourceItems.Where(e => !stillInvalid.Contains(e)).ToArray();
                        if (sourceItems.Length == 0)
                        {
                            return;
                        }

                        var targetItems = action.TargetItems.Where(e => !stillInvalid.Contains(e)).ToArray();
                        if (targetItems.Length == 0)
                        {
                            return;
                        }

                        // Both ends are narrowed before execution, so items left without a value
                        // do not take part.
                        action.ProcessSources(e => sourceItems.Contains(e) ? e : null);
                        action.ProcessTargets(e => targetItems.Contains(e) ? e : null);


                        // Runs directly instead of through the link command: the parent action
                        // plus every action filed as valid.
                        ActionsCollection.Execute(uiService, act => act == parentAction || ValidActions.Contains(act));
                    };
                }

                return null;
            }

            /// <summary>
            /// A warning matches in either direction, target to variable or variable to target. The
            /// first match wins. No warnings or no match gives null, i.e. no default.
            /// </summary>
            private static VariableValueHolder GetDefaultValue(EntityHasAlreadyVariableValueWarning[] warnings, LinkableItem target,
                Tag variable)
            {
                if (warnings == null)
                {
                    return null;
                }

                foreach (var warn in warnings)
                {
                    if (warn.SourceItem == target && warn.TargetItem?.GetExistingEntity() == variable)
                    {
                        return warn.Value;
                    }

                    if (warn.SourceItem?.GetExistingEntity() == variable && warn.TargetItem == target)
                    {
                        return warn.Value;
                    }
                }

                return null;
            }

            /// <summary>
            /// A single drag-drop action that still offers a choice of action type shows the
            /// action-type menu first; the chosen type runs through the link command. With no type
            /// left to choose, only the variable values are asked.
            /// </summary>
            private Action<ProjectUiSession, IUiService> GetDragDropActionTypeAndVariableValueUserInputAction()
            {
                var dragDropActions = NeNeedsDragDropActionTypeItems.GroupBy(tuple => tuple.Item1);
                if (dragDropActions.Count() != 1)
                {
                    return null;
                }

                var dragAction = dragDropActions.Single().Key;
                if (dragAction.ActionType == default(DragDropActionType))
                {
                    return GetVariableValueUserInputAction();
                }

                return GetDragDropActionTypeUserInputAction();
            }

            /// <summary>
            /// Needs exactly one drag action and one category question, and both must belong to the
            /// same action. The action-type entries then come first, then a separator, then the
            /// subcodes.
            /// </summary>
            private Action<ProjectUiSession, IUiService> GetDragDropActionTypeAndCategoryValueUserInputAction()
            {
                var dragDropActions = NeNeedsDragDropActionTypeItems.GroupBy(tuple => tuple.Item1);
            
                if (dragDropActions.Count() != 1)
                {
                    return null;
                }


                var dragAction = dragDropActions.Single().Key;



                var categoryValueActions = NeedsCategoryValueItems.GroupBy(tuple => new ValueTuple<BusinessAction, ILinkAction>(tuple.Item1, tuple.Item2));
                if (categoryValueActions.Count() != 1)
                {
                    return null;
                }

                var categoryValueAction = categoryValueActions.Single().Key.Item1;
                // A category question from a different action cannot share this menu, so no input
                // action is built and the outcome becomes ambiguous.
                if (dragAction != categoryValueAction)
                {
                    return null;
                }

                // With no flags left there is nothing to choose, so only the subcodes are offered.
                if (dragAction.ActionType == default(DragDropActionType))
                {
                    return GetCategoryValueUserInputAction();
                }

                return GetCategoryValueUserInputAction(
                    additionalMenuItems: (session, uiService) => GetDragDropActionTypeMenuItems(session, uiService, dragAction, includeLink:true));
            }

            /// <summary>
            /// Needs exactly one parent and link action pair and one category across its errors.
            /// Errors naming two categories give null.
            /// </summary>
            private Action<ProjectUiSession, IUiService> GetCategoryValueUserInputAction(
                Func<ProjectUiSession, IUiService, List<object>> additionalMenuItems = null)
            {
                var categoryValueActions = NeedsCategoryValueItems.GroupBy(tuple => new ValueTuple<BusinessAction, ILinkAction>(tuple.Item1, tuple.Item2));
                if (categoryValueActions.Count() != 1)
                {
                    return null;
                }

                var categoryValueAction = categoryValueActions.Single().Key;
                var parentAction = categoryValueAction.Item1;
                var action = categoryValueAction.Item2;

                var errors = categoryValueActions.Single()
                    .Select(catValue => catValue.Item3).ToArray();


                var categories = errors.Select(err => err.Category).Distinct().ToArray();
                if (categories.Length != 1)
                {
                    return null;
                }

                var category = categories[0];

                // additionalMenuItems may be null; GetOpenMenuInputAction skips null builders.
                return GetOpenMenuInputAction(PlacementTarget,
                    additionalMenuItems,
                    (session, uiService) => GetCategoryValueMenuItems(session, uiService, parentAction, action, category, errors));
            }

            /// <summary>
            /// Menu layout: a header naming the category, one entry per child, a separator, then a
            /// "new code" entry.
            /// </summary>
            private List<object> GetCategoryValueMenuItems(ProjectUiSession session, IUiService uiService, BusinessAction parentAction, ILinkAction action, Tag category, CannotCodeWithCategoryError[] errors)
            {                
                var items = new List<object>();

                //  1. Header
                items.Add(new MenuItem
                {
                    IsHitTestVisible = false,
                    FontWeight = FontWeights.SemiBold,
                    Header = ((string)UiStrings.LinkingHelper_ValidationCollector__Choose_subcode_for
                        .UiString())
                        .GenerateMenuItemHeader((ItemStyle.DeEmphasized, category.Name))
                });
                var linksCommand = LinkCommands.CreateLinkCommand();


                // A quotation is looked up only for a single error, taking the source entity first
                // and then the target, so existing links can be shown as checks.
                Quotation quotation = null;
                if (errors.Length == 1)
                {
                    quotation =
                        errors[0].SourceItem.GetExistingEntity() as Quotation ??
                        errors[0].TargetItem.GetExistingEntity() as Quotation;
                }

                // The default marks no child as checked. It is replaced only when the quotation
                // and a code-to-quotation rule are both present.
                var checkFunc = new Func<Tag, bool>(_ => false);
                if (quotation != null)
                {
                    if (errors[0].LinkRule is ICodeQuotationLinkRule rule)
                    {
                        checkFunc = categoryValue => rule.AreEntitiesLinked(categoryValue, quotation, errors[0].LinkRuleParameters);
                    }
                }

                //  2. Elements
                foreach (var categoryValue in category.Children.OrderBy(v => v.Order).ThenBy(v => v.LocalName))
                {
                    // Children are listed ordered by Order, then LocalName. Each entry swaps the
                    // category for that child in the link action.
                    var item = new MenuItem
                    {
                        Header = categoryValue.LocalName
                    };
                    var categoryValueActionPreProcessor = SetCategoryValueActionPreProcessor(parentAction, action, categoryValue);
                    var commandParameters = new LinksCommandParameters
                    {
                        Actions = ActionsCollection,
                        UiService = uiService,
                        ActionPreProcessor = categoryValueActionPreProcessor
                    };
                    item.CommandParameter = commandParameters;
                    item.Command = linksCommand;


                    // Tooltips are given only to children with comments. The comment text is
                    // loaded when the tooltip first asks for it.
                    if (categoryValue.HasComments)
                    {
                        item.ToolTip = new CommentHolder(session, categoryValue);
                    }

                    item.IsChecked = checkFunc.Invoke(categoryValue);
                    items.Add(item);
                }

                items.Add(new Separator());

                //  3. New Element
                {
                    var item = new MenuItem {Header = UiStrings.Global__New_Code.UiString()};
                    // The creation service receives the link action and a copy of the collection
                    // filtered to the valid actions, so actions filed as invalid are left out.
                    var parameters = new CreateNewCategoryValueAndCodeService.Parameters
                    {
                        Session  = session,
                        CodeCategory = category,
                        LinkAction = action,
                        Actions = ActionsCollection.Copy(act => ValidActions.Contains(act)),
                        UiService = uiService,
                    };
                    var command = new GenericCommand<CreateNewCategoryValueAndCodeService.Parameters>(CreateNewCode);
                    item.CommandParameter = parameters;
                    item.Command = command;

                    items.Add(item);

                    return items;
                }
            }

            private static void CreateNewCode(CreateNewCategoryValueAndCodeService.Parameters parameters)
            {
                CreateNewCategoryValueAndCodeService.Execute(parameters.Session, parameters);
            }


            /// <summary>
            /// For the parent action it replaces the category with the chosen child on both ends
            /// and forces LinkEntities. For other actions it returns whether they were filed as
            /// valid.
            /// </summary>
            private Func<BusinessAction, bool> SetCategoryValueActionPreProcessor(BusinessAction parentAction, ILinkAction linkAction, Tag categoryValue)
            {
                return action =>
                {
                    if (action == parentAction)
                    {
                        linkAction.ProcessSources(item => ReplaceCategoryLinkableItem(item, categoryValue));
                        linkAction.ProcessTargets(item => ReplaceCategoryLinkableItem(item, categoryValue));

                        //hack: remove modes if it was a drag & drop action
                        if (parentAction is DragDropAction dragDropAction)
                        {
                            dragDropAction.ActionType = DragDropActionType.LinkEntities;
                        }

                        return true;
                    }

                    return ValidActions.Contains(action);
                };
            }

            /// <summary>
            /// Example: an item whose entity is category C becomes an item for C's child V. Any
            /// other item is returned as it is.
            /// </summary>
            private static LinkableItem ReplaceCategoryLinkableItem(LinkableItem item, Tag categoryValue)
            {
                if (item.GetExistingEntity() == categoryValue.Parent)
                {
                    return LinkableItem.FromEntity(categoryValue);
                }

                return item;
            }

            /// <summary>
            /// Used as tooltip content. WPF shows a non-UI content object through its ToString, so
            /// the comment is fetched only when the tooltip is displayed.
            /// </summary>
            private class CommentHolder
            {
                private readonly ProjectSession Session;
                private readonly Entity Entity;

                /// <summary>
                /// Null means "not loaded yet"; an empty string means "loaded, nothing to show", so
                /// the lookup is not repeated.
                /// </summary>
                private string Comment;

                public CommentHolder(ProjectSession session, Entity entity)
                {
                    Session = session;
                    Entity = entity;
                }

                /// <summary>
                /// A missing entity, comment, medium, session, document or text at any step gives
                /// null. Otherwise the text is returned trimmed.
                /// </summary>
                private string GetComment()
                {
                    var medium = Entity?.Comment?.Medium;
                    if (medium == null)
                    {
                        return null;
                    }

                    return Session?.GetTextDocument(medium)?.Text?.Trim();
                }

                public override string ToString()
                {
                    if (Comment == null)
                    {
                        Comment = GetComment() ?? string.Empty;
                    }

                    // An empty comment is reported as null instead of an empty string.
                    return Comment.Length == 0 ? null : Comment;
                }
            }


            /// <summary>
            /// Needs exactly one parent and link action pair. The callers shown pass no extra menu
            /// items, so this menu holds only its own entries.
            /// </summary>
            private Action<ProjectUiSession, IUiService> GetMembershipPreferenceUserInputAction(
                Func<ProjectUiSession, IUiService, List<object>> additionalMenuItems = null)
            {
                var categoryValueActions =
                    NeedsMembershipPreferenceItems.GroupBy(tuple => new ValueTuple<BusinessAction, ILinkAction>(tuple.Item1, tuple.Item2));
                if (categoryValueActions.Count() != 1)
                {
                    return null;
                }

                var categoryValueAction = categoryValueActions.Single().Key;
                var parentAction = categoryValueAction.Item1;
                var action = categoryValueAction.Item2;

                var errors = categoryValueActions.Single()
                    .Select(catValue => catValue.Item3).ToArray();


                return GetOpenMenuInputAction(
                    PlacementTarget,
                    additionalMenuItems,
                    (session, uiService) => GetMembershipPreferenceMenuItems(session, uiService, parentAction, action, errors));
            }


            /// <summary>
            /// Two entries: moving the memo into the group sets the preference to true, and
            /// creating a link sets it to false.
            /// </summary>
            private List<object> GetMembershipPreferenceMenuItems(ProjectUiSession session, IUiService uiService,
                BusinessAction parentAction, ILinkAction action,
                AmbiguousLinkRuleValidationError[] errors)
            {
                List<object> items = new List<object>();
                var createCommand = LinkCommands.CreateLinkCommand();

                var item = new MenuItem();
                item.Header = "{0}".NlsNeutral().GenerateMenuItemHeader((ItemStyle.Normal, (string)UiStrings.Global__Move_Memo_into_Group.UiString()));
                var commandParameters = new LinksCommandParameters
                {
                    Actions = ActionsCollection,
                    UiService = uiService,
                    ActionPreProcessor = SetMembershipPreferenceActionPreProcessor(parentAction, action, true),
                };
                item.CommandParameter = commandParameters;
                item.Command = createCommand;
                items.Add(item);

                item = new MenuItem();
                item.Header = "{0}".NlsNeutral().GenerateMenuItemHeader((ItemStyle.Normal, (string)UiStrings.NetworkViewEditor__Create_Link.UiString()));
                commandParameters = new LinksCommandParameters
                {
                    Actions = ActionsCollection,
                    UiService = uiService,
                    ActionPreProcessor = SetMembershipPreferenceActionPreProcessor(parentAction, action, false),
                };
                item.CommandParameter = commandParameters;
                item.Command = createCommand;

                items.Add(item);

                return items;
            }

            /// <summary>
            /// Only a concrete LinkAction can take the preference. For any other link action the
            /// predicate returns false for the parent. For actions other than the parent it returns
            /// whether they were filed as valid.
            /// </summary>
            private Func<BusinessAction, bool> SetMembershipPreferenceActionPreProcessor(
                BusinessAction parentAction, ILinkAction linkActionInterface, bool membershipPreference)
            {
                return action =>
                {
                    if (action == parentAction)
                    {
                        if (linkActionInterface is LinkAction linkAction)
                        {
                            linkAction.SetMembershipPreference(membershipPreference);

                            //hack: remove modes if it was a drag & drop action
                            if (parentAction is DragDropAction dragDropAction)
                            {
                                dragDropAction.ActionType = DragDropActionType.LinkEntities;
                            }

                            return true;
                        }

                        return false;
                    }

                    return ValidActions.Contains(action);
                };
            }


            /// <summary>
            /// Needs exactly one drag action and one relation-type question with a single link
            /// rule, both for the same action.
            /// </summary>
            private Action<ProjectUiSession, IUiService> GetDragDropActionTypeAndRelationTypeUserInputAction()
            {
                var dragDropActions = NeNeedsDragDropActionTypeItems.GroupBy(tuple => tuple.Item1);
                if (dragDropActions.Count() != 1)
                {
                    return null;
                }


                var dragAction = dragDropActions.Single().Key;


                var relationTypeActions =
                    NeedsRelationTypeItems.GroupBy(tuple => new ValueTuple<BusinessAction, ILinkAction>(tuple.Item1,
                        tuple.Item2));
                if (relationTypeActions.Count() != 1)
                {
                    return null;
                }

                // Key.Item1 is the parent action, so this compares the drag action with the action
                // that owns the relation question.
                var relationTypeAction = relationTypeActions.Single().Key.Item1;

                var rules = relationTypeActions.Single().Select(err => err.Item3.LinkRule).Distinct().ToArray();
                if (rules.Length != 1)
                {
                    return null;
                }

                if (dragAction != relationTypeAction)
                {
                    return null;
                }


                if (dragAction.ActionType == default(DragDropActionType))
                {
                    // With no flags left, the relation menu is tried alone. The fallback also
                    // returns null for a flagless action, so this case can end ambiguous.
                    return GetRelationTypeUserInputAction() ?? GetDragDropActionTypeUserInputAction();
                }

                // Action-type entries, without the link entry, come before the relation types. If
                // the relation menu cannot be built, the action-type menu alone is used and the
                // relation question stays open.
                return GetRelationTypeUserInputAction(
                           (session, uiService) =>
                               GetDragDropActionTypeMenuItems(session, uiService, dragAction, includeLink: false)) ??
                       GetDragDropActionTypeUserInputAction();
            }


            /// <summary>
            /// Needs exactly one parent and link action pair whose errors all name the same link
            /// rule. The rule then picks the menu layout.
            /// </summary>
            private Action<ProjectUiSession, IUiService> GetRelationTypeUserInputAction(
                Func<ProjectUiSession, IUiService, List<object>> additionalMenuItems = null)
            {
                var relationTypeActions =
                    NeedsRelationTypeItems.GroupBy(tuple => new ValueTuple<BusinessAction, ILinkAction>(tuple.Item1,
                        tuple.Item2));
                if (relationTypeActions.Count() != 1)
                {
                    return null;
                }

                var relationTypeAction = relationTypeActions.Single().Key;
                var parentAction = relationTypeAction.Item1;
                var action = relationTypeAction.Item2;

                var errors = relationTypeActions.Single().Select(rt => rt.Item3).ToArray();


                var rules = errors.Select(err => err.LinkRule).Distinct().ToArray();
                if (rules.Length != 1)
                {
                    return null;
                }

                var rule = rules[0];
                return GetRelationTypeUserInputAction(parentAction, action, rule, errors, additionalMenuItems);
            }

            /// <summary>
            /// Handles only QuotationQuotationLinkRule and CodeCodeLinkRule, and each needs a
            /// single required category. Any other rule gives null, which the collector turns into
            /// NeedsAmbigousInput.
            /// </summary>
            private Action<ProjectUiSession, IUiService> GetRelationTypeUserInputAction(
                BusinessAction parentAction, ILinkAction action,
                LinkRule rule, IEnumerable<ExplicitRelationTypeNotGivenError> errors,
                Func<ProjectUiSession, IUiService, List<object>> additionalMenuItems)
            {
                if (rule is QuotationQuotationLinkRule)
                {
                    //RelationCategory
                    var categories = errors.Select(err => err.RequiredCategory).Distinct().ToArray();
                    if (categories.Length != 1)
                    {
                        return null;
                    }

                    var category = categories[0];

                    object title;
                    // Counts distinct source items. One source is named in the title; more are
                    // shown as a count, e.g. three errors from two sources give "2".
                    var count = errors.GroupBy(err => err.SourceItem).Count();
                    if (count == 1)
                    {
                        title = ((string)UiStrings.LinkingHelper_ValidationCollector_CommentHolder__Link_quotation〳Colon〵_〳0〵〳Ellipsis〵
                            .UiString())
                            .GenerateMenuItemHeader(
                                (ItemStyle.DeEmphasized, errors.First().SourceItem.DisplayName));
                    }
                    else
                    {
                        title = ((string)UiStrings.LinkingHelper_ValidationCollector_CommentHolder__Link_〳0〵_quotations
                            .UiString())
                            .GenerateMenuItemHeader(
                                (ItemStyle.Normal, count.ToString()));
                    }

                    // The target name is taken from the first error only.
                    var targetName = errors.First().TargetItem.DisplayName;

                    return GetOpenMenuInputAction(PlacementTarget,
                        additionalMenuItems,
                        (session, uiService) =>
                            GetRelationTypeMenuItems(session, uiService, parentAction, action, category, title, targetName));
                }

                // Same layout as the quotation case; only the title strings differ.
                if (rule is CodeCodeLinkRule)
                {
                    //RelationCategory
                    var categories = errors.Select(err => err.RequiredCategory).Distinct().ToArray();
                    if (categories.Length != 1)
                    {
                        return null;
                    }

                    var category = categories[0];

                    object title;
                    var count = errors.GroupBy(err => err.SourceItem).Count();
                    if (count == 1)
                    {
                        title = ((string)UiStrings.LinkingHelper_ValidationCollector_CommentHolder__Link_code〳Colon〵_〳0〵〳Ellipsis〵
                            .UiString())
                            .GenerateMenuItemHeader(
                                (ItemStyle.DeEmphasized, ((LinkRuleValidationError)errors.First()).SourceItem.DisplayName));
                    }
                    else
                    {
                        title = ((string)UiStrings.LinkingHelper_ValidationCollector_CommentHolder__Link_〳0〵_codes
                            .UiString())
                            .GenerateMenuItemHeader(
                                (ItemStyle.Normal, count.ToString()));
                    }

                    var targetName = errors.First().TargetItem.DisplayName;

                    return GetOpenMenuInputAction(PlacementTarget,
                        additionalMenuItems,
                        (session, uiService) =>
                            GetRelationTypeMenuItems(session, uiService, parentAction, action, category, title,
                                targetName));
                }

                return null;
            }

            private List<object> GetRelationTypeMenuItems(ProjectUiSession session, IUiService uiService,
                BusinessAction parentAction, ILinkAction action,
                RelationCategory category, object title, string targetName)
            {
                // Relation types are read when the menu opens, not during validation, so a type
                // created in between is listed.
                var possibleRelationTypes = session.Project.RelationTypes
                    .Where(rt => rt.Category == category).ToArray();
                
                List<object> items = new List<object>();
                items.Add(new MenuItem
                {
                    Header = title,
                    IsHitTestVisible = false,
                    FontWeight = FontWeights.SemiBold
                });
                var linksCommand = LinkCommands.CreateLinkCommand();

                foreach (var relationType in possibleRelationTypes)
                {
                    var item = new MenuItem();
                    // Each entry shows the relation type name followed by the de-emphasized target
                    // name.
                    item.Header = "{0} {1}".NlsNeutral()
                        .GenerateMenuItemHeader(
                            (ItemStyle.Normal, relationType.Name),
                            (ItemStyle.DeEmphasized, targetName));
                    var relTypeCommandParameters = new LinksCommandParameters
                    {
                        Actions = ActionsCollection,
                        UiService = uiService,
                        ActionPreProcessor = SetRelationTypeActionPreProcessor(parentAction, action, relationType)
                    };
                    item.CommandParameter = relTypeCommandParameters;
                    item.Command = linksCommand;
                    items.Add(item);
                }

                items.Add(new Separator());
                var menuItem = new MenuItem();
                menuItem.Header = UiStrings.Global__New_Relation_Type.UiString();

                // Creating a new relation type receives the link action and a copy of the
                // collection filtered to the valid actions.
                var createRelationParameters = new CreateNewRelationService.Parameters
                {
                    Session = session,
                    Category = category,
                    LinkAction = action,
                    Actions = ActionsCollection.Copy(act => ValidActions.Contains(act)),
                    UiService = uiService,
                };

                var createCommand = new GenericCommand<CreateNewRelationService.Parameters>(CreateNewRelation);
                menuItem.CommandParameter = createRelationParameters;
                menuItem.Command = createCommand;
                items.Add(menuItem);

                return items;
            }


            /// <summary>
            /// For the parent action it sets the chosen relation type and forces LinkEntities. For
            /// other actions it returns whether they were filed as valid.
            /// </summary>
            private Func<BusinessAction, bool> SetRelationTypeActionPreProcessor(BusinessAction parentAction, ILinkAction linkAction, RelationType relationType)
            {
                return action =>
                {
                    if (action == parentAction)
                    {
                        linkAction.RelationType = relationType;

                        //hack: remove modes if it was a drag & drop action
                        if (parentAction is DragDropAction dragDropAction)
                        {
                            dragDropAction.ActionType = DragDropActionType.LinkEntities;
                        }

                        return true;
                    }

                    return ValidActions.Contains(action);
                };
            }



            private static void CreateNewRelation(CreateNewRelationService.Parameters parameters)
            {
                CreateNewRelationService.Execute(parameters.Session, parameters);
            }

            /// <summary>
            /// The builders run when the returned action is invoked, in the order given. Null
            /// builders are skipped. A separator goes between groups once the menu has items, e.g.
            /// action-type items, a separator, then relation-type items.
            /// </summary>
            private static Action<ProjectUiSession, IUiService> GetOpenMenuInputAction(UIElement placementTarget,
                params Func<ProjectUiSession, IUiService, List<object>>[] getMenuItems)
            {
                return (session, uiService) =>
                {
                    var menu = new ContextMenu();


                    foreach (var getMenuFunction in getMenuItems)
                    {
                        if (getMenuFunction == null)
                        {
                            continue;
                        }


                        if (menu.Items.Count > 0)
                        {
                            menu.Items.Add(new Separator());
                        }

                        menu.Items.AddRange(getMenuFunction(session, uiService));
                    }

                    // Without a placement target the menu is opened with no PlacementTarget set.
                    if (placementTarget != null)
                    {
                        menu.PlacementTarget = placementTarget;
                    }


                    // An empty menu is never opened, so a builder that produced no items leaves
                    // the drop without visible feedback.
                    if (menu.Items.Count != 0)
                    {
                        menu.IsOpen = true;
                    }
                };
            }
        }


        /// <summary>
        /// NoValidActions is the first member and therefore the default value. GetValidationOutcome
        /// uses it to mean "not computed yet" as well as the final "nothing usable".
        /// </summary>
        private enum ValidationOutcome
        {
            NoValidActions,
            AllActionsValid,
            TooManyItems,
            NeedsInput,
            NeedsAmbigousInput,
        }
    }
}
