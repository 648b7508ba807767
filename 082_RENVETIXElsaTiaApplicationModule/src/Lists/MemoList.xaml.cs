/*
 * Shows memos, opens a memo through DefaultMemoActionService when an item is activated, and routes
 * drops onto memos through MemoDragDropService. The query and perform paths build the same
 * parameters. They differ only in the queryOnly flag and in how a null result is treated.
 */
using System;
using System.Windows;
using System.Windows.Input;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.ApplicationModules.Common.DragAndDrop;
using RENVETIX.ElsaTia.UI.Controls.Lists;
using RENVETIX.ElsaTia.UI.DragAndDrop;
using RENVETIX.ElsaTia.UI.Services;
using RENVETIX.ElsaTia.UI.Services.DragDrop;
using RENVETIX.ElsaTia.Model.Core;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.ComponentModel.Design.Serialization;
using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Lists
{
    public partial class MemoList
    {
        public MemoList()
        {
            InitializeComponent();
        }

        public override Type ItemType => typeof(Memo);

        protected override void DefaultItemActionAsync(object item, bool wasMouseInitiated)
        {
            // Holding either the left or the right Ctrl key at activation sets
            // ForceAlternativeAction.
            bool forceAlternativeAction = false;

            if (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl))
            {
                forceAlternativeAction = true;
            }

            // The item is cast rather than tested, so any item that is not a Memo or null throws
            // InvalidCastException. This list's PrimaryItem is handed on as ParentPrimaryItem.
            DefaultMemoActionService.Parameters parameters = new DefaultMemoActionService.Parameters
                                                             {
                                                                 Memo = (Memo)item,
                                                                 UiService = UiService,
                                                                 WasMouseInitiated = wasMouseInitiated,
                                                                 ForceAlternativeAction = forceAlternativeAction,
                                                                 ParentPrimaryItem = PrimaryItem
                                                             };
            DefaultMemoActionService.Execute(Session, parameters);
        }

        protected override DragDropEffects? DefaultOnQueryDrop(DragEventArgs e, int itemIndex, object item)
        {
            // The target is null when the drop is not over a memo. true marks the call as query
            // only, and the nullable result is returned unchanged.
            Memo memo = item as Memo;
            DragDropService<Memo>.Parameters parameters = new DragDropService<Memo>.Parameters(UiService, memo, e, true, this);
            return MemoDragDropService.Execute(Session, parameters).Result;
        }

        protected override DragDropEffects DefaultOnPerformDrop(DragEventArgs e, int itemIndex, object item)
        {
            Memo memo = item as Memo;
            DragDropService<Memo>.Parameters parameters = new DragDropService<Memo>.Parameters(UiService, memo, e, false, this);
            // A performed drop must report a definite effect, so a null result from the service
            // becomes None.
            return MemoDragDropService.Execute(Session, parameters).Result ?? DragDropEffects.None;
        }
    }
}
