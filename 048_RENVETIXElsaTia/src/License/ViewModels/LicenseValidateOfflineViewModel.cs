/*
 * Drives the offline license validation page: the user saves the request code to a file, brings
 * back a response file, and then confirms. Opening a response parses it into Lease, and a non-null
 * Lease is what enables ValidateLicenseCommand. The validate and back commands record an Outcome
 * and complete the shared ModalUiOperation, after which the caller can read Outcome and Lease.
 * Closing the window without either command leaves Outcome at Exit.
 */
using System.IO;
using System.Diagnostics.CodeAnalysis;

using Microsoft.Win32;
using System.Windows;

using RENVETIX.ElsaTia.Common;
using static RENVETIX.ElsaTia.Common.StringExtensions;
using static RENVETIX.ElsaTia.Common.UiStringExtensions;
using RENVETIX.ElsaTia.I18N;
using static RENVETIX.ElsaTia.I18N.UiStrings;
using RENVETIX.ElsaTia.UI;

using RENVETIX.ElsaTia.Common.Licensing.Model;

namespace RENVETIX.ElsaTia.License.ViewModels
{
    internal class LicenseValidateOfflineViewModel : LicenseViewModel
    {
        /// <summary>
        /// Text written unchanged to the saved request file; it stays fixed for the life of this
        /// page.
        /// </summary>
        private readonly string RequestCode;

        /// <summary>
        /// Null until a response file has been opened and parsed; ValidateLicense_CanExecute checks
        /// only this.
        /// </summary>
        public Lease Lease
        {
            get;
            private set;
        }

        public LicenseValidateOfflineViewModel(LicenseWindowViewModel parent, ModalUiOperation modalUiOperation, string requestCode) : base(parent, modalUiOperation)
        {
            RequestCode = requestCode;

            Title = Global__Offline_Validation.UiString();

            SaveRequestCommand = new GenericCommand(SaveRequest_Execute);
            OpenResponseCommand = new GenericCommand(OpenResponse_Execute);
            NavigateBackCommand = new GenericCommand(NavigateBack_Execute);
            ValidateLicenseCommand = new GenericCommand(ValidateLicense_CanExecute, ValidateLicense_Execute);
        }

        public GenericCommand SaveRequestCommand
        {
            get;
        }

        private void SaveRequest_Execute()
        {
            SaveFileDialog dlg = new SaveFileDialog()
            {
                AddExtension = true,
                CheckFileExists = false,
                CheckPathExists = true,
                DefaultExt = ".html".NlsNeutral(),
                FileName = LicenseValidateOfflineViewModel__ElsaTia_License_Request.UiString() + ".html".NlsNeutral(),
                Filter = LicenseValidateOfflineViewModel__License_Request_Files_〳Asterisk〵〳Period〵html_All_Files_〳Asterisk〵〳Period〵〳Asterisk〵.UiString(),
                FilterIndex = 1,
                OverwritePrompt = true,
                RestoreDirectory = true,
                ValidateNames = true,
                Title = LicenseValidateOfflineViewModel__Save_Offline_License_Request.UiString()
            };

            // Leaves without writing anything when the dialog returns false, as on Cancel.
            if (!dlg.ShowDialog() == true)
            {
                return;
            }
            // Guards against an empty path even after the dialog was confirmed.
            if (string.IsNullOrWhiteSpace(dlg.FileName))
            {
                return;
            }

            // Replaces an existing file; the dialog has already asked the user to confirm that
            // through OverwritePrompt.
            File.WriteAllText(dlg.FileName, RequestCode);

            // The chosen path fills the format placeholder, so the message names where the request
            // was saved.
            MessageBox.Show(
                string.Format(LicenseValidateOfflineViewModel__You_have_created_an_offline_license_request〳Period〵〳Newline〵〳Newline〵Copy_the_file.UiString(), dlg.FileName),
                Global__Offline_Validation.UiString(),
                MessageBoxButton.OK,
                MessageBoxImage.Information
            );
        }

        public GenericCommand OpenResponseCommand
        {
            get;
        }

        private void OpenResponse_Execute()
        {
            OpenFileDialog dlg = new OpenFileDialog()
            {
                AddExtension = true,
                CheckFileExists = true,
                CheckPathExists = true,
                DefaultExt = ".txt".NlsNeutral(),
                DereferenceLinks = true,
                Filter = LicenseValidateOfflineViewModel__License_Response_Files_〳Asterisk〵〳Period〵txt_All_Files_〳Asterisk〵〳Period〵〳Asterisk〵.UiString(),
                FilterIndex = 1,
                Multiselect = false,
                RestoreDirectory = true,
                Title = LicenseValidateOfflineViewModel__Open_Offline_Response_File.UiString(),
                ValidateNames = true
            };

            if (!dlg.ShowDialog() == true)
            {
                return;
            }
            if (string.IsNullOrWhiteSpace(dlg.FileName))
            {
                return;
            }

            // The parsed lease replaces any lease from a response opened earlier on this page.
            var content = FileHelper.ReadAllText(dlg.FileName);
            Lease = Lease.FromJwt(content);

            // Re-queries CanExecute so the validate button enables as soon as a lease is present.
            ValidateLicenseCommand.OnCanExecuteChanged();
        }

        public GenericCommand ValidateLicenseCommand
        {
            get;
        }

        private bool ValidateLicense_CanExecute()
        {
            return (Lease != null);
        }

        private void ValidateLicense_Execute()
        {
            Outcome = OutcomeEnum.ValidateLicense;
            // Outcome is assigned before completing, so whoever waits on the operation sees
            // ValidateLicense once the frame ends.
            ModalUiOperation.Complete();
        }

        public GenericCommand NavigateBackCommand
        {
            get;
        }

        private void NavigateBack_Execute()
        {
            Outcome = OutcomeEnum.Back;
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
            /// Default value, kept when the window closes through
            /// LicenseWindowViewModel.CloseWindow, which completes the operation without setting
            /// Outcome.
            /// </summary>
            Exit,
            Back,
            ValidateLicense
        }
    }
}
