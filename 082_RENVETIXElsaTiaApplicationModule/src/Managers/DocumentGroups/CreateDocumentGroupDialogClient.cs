using RENVETIX.ElsaTia.ApplicationModules.Common.Managers.Groups;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Managers.DocumentGroups
{
    /// <summary>
    /// Base of the dialogs that create a document group; the action names and creates the group.
    /// </summary>
    internal abstract class CreateDocumentGroupDialogClient<TAction> : CreateGroupDialogClient<TAction, DocumentGroup>
        where TAction : ProjectBusinessAction<DocumentGroup, NoExecuteParameters>, IUniqueNameAction
    {
        protected CreateDocumentGroupDialogClient(ProjectSession session, TAction createAction) : base(session, createAction)
        {
            ExecuteTitle = UiStrings.CreateDocumentGroupDialogClient__Creating_Document_Group.UiString();
            ExecuteSuccessMessage = UiStrings.CreateDocumentGroupDialogClient__Document_Group_Created.UiString();
        }

        protected override UiString GroupMustHaveNameErrorMessage => UiStrings.Global__Document_group_must_have_a_name〳Period〵.UiString();

        protected override UiString GroupNameIsInvalidErrorMessage => UiStrings.Global__Document_group_name_cannot_be_used〳Period〵.UiString();
    }
}
