/*
 * Sets up the generic rename dialog for document groups. It passes a RenameDocumentGroupAction,
 * built from the session and group, to the base class. It then sets the localized title, progress
 * title, success and undo texts, plus the two name-validation messages.
 */
using RENVETIX.ElsaTia.Model.BusinessModel.Groups.Documents;

using RENVETIX.ElsaTia.Model.CoreModel.Groups;

using RENVETIX.ElsaTia.UI.Controls.Dialogs;

using RENVETIX.ElsaTia.Common;

using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Managers.DocumentGroups;

public class RenameDocumentGroupDialogClient : RenameEntityDialogClient<DocumentGroup>
{   
    public RenameDocumentGroupDialogClient(Model.Core.ProjectSession session, DocumentGroup group)
        : base(new RenameDocumentGroupAction(session, group))
    {
        Title = UiStrings.RenameDocumentGroupDialogClient__Rename_Document_Group_1.UiString();
        ExecuteTitle = UiStrings.RenameDocumentGroupDialogClient__Renaming_Document_Group.UiString();
        // The success message is formatted here with the group's Name as read at construction.
        ExecuteSuccessMessage = string.Format(UiStrings.RenameDocumentGroupDialogClient__Document_Group_Renamed〳Colon〵_〳QuotOpen〵〳0〵〳QuotClose〵, group.Name).UiString();
        ExecuteUndoMessage = UiStrings.RenameDocumentGroupDialogClient__Rename_document_group.UiString();    
    }

    /// <summary>
    /// Message for a missing name; the next property covers a name that is given but not accepted.
    /// </summary>
    protected override UiString EntityMustHaveNameErrorMessage => UiStrings.Global__Document_group_must_have_a_name〳Period〵.UiString();

    protected override UiString EntityNameIsInvalidErrorMessage => UiStrings.Global__Document_group_name_cannot_be_used〳Period〵.UiString();
}
