/*
 * Shows information for the current project: whether it has a password, the license text, and
 * whether the project is archived. Assigning Session fires the static SessionChanged callback,
 * which refreshes all three displays. The set-password click loads the project attributes from the
 * library and opens a change-password dialog, which asks for the old password only if one is
 * stored. It then hashes the new password, stores it and refreshes the password panel. Password
 * state is read only while the session's database is open; otherwise the set-password button is
 * disabled.
 */
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.BusinessModel.Projects;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.UI.Controls.Dialogs;
using AtlasDialog = RENVETIX.ElsaTia.UI.Controls.AtlasDialog;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using RENVETIX.ElsaTia.Common.Diagnostics;
using RENVETIX.ElsaTia.Security;
using RENVETIX.ElsaTia.ApplicationModules.Common.Backstage.LibraryCleanup;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Controls
{
    /// <summary>
    /// Interaction logic for ProjectInfoControl.xaml
    /// </summary>
    public partial class ProjectInfoControl
    {
        #region Dependency properties

        /// <summary>
        /// The SessionChanged callback runs on every new value, so replacing the session refreshes
        /// the password, license and archive displays.
        /// </summary>
        public static readonly DependencyProperty SessionProperty = DependencyProperty.Register("Session", typeof(ProjectUiSession), typeof(ProjectInfoControl), new PropertyMetadata(null, SessionChanged));
        public static readonly DependencyProperty IsInDevModeProperty = DependencyProperty.Register("IsInDevMode", typeof(bool), typeof(ProjectInfoControl), new PropertyMetadata(false));
        /// <summary>
        /// Stays UiString.Empty until a session supplies license information.
        /// </summary>
        public static readonly DependencyProperty LibraryInformationProperty = DependencyProperty.Register("LibraryInformation", typeof(UiString), typeof(ProjectInfoControl), new PropertyMetadata(UiString.Empty));
        /// <summary>
        /// Assigned only in SessionChanged, so it stays false until a session is set.
        /// </summary>
        public static readonly DependencyProperty IsArchivedProperty = DependencyProperty.Register("IsArchived", typeof(bool), typeof(ProjectInfoControl), new PropertyMetadata(default(bool)));

        #endregion Dependency properties

        #region PropertyGetSet

        public ProjectUiSession Session
        {
            get => (ProjectUiSession)GetValue(SessionProperty);
            set => SetValue(SessionProperty, value);
        }

        public bool IsInDevMode
        {
            get => (bool)GetValue(IsInDevModeProperty);
            set => SetValue(IsInDevModeProperty, value);
        }

        public UiString LibraryInformation
        {
            get => (UiString)GetValue(LibraryInformationProperty);
            set => SetValue(LibraryInformationProperty, value);
        }

        public bool IsArchived
        {
            get { return (bool)GetValue(IsArchivedProperty); }
            set { SetValue(IsArchivedProperty, value); }
        }
        #endregion PropertyGetSet

        #region Constructor

        public ProjectInfoControl()
        {
            InitializeComponent();
            // The developer flag is read once here; later changes to it are not picked up by this
            // control.
            IsInDevMode = RENVETIX.ElsaTia.Common.Diagnostics.Developer.ShowDeveloperTools;
        }

        #endregion Constructor

        #region EventHandler

        private static void SessionChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // The cast is valid because the callback is registered only for ProjectInfoControl.
            ProjectInfoControl view = (ProjectInfoControl)d;
            view.SessionChanged((ProjectUiSession)e.OldValue, (ProjectUiSession)e.NewValue);
        }

        #endregion EventHandler

        #region Methods

        private void SessionChanged(ProjectUiSession oldValue, ProjectUiSession newValue)
        {
            // The Session property already holds newValue when this callback runs, so
            // UpdatePasswordInfo reads the new session.
            UpdatePasswordInfo();
            LibraryInformation = newValue.ApplicationSession.License.LicenseInformation.UiString();
            // Comparing the null-conditional chain with true gives false when any link is missing
            // or there is no project info for the current library.
            IsArchived = Session?.ApplicationSession?.LocalLibrary?.GetProjectInfo(Session.CurrentLibrary.Uuid)?.IsArchived == true;
        }

        private void SetPassword_Click(object sender, RoutedEventArgs e)
        {
            // These two guards are the same conditions under which HasPassword reports worked as
            // false, which disables the button.
            if (Session == null)
                return;
            if (Session.State != SessionState.DatabaseOpen)
                return;
            var library = Session.CurrentLibrary;

            var attributes = LoadProjectAttributesAction.FromLibrary(library);
            // A missing stored password is replaced by an empty array, so the emptiness check and
            // the validator get a non-null value.
            attributes.Password ??= Array.Empty<byte>();
            ButtonsViewModel buttonsView = new ButtonsViewModel(new ButtonsConfiguration
            {
                IsModal = true,
                ButtonsType = MessageButtons.OKCancel,
                OKButtonContent = UiStrings.Global__Set_Password.UiString(),
                CancelButtonContent = UiStrings.Global__Cancel.UiString()
            });
            var title = UiStrings.Global__Set_Project_Password.UiString();
            var message = UiStrings.ProjectInfoControl__Important〳Colon〵_Your_password_cannot_be_recovered_if_lost_or.UiString();
            var changePassword = new ChangePasswordDialog();
            // If the stored password counts as empty, this is a first-time set and there is no old
            // password to check.
            if (PasswordHelper.ProjectPasswordIsEmpty(library.Project.Id, attributes.Password))
            {
                // In this branch the project does not have a password yet, don't ask for current password
                changePassword.AskForOldPassword = false;
            }
            else
            {
                // In this branch, the project already has a password, so ask for the old one and verify.
                changePassword.AskForOldPassword = true;
                // The validator returns UiString.Null when the entered password matches the stored
                // one; otherwise it returns the incorrect-password message.
                changePassword.ValidateOldPasswordFunction = (pass => PasswordHelper.IsValidProjectPassword(library.Project.Id, pass, attributes.Password) ? UiString.Null : UiStrings.Global__Incorrect_password.UiString());
            }
            var dialog = AtlasDialog.ModalDialog(changePassword, title, message, buttonsView);
            var result = Session.MainWindow.UiService.ShowDialog(dialog);

            // A null dialog result ends the handler without storing anything.
            if (result == null) return;
            // The new password is hashed together with the project id, and only this hash is
            // passed to the store action.
            var hash = PasswordHelper.GetProjectPasswordHash(library.Project.Id, changePassword.NewPassword);
            StoreProjectPasswordAction storeAction = new StoreProjectPasswordAction(library, Session.ApplicationSession);
            // The store runs in a transactionless work unit.
            storeAction.Execute(WorkUnit.CreateTransactionless(), new StoreProjectPasswordAction.Parameters { PasswordHash = hash });

            // Refreshes the panel so it reflects the password that was just stored.
            UpdatePasswordInfo();
        }

        private void UpdatePasswordInfo()
        {
            // worked controls only whether the button is enabled; hasPassword switches the two
            // texts and the panel highlight.
            var hasPassword = HasPassword(out bool worked);
            if (hasPassword)
            {
                HasPasswordText.Visibility = Visibility.Visible;
                NoPasswordText.Visibility = Visibility.Collapsed;
                // FindResource throws if the key is missing; "as Brush" yields null if the
                // resource is not a brush.
                PasswordPanel.Background = FindResource("WarmHighlightBrush".NlsNeutral()) as Brush;
            }
            else
            {
                HasPasswordText.Visibility = Visibility.Collapsed;
                NoPasswordText.Visibility = Visibility.Visible;
                PasswordPanel.Background = null;
            }
            SetPassword.IsEnabled = worked;
        }

        private bool HasPassword(out bool worked)
        {
            // With no session there is nothing to read, so the method reports no password and
            // worked as false.
            if (Session == null)
            {
                worked = false;
                return false;
            }
            if (Session.State != SessionState.DatabaseOpen)
            {
                worked = false;
                return false;
            }
            var library = Session.CurrentLibrary;

            var attributes = LoadProjectAttributesAction.FromLibrary(library);
            // worked mirrors attributes.Loaded, but the emptiness check below still runs when
            // loading failed.
            worked = attributes.Loaded;
            attributes.Password ??= Array.Empty<byte>();
            return !PasswordHelper.ProjectPasswordIsEmpty(library.Project.Id, attributes.Password);
        }

        private void CleanupLibrary_Click(object sender, RoutedEventArgs e)
        {
            // The current Session, which may be null, is handed to the cleanup helper as is.
            LibraryCleanupHelper.CleanupLibrary(Session);
        }

        #endregion Methods
    }
}
