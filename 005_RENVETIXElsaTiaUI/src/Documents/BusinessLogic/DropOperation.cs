/*
 * Describes a drop onto a document: the effect to report, an undo title and a lazily created set
 * of business actions. Create builds one from a list of actions. PerformDrop runs the actions
 * through LinkingHelper.ExecuteLinkActions and returns that call's effect. PerformDropAsync first
 * validates the actions with LinkingHelper.ValidateLinkActions, then executes them on the UI
 * service's dispatcher and returns the stored effect. Without actions, host, session or UI
 * service, both methods return DragDropEffects.None.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.UI.DragAndDrop;
using RENVETIX.ElsaTia.UI.I18N;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using ActionsCollection = RENVETIX.ElsaTia.UI.DragAndDrop.ActionsCollection;

namespace RENVETIX.ElsaTia.UI.Documents.BusinessLogic
{
    /// <summary>
    /// As a struct, AddAction changes only the variable it is called on. Copies taken before the
    /// first AddAction have no actions; copies taken afterwards share the same collection
    /// reference.
    /// </summary>
    public struct DropOperation
    {
        #region Fields

        /// <summary>
        /// Equal to the default value: effect None, no undo title and no actions.
        /// </summary>
        public static readonly DropOperation None = new DropOperation();

        /// <summary>
        /// Has a Copy effect but no actions, so performing it as it stands returns None.
        /// </summary>
        public static readonly DropOperation BasicTextDrop = new DropOperation
        {
            DragDropEffects = DragDropEffects.Copy,
            UndoTitle = global::RENVETIX.ElsaTia.I18N.UiStrings.Text_Drop.UiString()
        };

        #endregion
        #region Properties
        private DragDropEffects _dragDropEffects;

        public DragDropEffects DragDropEffects
        {
            get { return _dragDropEffects; }
            set { _dragDropEffects = value; }
        }

        private UiString _undoTitle;

        public UiString UndoTitle
        {
            get { return _undoTitle; }
            set { _undoTitle = value; }
        }

        /// <summary>
        /// Stays null until the first AddAction; every Perform method treats null as nothing to
        /// drop.
        /// </summary>
        private ActionsCollection Actions;

        #endregion
    

        #region Factory Methods

        public static DropOperation Create(DragDropEffects dragDropEffects, UiString undoTitle, params IBusinessAction[] actions)
        {
            // The cast is needed to reach the IEnumerable overload. Without it, an array argument
            // binds to this params overload again and recurses.
            return Create(dragDropEffects, undoTitle, (IEnumerable<IBusinessAction>)actions);
        }

        public static DropOperation Create(DragDropEffects dragDropEffects, UiString undoTitle, IEnumerable<IBusinessAction> actions)
        {
            DropOperation dropOperation = new DropOperation(dragDropEffects, undoTitle);
            // A null sequence yields an operation with no actions; otherwise actions are added in
            // sequence order.
            if (actions != null)
            {
                foreach (var action in actions)
                {
                    dropOperation.AddAction(action);
                }
            }

            return dropOperation;
        }

        #endregion
    
        #region Construction

        public DropOperation(DragDropEffects dragDropEffects, UiString undoTitle)
            : this()
        {
            DragDropEffects = dragDropEffects;
            UndoTitle = undoTitle;
        }

        #endregion
    
    #region Methods

        public void AddAction(IBusinessAction action)
        {
            // Created on demand, so None and the other static values carry no collection.
            if (Actions == null)
            {
                Actions = new ActionsCollection();
            }

            Actions.AddAction(action);
        }

        public void AddAction<TResult>(BusinessAction<TResult, NoExecuteParameters> action, Action<TResult> onCompleted)
        {
            if (Actions == null)
            {
                Actions = new ActionsCollection();
            }

            Actions.AddAction(action, onCompleted);
        }

        public DragDropEffects PerformDrop(DocumentBusinessLogic documentBusinessLogic)
        {
            if (Actions == null || documentBusinessLogic == null || documentBusinessLogic.DocumentViewerHost == null) return DragDropEffects.None;

            var session = documentBusinessLogic.DocumentViewerHost.Session;

            var uiService = documentBusinessLogic.DocumentViewerHost.UiService;

            return PerformDrop(session, uiService);
        }

        public DragDropEffects PerformDrop(ProjectUiSession session, IUiService uiService)
        {
            if (Actions == null || session == null || uiService == null) return DragDropEffects.None;

            return LinkingHelper.ExecuteLinkActions(session, uiService, Actions, null);
        }

        public DragDropEffects PerformDropAsync(DocumentBusinessLogic documentBusinessLogic)
        {
            if (Actions == null || documentBusinessLogic == null || documentBusinessLogic.DocumentViewerHost == null) return DragDropEffects.None;

            var session = documentBusinessLogic.DocumentViewerHost.Session;

            var uiService = documentBusinessLogic.DocumentViewerHost.UiService;

            return PerformDropAsync(session, uiService);
        }

        public DragDropEffects PerformDropAsync(ProjectUiSession session, IUiService uiService)
        {
            if (Actions == null || session == null || uiService == null) return DragDropEffects.None;

            // The copy is needed because a lambda inside a struct's instance method cannot capture
            // this, so it cannot read Actions directly.
            var actions = Actions;

            var valid = LinkingHelper.ValidateLinkActions(session, uiService, actions);

            // A null validation result counts as None, so the actions are not executed.
            if (valid.GetValueOrDefault() == DragDropEffects.None) 
                return DragDropEffects.None;

            // Dispatcher.Invoke runs the execution on the UI thread and waits for it to finish;
            // the effect that execution returns is not used.
            uiService.Dispatcher.Invoke(() => { LinkingHelper.ExecuteLinkActions(session, uiService, actions, null); });

            // Returns the effect set at creation, whatever the execution produced.
            return this.DragDropEffects;
        }

        #endregion
    }

}
