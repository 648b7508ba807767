/*
 * Dialog client that renames a quotation. It wraps a RenameQuotationAction and sets its texts. It
 * reads the quotation's display name in two forms: the true-argument form for the success message,
 * and the false-argument form to fill CurrentName.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Management.Entities;
using RENVETIX.ElsaTia.Model.BusinessModel.Quotations;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.Controls.Dialogs;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Managers.Quotations;

public class RenameQuotationRenameDialogClient : RenameEntityDialogClient<Quotation>
{
    public RenameQuotationRenameDialogClient(ProjectSession session, Quotation quotation) : base(
        new RenameQuotationAction(session, quotation))
    {
        // Taken once, before any rename, so the success message shows the quotation's display name
        // as it was when the dialog opened.
        var displayName = quotation.GetDisplayName(true);
        Title = UiStrings.Global__Rename_Quotation.UiString();
        ExecuteTitle = UiStrings.RenameQuotationRenameDialogClient__Renaming_Quotation.UiString();
        ExecuteSuccessMessage =
            (UiString)string.Format(global::RENVETIX.ElsaTia.I18N.UiStrings.RenameQuotationRenameDialogClient__Quotation_Renamed〳Colon〵_〳QuotOpen〵〳0〵〳QuotClose〵,
                displayName);
        ExecuteUndoMessage = UiStrings.Global__Rename_Quotation.UiString();
    }

    protected override UiString EntityMustHaveNameErrorMessage =>
        global::RENVETIX.ElsaTia.I18N.UiStrings.RenameQuotationRenameDialogClient__Quotation_must_have_a_name〳Period〵.UiString();

    protected override UiString EntityNameIsInvalidErrorMessage =>
        global::RENVETIX.ElsaTia.I18N.UiStrings.RenameQuotationRenameDialogClient__Quotation_name_cannot_be_used〳Period〵.UiString();

    /// <summary>
    /// Overrides the base's current name with GetDisplayName(false) on the action's entity, not the
    /// true form used in the message. A null Entity yields null.
    /// </summary>
    public override string CurrentName => RenameAction.Entity?.GetDisplayName(false);
}
