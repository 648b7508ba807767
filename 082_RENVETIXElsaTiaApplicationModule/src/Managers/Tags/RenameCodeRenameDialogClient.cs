using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Tags;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.Controls.Dialogs;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Managers.Tags;

/// <summary>
/// Client of the rename dialog for a code.
/// </summary>
public class RenameCodeRenameDialogClient : RenameEntityDialogClient<Tag>
{
    public RenameCodeRenameDialogClient(ProjectSession session, Tag tag) : base(
        new RenameTagAction(session, tag))
    {
        Title = UiStrings.Global__Rename_Code.UiString();
        ExecuteTitle = UiStrings.RenameCodeRenameDialogClient__Renaming_Code.UiString();
        // Uses the code's name from when the dialog opened, so the success message shows the name
        // before the rename.
        ExecuteSuccessMessage = (UiString)string.Format(UiStrings.RenameCodeRenameDialogClient__Code_Renamed〳Colon〵_〳QuotOpen〵〳0〵〳QuotClose〵, tag.Name);
        ExecuteUndoMessage = UiStrings.Global__Rename_Code.UiString();
    }

    protected override UiString EntityMustHaveNameErrorMessage =>
        UiStrings.RenameCodeRenameDialogClient__Code_must_have_a_name〳Period〵.UiString();

    protected override UiString EntityNameIsInvalidErrorMessage =>
        UiStrings.RenameCodeRenameDialogClient__Code_name_cannot_be_used〳Period〵.UiString();
}
