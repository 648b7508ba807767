/*
 * Welcome page for the resource owner password flow; it hides the reset-password option and only
 * records SignIn and completes the modal operation, with Outcome left at Exit when the page closes
 * any other way.
 */
namespace RENVETIX.ElsaTia.License.ViewModels
{
    internal class LicenseWelcomeResourceOwnerPasswordFlowViewModel : LicenseWelcomeViewModel
    {
        public override bool ShowResetPassword => false;

        internal LicenseWelcomeResourceOwnerPasswordFlowViewModel(LicenseWindowViewModel parent, ModalUiOperation modalUiOperation) : base(parent, modalUiOperation)
        {
        }

        protected override void SignIn_Execute()
        {
            Outcome = OutcomeEnum.SignIn;
            ModalUiOperation.Complete();
        }

        public OutcomeEnum Outcome
        {
            get;
            private set;
        }

        public enum OutcomeEnum
        {
            Exit,
            SignIn
        }
    }
}
