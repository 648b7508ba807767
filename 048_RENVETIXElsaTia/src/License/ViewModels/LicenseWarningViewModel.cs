/*
 * Shows a license warning page with a title, warning text, optional extra text and up to two
 * buttons, then reports which action the user took. Each command records an Outcome and completes
 * the ModalUiOperation, so the caller reads Outcome after the modal wait ends. Every text and flag
 * is fixed at construction and never changes afterwards.
 */
using System.ComponentModel;
using System.Windows;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Licensing;
using LicenseManager = RENVETIX.ElsaTia.Common.Licensing.LicenseManager;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.UI;
using static RENVETIX.ElsaTia.Common.StringExtensions;
using static RENVETIX.ElsaTia.Common.UiStringExtensions;

namespace RENVETIX.ElsaTia.License.ViewModels
{
    internal class LicenseWarningViewModel : LicenseViewModelWithAvatar
    {
        internal LicenseWarningViewModel(LicenseWindowViewModel parent, ModalUiOperation modalUiOperation, LicenseManager licenseManager, UiString title, UiString warning, UiString additionalWarningText, UiString buttonText, bool isNoLicenseWarning, UiString secondButtonText) : base(parent, modalUiOperation, licenseManager)
        {
            Title = title;
            Warning = warning;
            AdditionalWarningText = additionalWarningText;
            // Computed once here; the extra text block is hidden when that text is empty.
            AdditionalWarningTextVisibility = additionalWarningText.IsNullOrEmpty ? Visibility.Collapsed : Visibility.Visible;
            ButtonText = buttonText;
            SecondButtonText = secondButtonText;
            // Only stored for binding; nothing in this class acts on it.
            IsNoLicenseWarning = isNoLicenseWarning;

            ButtonCommand = new GenericCommand(Button_Execute);
            SecondButtonCommand = new GenericCommand(SecondButton_Execute);
            CheckForUpdatedLicensesCommand = new GenericCommand(CheckForUpdatedLicenses_Execute);
        }

        public UiString Warning
        {
            get;
        }

        public UiString AdditionalWarningText
        {
            get;
        }

        public Visibility AdditionalWarningTextVisibility
        {
            get;
        }

        public UiString ButtonText
        {
            get;
        }

        public UiString SecondButtonText
        {
            get;
        }

        public bool IsNoLicenseWarning
        {
            get;
        }

        public GenericCommand ButtonCommand
        {
            get;
        }

        private void Button_Execute()
        {
            // Default is also the enum's initial value, so pressing the main button and closing
            // the window through CloseWindow give the same Outcome.
            Outcome = OutcomeEnum.Default;
            ModalUiOperation.Complete();
        }

        public GenericCommand SecondButtonCommand
        {
            get;
        }

        private void SecondButton_Execute()
        {
            // The second button always maps to SignOutAndQuit, whatever label SecondButtonText
            // gives it.
            Outcome = OutcomeEnum.SignOutAndQuit;
            ModalUiOperation.Complete();
        }

        public GenericCommand CheckForUpdatedLicensesCommand
        {
            get;
        }

        private void CheckForUpdatedLicenses_Execute()
        {
            // Only the Outcome is recorded here; no license data is fetched or changed by this
            // page.
            Outcome = OutcomeEnum.CheckForUpdatedLicenses;
            ModalUiOperation.Complete();
        }

        protected override void SignOutAndRestart_Execute()
        {
            Outcome = OutcomeEnum.SignOutAndRestart;
            ModalUiOperation.Complete();
        }

        public OutcomeEnum Outcome
        {
            get;
            private set;
        }

        public enum OutcomeEnum
        {
            /// <summary>
            /// First member, hence the value Outcome holds before any command runs.
            /// </summary>
            Default,
            CheckForUpdatedLicenses,
            SignOutAndRestart,
            SignOutAndQuit
        }
    }
}
