/*
 * Abstract base for license authentication view models, forwarding parent and modal operation to
 * LicenseViewModel.
 */
namespace RENVETIX.ElsaTia.License.ViewModels;

internal abstract class LicenseAuthenticateViewModel : LicenseViewModel
{
    internal LicenseAuthenticateViewModel(LicenseWindowViewModel parent, ModalUiOperation modalUiOperation) : base(parent, modalUiOperation)
    {
    }
}
