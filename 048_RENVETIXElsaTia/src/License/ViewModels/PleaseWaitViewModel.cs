/*
 * Page with only a title and no commands, so its modal wait ends only when other code completes
 * its ModalUiOperation, as CloseWindow does.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia.License.ViewModels
{
    internal class PleaseWaitViewModel : LicenseViewModel
    {
        internal PleaseWaitViewModel(LicenseWindowViewModel parent, ModalUiOperation modalUiOperation, UiString title) : base(parent, modalUiOperation)
        {
            Title = title;
        }
    }
}
