/*
 * Dialog content with its width set to 400 that, through IItemWithHelp, answers GetHelpTopic with
 * HelpIdHelper.EnableIntercoderAgreementId.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr.Dialogs;

public class EnableICRViewModel : DialogContentViewModel, IItemWithHelp
{
    public EnableICRViewModel()
    {
        DialogWidth = 400;
    }

    public string GetHelpTopic() => HelpIdHelper.EnableIntercoderAgreementId;
}
