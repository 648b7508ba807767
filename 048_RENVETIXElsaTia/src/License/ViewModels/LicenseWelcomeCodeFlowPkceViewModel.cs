/*
 * Welcome page for the authorization code flow with PKCE: signing in opens a separate sign-in
 * dialog with its own window model and modal operation, then copies that dialog's response URI,
 * failure flag and reason onto this page.
 */
using System;

namespace RENVETIX.ElsaTia.License.ViewModels
{
    internal class LicenseWelcomeCodeFlowPkceViewModel : LicenseWelcomeViewModel
    {
        private readonly IStartupWindowInteractionProvider InteractionProvider;
        private readonly Uri AuthenticationUri;

        internal Uri AuthorizationResponseUri
        {
            get;
            private set;
        }

        internal bool HasFailed
        {
            get;
            private set;
        }

        internal string FailedReason
        {
            get;
            private set;
        }

        internal LicenseWelcomeCodeFlowPkceViewModel(LicenseWindowViewModel parent, ModalUiOperation modalUiOperation, Uri authenticationUri, IStartupWindowInteractionProvider interactionProvider) : base(parent, modalUiOperation)
        {
            AuthenticationUri = authenticationUri;
            InteractionProvider = interactionProvider;
        }

        protected override void SignIn_Execute()
        {
            // A fresh window model and ModalUiOperation keep the sign-in dialog's modal wait apart
            // from this page's own.
            var license = new LicenseWindowViewModel();
            var vm = new LicenseAuthenticateCodeFlowPkceViewModel(license, new ModalUiOperation(), AuthenticationUri);
            license.Navigate(vm);

            InteractionProvider.ShowSignInDialog(vm);

            AuthorizationResponseUri = vm.AuthorizationResponseUri;
            HasFailed = vm.HasFailed;
            FailedReason = vm.FailedReason;

            // Completes only with a response or a failure; if the dialog closed with neither, this
            // page keeps waiting so the user can try signing in again.
            if (AuthorizationResponseUri != null || HasFailed)
            {
                ModalUiOperation.Complete();
            }
        }
    }
}
