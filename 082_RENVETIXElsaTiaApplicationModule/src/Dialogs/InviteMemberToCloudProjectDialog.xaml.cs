/*
 * Lets the user enter an email address, generate an invitation link for a cloud project and copy
 * that link to the clipboard. PromptForMemberEmails builds the dialog for one project, wraps it in
 * a modal window with a single Close button, and shows it through the UI service. Each edit of the
 * address revalidates it. The generate button is enabled only for a valid address, and any earlier
 * link is cleared, so a link made for an older address cannot be copied. Generating runs the
 * invitation request as a work unit, then either reports the returned error or shows the link and
 * enables copying.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Data;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.UI.DragAndDrop;
using System;
using System.Windows;
using System.Windows.Input;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Dialogs
{
    /// <summary>
    /// Xaml code behind for the InviteMemberToCloudProjectDialog dialog.
    /// </summary>
    public partial class InviteMemberToCloudProjectDialog : DialogContentUserControl
    {
        #region static methods

        /// <summary>
        /// Invoke the dialog code.
        /// </summary>
        public static void PromptForMemberEmails(IUiService uiService, ProjectInfo info)
        {
            Contract.RequiresNotNull(uiService, nameof(uiService));

            UiString windowTitle = global::RENVETIX.ElsaTia.I18N.UiStrings.InviteMemberToCloudProjectDialog__Send_project_to_another_ElsaTia_user.UiString();

            InviteMemberToCloudProjectDialog dialog =
                new InviteMemberToCloudProjectDialog(uiService, info);

            // Only an OK button is configured; it carries the Close text and is the default
            // button.
            ButtonsViewModel buttons = new ButtonsViewModel(
                new ButtonsConfiguration()
                {
                    IsModal = true,
                    ButtonsType = MessageButtons.Ok,
                    OKButtonContent = UiStrings.Global__Close.UiString(),
                    DefaultButton = MessageResult.OK
                });

            AtlasDialog d = AtlasDialog.ModalDialog(
                dialog,
                windowTitle,
                                buttons);
            
            uiService.ShowDialog(d);
        }

        #endregion // static methods

        /// <summary>
        /// Initialize a new instance of the InviteMemberToCloudProjectDialog class.
        /// </summary>
        public InviteMemberToCloudProjectDialog(IUiService uiService, ProjectInfo info)
        {
            Info = info;
            UiService = uiService;

            InitializeComponent();
        }

        #region properites

        private ProjectInfo Info { get; }
        private IUiService UiService { get; }

        #endregion // properites

        #region event handlers

        public override void DialogLoaded()
        {
            // Focus goes to the address box so the user can type at once.
            EntryText.Focus();
        }

        private void EntryText_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            bool isValidEmail = IsValidEmail(EntryText.Text);
            GenerateLinkButton.IsEnabled = isValidEmail;
            // Any link shown belongs to the previous text, so it is cleared and copying is
            // disabled until a new link is generated.
            InvitationURIText.Text = string.Empty;
            CopyButton.IsEnabled = false;
        }

        #endregion // event handlers

        #region private methods

        private bool IsValidEmail(string email)
        {
            // Null, empty and whitespace-only input is rejected before the registry helper's
            // format check runs.
            return !string.IsNullOrWhiteSpace(email) && RegistryHelper.IsEmailValid(email);
        }

        private string ToValidEmail(string email)
        {
            // The text is trimmed only after it passes validation; invalid input yields null.
            if (IsValidEmail(email))
                return email.Trim();

            return null;
        }

        #endregion // private methods

        private void InviteMembersToCloudProjectDialog_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                CancelDialog();
            }
        }

        private void CopyButton_Click(object sender, RoutedEventArgs e)
        {
            // Nothing is put on the clipboard while no link is shown.
            if (!string.IsNullOrEmpty(InvitationURIText.Text))
            {
                DataObject data = new DataObject();
                data.SetData(DataFormats.UnicodeText, InvitationURIText.Text);
                data.CopyToClipboard();
            }
        }

        private void GenerateLinkButton_Click(object sender, RoutedEventArgs e)
        {
            // The previous result is cleared first, so a failed request leaves nothing to copy.
            InvitationURIText.Text = string.Empty;
            CopyButton.IsEnabled = false;
            string validEmail = ToValidEmail(EntryText.Text);
            UiString errorArea = UiStrings.InviteMemberToCloudProjectDialog__Invitation_failed.UiString();
            Uri resultUri = null;
            UiString error = UiString.Null;
            // The lambda writes resultUri and error through captured locals, which are read after
            // this call returns.
            UiService.ExecuteWorkTransactionless(false, errorArea,
                (wu) =>
                {
                    resultUri = CloudSyncHelper.ValidateAndGenerateMemberInvitation(Info.CloudId, validEmail, out error);
                    return WorkUnit.WorkOutcome.Finished;
                });

            // The entry box's validation error is cleared whatever the outcome.
            EntryText.ValidationError = UiString.Null;

            // A reported error takes precedence, so no link is shown even if a URI was also
            // returned.
            if (!string.IsNullOrEmpty(error))
            {
                UiService.Error(error, errorArea);
                return;
            }
            // With no error and a null URI nothing is shown, and copying stays disabled.
            if(resultUri != null)
            {
                InvitationURIText.Text = resultUri.ToString();
                CopyButton.IsEnabled = true;             
            }
        }
    }
}
