using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups.Memos;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Managers.MemoGroups
{
    internal class CreateNormalMemoGroupDialogClient : CreateMemoGroupDialogClient<CreateNormalMemoGroupAction>
    {
        /// <summary>
        /// Called when no items are given to derive a name from; the suggestion still goes through
        /// UnifyName, so it may come back altered to stay unique.
        /// </summary>
        protected override void SetDefaultName ()
        {
            SetSuggestedName (UiStrings.CreateNormalMemoGroupDialogClient__New_memo_group.UiString ());
        }
    }
}
