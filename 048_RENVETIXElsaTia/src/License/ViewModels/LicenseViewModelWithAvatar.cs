/*
 * Adds the signed-in user's picture, name and info line to license pages, read once from the
 * identity token when the page is built, plus a sign-out-and-restart command that each subclass
 * implements.
 */
using System.Windows.Input;

using RENVETIX.ElsaTia.Common.Licensing;
using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia.License.ViewModels
{
    internal abstract class LicenseViewModelWithAvatar : LicenseViewModel, IAvatarViewModel
    {
        public string AvatarPicture { get; }

        public string AvatarName { get; }

        public string AvatarInfo { get; }

        public ICommand SignOutAndRestartCommand
        {
            get;
        }

        internal LicenseViewModelWithAvatar(LicenseWindowViewModel parent, ModalUiOperation modalUiOperation, LicenseManager licenseManager) : base(parent, modalUiOperation)
        {
            var identityToken = licenseManager?.AuthorizationTokens?.IdentityToken;
            AvatarPicture = identityToken?.Picture;
            // A blank name falls back to the email; a missing token leaves all three values null.
            AvatarName = !string.IsNullOrWhiteSpace(identityToken?.Name) ? identityToken?.Name : identityToken?.Email;
            AvatarInfo = identityToken?.Email;

            if (!string.IsNullOrWhiteSpace(identityToken?.UserMetadata?.DisplayId))
            {
                // For email e and DisplayId 42 this gives "e (42)"; with no email it gives "
                // (42)", because a null string concatenates as empty.
                AvatarInfo += " (" + identityToken?.UserMetadata?.DisplayId + ")";
            }

            SignOutAndRestartCommand = new GenericCommand(SignOutAndRestart_Execute);
        }

        protected abstract void SignOutAndRestart_Execute();
    }
}
