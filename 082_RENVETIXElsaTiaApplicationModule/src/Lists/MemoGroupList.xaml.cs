/*
 * Shows memo groups, runs DefaultMemoGroupActionService when an item is activated, and handles
 * drops onto groups. Both drop paths first ask MemoGroupDragDropService for a result, then pass
 * that result and the target group to NewGroupService, which gives the final answer.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using RENVETIX.ElsaTia.ApplicationModules.Common.DragAndDrop;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.UI.Controls.Lists;
using RENVETIX.ElsaTia.UI.DragAndDrop;
using RENVETIX.ElsaTia.UI.Services;
using RENVETIX.ElsaTia.UI.Services.DragDrop;
using RENVETIX.ElsaTia.Model.Core;
using System.Windows.Controls.Primitives;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Lists
{
    public partial class MemoGroupList
    {
        public MemoGroupList()
        {
            InitializeComponent();
        }
        public override Type ItemType => typeof(MemoGroup);

        /// <summary>
        /// The item is cast rather than tested, so any item that is not a MemoGroup or null throws
        /// InvalidCastException.
        /// </summary>
        protected override void DefaultItemActionAsync(object item, bool wasMouseInitiated)
        {
            DefaultMemoGroupActionService.Parameters parameters = new DefaultMemoGroupActionService.Parameters()
                                                                    {
                                                                        MemoGroup = (MemoGroup)item,
                                                                        UiService = UiService,
                                                                        WasMouseInitiated = wasMouseInitiated
                                                                    };
            DefaultMemoGroupActionService.Execute(Session, parameters);
        }



        protected override DragDropEffects? DefaultOnQueryDrop(DragEventArgs e, int itemIndex, object item)
        {
            // The target is null when the item is not a MemoGroup. The query-mode result, which
            // may be null, is not returned directly; it is handed to NewGroupService.QueryDrop
            // instead.
            MemoGroup memoGroup = item as MemoGroup;
            DragDropEffects? result = MemoGroupDragDropService.Execute(
                Session,
                new DragDropService<MemoGroup>.Parameters(UiService, memoGroup, e, true, this)).Result;

            return NewGroupService<MemoGroup, Model.CoreModel.Memo>.QueryDrop(e, memoGroup, Session, result);
        }

        protected override DragDropEffects DefaultOnPerformDrop(DragEventArgs e, int itemIndex, object item)
        {
            // Same as the query path except that queryOnly is false. PerformDrop also receives the
            // UI service and must return a definite effect.
            MemoGroup memoGroup = item as MemoGroup;
            DragDropEffects? result = MemoGroupDragDropService.Execute(
                Session,
                new DragDropService<MemoGroup>.Parameters(UiService, memoGroup, e, false, this)).Result;

            return NewGroupService<MemoGroup, Model.CoreModel.Memo>.PerformDrop(e, memoGroup, Session, UiService, result);
        }
    }
}
