using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups.Memos;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Managers.MemoGroups
{
    internal class CreateSmartMemoGroupDialogClient : CreateMemoGroupDialogClient<CreateSmartMemoGroupAction>
    {
        /// <summary>
        /// Fallback name for a new smart memo group; like every suggestion it is passed through the
        /// action's name unification first.
        /// </summary>
        protected override void SetDefaultName ()
        {
            SetSuggestedName (UiStrings.CreateSmartMemoGroupDialogClient__New_smart_memo_group.UiString ());
        }
    }
}
