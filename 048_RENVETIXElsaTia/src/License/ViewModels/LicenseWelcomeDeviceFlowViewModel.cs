/*
 * Welcome page for the device flow: signing in only records SignIn and completes the modal
 * operation, doing no authentication itself, and closing the page any other way leaves Outcome at
 * Exit.
 */
namespace RENVETIX.ElsaTia.License.ViewModels
{
    internal class LicenseWelcomeDeviceFlowViewModel : LicenseWelcomeViewModel
    {
        internal LicenseWelcomeDeviceFlowViewModel(LicenseWindowViewModel parent, ModalUiOperation modalUiOperation) : base(parent, modalUiOperation)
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
