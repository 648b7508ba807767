/*
 * Configures the dialog that creates a smart memo group from existing memo groups.
 * CreateSmartMemoGroupAction receives the groups and the operator that joins them, which is Union
 * unless stated.
 */
using CommonUiStrings = RENVETIX.ElsaTia.ApplicationModules.Common.I18N.UiStrings;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Core;
using System.Linq;
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups.Memos;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Managers.MemoGroups
{
    internal class CreateSmartMemoGroupDialogClient : CreateMemoGroupDialogClient<CreateSmartMemoGroupAction>
    {
        /// <summary>
        /// The new smart group's query joins the given groups with the operator; with suggestName
        /// the name is made from the groups' names.
        /// </summary>
        public CreateSmartMemoGroupDialogClient(ProjectSession session, IEnumerable<MemoGroup> groups, DefaultQueryOperator defaultOperator = DefaultQueryOperator.Union, bool suggestName = true, string defaultName = null)
            : base(session, new CreateSmartMemoGroupAction(session) { DefaultItems = groups?.ToList(), DefaultQueryOperator = defaultOperator })
        {
            Title = CommonUiStrings.CreateSmartMemoGroupDialogClient__this_Title.UiString();
            Subtitle = CommonUiStrings.CreateSmartMemoGroupDialogClient__this_Subtitle.UiString();
            ExecuteUndoMessage = CommonUiStrings.CreateSmartMemoGroupDialogClient__this_ExecuteUndoMessage.UiString();
            // With suggestName the name joins the group names. Union is neither And nor
            // ExclusiveOr, so groups Beta and Alpha give "Alpha + Beta" before UnifyName. A null
            // or empty groups, or a blank result, falls back to the localized new-smart-memo-group
            // name.
            SetSuggestedName(suggestName, defaultName, groups, defaultOperator);
        }

        protected override void SetDefaultName ()
        {
            SetSuggestedName (UiStrings.CreateSmartMemoGroupDialogClient__New_smart_memo_group.UiString ());
        }
    }
}
