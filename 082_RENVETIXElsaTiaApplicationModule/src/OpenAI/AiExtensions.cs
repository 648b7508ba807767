/*
 * Extension methods that decide whether AI is blocked, either by a limited-UI license lease or by
 * the registry flag, and that show the dialog explaining the block.
 */
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.OpenAI;

public static class AiExtensions {
    public static bool IsAiBlocked(this ApplicationSession session) {
        return session.License.Lease.OperatingMode == RENVETIX.ElsaTia.Common.Licensing.Model.LeaseOperatingMode.LimitedUI
               || !RENVETIX.ElsaTia.Common.RegistryHelper.AIFeaturesEnabled;
    }

    /// <summary>
    /// Narrower than IsAiBlocked because it ignores the registry flag. This separates an
    /// administrator block from a feature that is only disabled locally.
    /// </summary>
    public static bool IsAiBlockedByLicense(this ApplicationSession session) {
        return session.License.Lease.OperatingMode == RENVETIX.ElsaTia.Common.Licensing.Model.LeaseOperatingMode.LimitedUI;
    }

    /// <summary>
    /// Shows the dialog without checking whether AI is blocked. The license case selects the
    /// administrator title and the blocked text.
    /// </summary>
    public static void ShowAIFeaturesDisabledDialog( this ProjectUiSession session ) {
        var bvm = new UI.Controls.ButtonsViewModel( new UI.Controls.ButtonsConfiguration() { IsModal = true, ButtonsType = MessageButtons.OK, OKButtonContent = UiStrings.Global__OK.UiString() } );
        var aiBlocked = session.ApplicationSession.IsAiBlockedByLicense();
        var title = aiBlocked ? UiStrings.Global__AI_Features_Disabled_by_Administrator.UiString() : UiStrings.AIHelper__AI_Features_Disabled.UiString();
        var dialog = UI.Controls.AtlasDialog.ModalDialog( new EnableDisableAIFeatureDialog(aiBlocked, true), title, bvm );
        session.UiService.ShowDialog( dialog );
    }
}
