/*
 * Shared base for the welcome pages: it sets the welcome title and binds SignInCommand to the
 * subclass's SignIn_Execute, so each sign-in flow supplies only that method and may hide the
 * reset-password option.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.UI;
using static RENVETIX.ElsaTia.Common.UiStringExtensions;
using static RENVETIX.ElsaTia.I18N.UiStrings;

namespace RENVETIX.ElsaTia.License.ViewModels
{
    internal abstract class LicenseWelcomeViewModel : LicenseViewModel
    {
        internal LicenseWelcomeViewModel(LicenseWindowViewModel parent, ModalUiOperation modalUiOperation) : base(parent, modalUiOperation)
        {
            Title = LicenseWelcomeViewModel__Welcome_to_ElsaTia〳Exclamation〵.UiString();

            SignInCommand = new GenericCommand(SignIn_Execute);
        }

        public ICommand SignInCommand
        {
            get;
        }

        protected abstract void SignIn_Execute();

        public virtual bool ShowResetPassword => true;
    }
}
