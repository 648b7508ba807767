/*
 * Configures the dialog that creates a plain memo group, passing CreateMemoGroupDialogClient a
 * CreateNormalMemoGroupAction whose DefaultItems are the given memos. After setting its texts the
 * constructor picks the suggested name.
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
    internal class CreateNormalMemoGroupDialogClient : CreateMemoGroupDialogClient<CreateNormalMemoGroupAction>
    {
        /// <summary>
        /// The items are put into the new group; with suggestName the default name is proposed,
        /// otherwise defaultName.
        /// </summary>
        public CreateNormalMemoGroupDialogClient(ProjectSession session, IEnumerable<Memo> items = null, bool suggestName = true, string defaultName = null)
            : base(session, new CreateNormalMemoGroupAction(session) { DefaultItems = items?.ToList() })
        {
            Title = CommonUiStrings.CreateNormalMemoGroupDialogClient__this_Title.UiString();
            Subtitle = CommonUiStrings.CreateNormalMemoGroupDialogClient__this_Subtitle.UiString();
            ExecuteUndoMessage = CommonUiStrings.CreateNormalMemoGroupDialogClient__this_ExecuteUndoMessage.UiString();
            // With suggestName the localized new-memo-group name is used. Otherwise defaultName is
            // used, falling back to that same name when it conforms to blank.
            SetSuggestedName(suggestName, defaultName);
        }

        protected override void SetDefaultName ()
        {
            // Called back by the group base, and the text passes through the action's UnifyName
            // before it is shown.
            SetSuggestedName (UiStrings.CreateNormalMemoGroupDialogClient__New_memo_group.UiString ());
        }
    }
}
