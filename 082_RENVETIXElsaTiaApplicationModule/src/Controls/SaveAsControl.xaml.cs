/*
 * Lets the user save the open project under a new name from a WPF panel, with an optional password
 * and an option to open the copy afterwards. Setting Session creates a
 * DuplicateProjectLibraryAction seeded with the project name, works out whether the stored project
 * password is non-empty, and subscribes to license changes. Later edits to the name and password
 * feed into that action and re-run validation. Validation drives the HasError, ShowError,
 * ErrorText and CanCreateBackup properties that the XAML binds to. SaveAsCommand closes the
 * enclosing backstage, applies the password choice, runs the duplicate inside a work unit and may
 * open the new project by its returned id.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Projects;
using RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle;
using RENVETIX.ElsaTia.Security;

using RENVETIX.ElsaTia.UI;
using static RENVETIX.ElsaTia.Common.UiStringExtensions;

using Fluent;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Controls
{
    /// <summary>
    /// Interaction logic for SaveAsControl.xaml
    /// </summary>
    public partial class SaveAsControl : UserControl
    {
        public SaveAsControl()
        {
            InitializeComponent();
            // The control is its own binding source, so the XAML binds straight to the dependency
            // properties declared below.
            DataContext = this;
            // SaveAsCommand is set after InitializeComponent; because it is a dependency property,
            // bindings created during InitializeComponent still receive the new value through
            // change notification.
            CreateCommands();
        }

        private void CreateCommands()
        {
            SaveAsCommand = new GenericCommand(SaveAs_Execute);
        }

        public bool HasPassword
        {
            get { return (bool)GetValue(HasPasswordProperty); }
            set { SetValue(HasPasswordProperty, value); }
        }

        // Using a DependencyProperty as the backing store for HasPassword.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty HasPasswordProperty =
            DependencyProperty.Register("HasPassword", typeof(bool), typeof(SaveAsControl), new PropertyMetadata(false));

        public bool HasError
        {
            get { return (bool)GetValue(HasErrorProperty); }
            set { SetValue(HasErrorProperty, value);  }
        }

        // Using a DependencyProperty as the backing store for HasError.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty HasErrorProperty =
            DependencyProperty.Register("HasError", typeof(bool), typeof(SaveAsControl), new PropertyMetadata(false));

        public bool ShowError
        {
            get { return (bool)GetValue(ShowErrorProperty); }
            set { SetValue(ShowErrorProperty, value);  }
        }

        // Using a DependencyProperty as the backing store for ShowError.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty ShowErrorProperty =
            DependencyProperty.Register("ShowError", typeof(bool), typeof(SaveAsControl), new PropertyMetadata(false));


        public string ErrorText
        {
            get { return (string)GetValue(ErrorTextProperty); }
            set { SetValue(ErrorTextProperty, value); }
        }

        // Using a DependencyProperty as the backing store for ErrorText.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty ErrorTextProperty =
            DependencyProperty.Register("ErrorText", typeof(string), typeof(SaveAsControl), new PropertyMetadata(string.Empty));

        public bool CanCreateBackup
        {
            get { return (bool)GetValue(CanCreateBackupProperty); }
            set {SetValue(CanCreateBackupProperty, value);  }
        }

        // Using a DependencyProperty as the backing store for CanCreateBackup.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty CanCreateBackupProperty =
            DependencyProperty.Register("CanCreateBackup", typeof(bool), typeof(SaveAsControl), new PropertyMetadata(false));


        public string ProjectName
        {
            get { return (string)GetValue(ProjectNameProperty); }
            set { SetValue(ProjectNameProperty, value); }
        }

        // Using a DependencyProperty as the backing store for ProjectName.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty ProjectNameProperty =
            DependencyProperty.Register("ProjectName", typeof(string), typeof(SaveAsControl), new PropertyMetadata(string.Empty, ProjectNameChanged));

        /// <summary>
        /// Static callback required by the DependencyProperty registration; it forwards to the
        /// instance method of the same name.
        /// </summary>
        private static void ProjectNameChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((SaveAsControl)d).ProjectNameChanged();
        }

        /// <summary>
        /// Before a Session is set, DuplicateAction is null, so the name is only stored;
        /// SessionChanged later copies ProjectName into the new action.
        /// </summary>
        void ProjectNameChanged()
        {
            if (DuplicateAction != null)
            {
                DuplicateAction.NewProjectName = ProjectName;
                UpdateControls();
            }
        }
        public ProjectUiSession Session
        {
            get { return (ProjectUiSession)GetValue(SessionProperty); }
            set { SetValue(SessionProperty, value);  }
        }

        // Using a DependencyProperty as the backing store for Session.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty SessionProperty =
            DependencyProperty.Register("Session", typeof(ProjectUiSession), typeof(SaveAsControl), new PropertyMetadata(null, SessionChanged));

        /// <summary>
        /// Created in SessionChanged and shared by the name, password, license and save handlers;
        /// it stays null until Session is first assigned.
        /// </summary>
        private DuplicateProjectLibraryAction DuplicateAction;

        private static void SessionChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((SaveAsControl)d).SessionChanged();
        }

        void SessionChanged()
        {
            // Assigning ProjectName here fires ProjectNameChanged against whatever action existed
            // before, so the new action is given the name explicitly after it is built.
            ProjectName = Session.Project.Name;
            DuplicateAction = new DuplicateProjectLibraryAction(Session, true);
            // The action is created with true and marked as a SaveBackup duplicate before its name
            // is set.
            DuplicateAction.DuplicateReason = DuplicateReason.SaveBackup;
            DuplicateAction.NewProjectName = ProjectName;
            EnableDisablePassWD();
            UpdateControls();
            Session.ApplicationSession.License.PropertyChanged += LicenseChanged;

        }

        /// <summary>
        /// Re-assigns the current name to the action whenever any license property changes;
        /// PropertyChanged may arrive off the UI thread, so the dependency property is read through
        /// Dispatcher.Invoke when CheckAccess fails. Controls are not refreshed here.
        /// </summary>
        void LicenseChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (DuplicateAction != null)
            {
                if (Dispatcher.CheckAccess())
                    DuplicateAction.NewProjectName = ProjectName;

                else
                {
                    Dispatcher.Invoke(() =>
                    {
                        DuplicateAction.NewProjectName = ProjectName;
                    });
                }
            }
        }

        public GenericCommand SaveAsCommand
        {
            get { return (GenericCommand)GetValue(SaveAsCommandProperty); }
            set { SetValue(SaveAsCommandProperty, value);  }
        }

        // Using a DependencyProperty as the backing store for SaveAsCommand.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty SaveAsCommandProperty =
            DependencyProperty.Register("SaveAsCommand", typeof(GenericCommand), typeof(SaveAsControl), new PropertyMetadata(null));

        private void SaveAs_Execute()
        {
            // Disabled first so a second click cannot start another save; it is enabled again
            // at the end of SaveAs, or at once when the action is invalid.
            ActionButton.IsEnabled = false;
            if (DuplicateAction.IsValid())
            {
                SaveAs();
            }
            else
            {
                ActionButton.IsEnabled = true;
            }
        }

        /// <summary>
        /// The choice is kept in SaveWithoutPassword as well as on the action because SetPassword
        /// reads the local flag at save time.
        /// </summary>
        private void SaveNoPassWD(object sender, RoutedEventArgs e)
        {
            SaveWithoutPassword = true;
            if(DuplicateAction != null) DuplicateAction.SaveWithoutPassword = true;
        }

        private void SavePassWD(object sender, RoutedEventArgs e)
        {
            SaveWithoutPassword = false;
            if (DuplicateAction != null) DuplicateAction.SaveWithoutPassword = false;


        }

        /// <summary>
        /// Runs on every change to the password box, so validation and the error text follow each
        /// keystroke.
        /// </summary>
        private void PassWD_Changed(object sender, RoutedEventArgs e)
        {
            if (DuplicateAction != null)
            {
                DuplicateAction.Password = PassWD.Password;
                UpdateControls();
            }
        }

        /// <summary>
        /// False until the user picks the no-password option; only consulted by SetPassword when
        /// HasPassword is true.
        /// </summary>
        private bool SaveWithoutPassword = false;

        private void EnableDisablePassWD()
        {

            // A null Password from the library attributes is replaced by an empty array before the
            // emptiness check.
            var currentAttributes = LoadProjectAttributesAction.FromLibrary(Session.CurrentLibrary);

            if (currentAttributes.Password == null)
            {
                currentAttributes.Password = Array.Empty<byte>();
            }

            // HasPassword is true only when the existing project carries a non-empty password, and
            // that decides whether SetPassword touches the action's password.
            this.HasPassword = !PasswordHelper.ProjectPasswordIsEmpty(Session.Project.Id, currentAttributes.Password);
            
 
        }
        /// <summary>
        /// A missing action counts as no error; CanCreateBackup is left alone in that branch, but
        /// UpdateControls recomputes it afterwards.
        /// </summary>
        private void CheckIfValid()
        {
            if (DuplicateAction == null)
            {
                HasError = false;
                return;
            }
            HasError = !DuplicateAction.IsValid();
            CanCreateBackup = !HasError;

        }
        private void UpdateControls()
        {
            CheckIfValid();

            if (HasError)
            {
                var builder = new StringBuilder();

                // Example: the user clears the name box and the action reports exactly one error;
                // the error panel is hidden rather than flagging an empty field. The error's type
                // is not checked in this branch.
                if (DuplicateAction.GetValidationErrors().Count() == 1 && String.IsNullOrEmpty(this.ProjectName))
                {
                    this.ErrorText = string.Empty;
                    this.ShowError = false;
                }
                else
                {
                    foreach (var error in DuplicateAction.GetValidationErrors())
                    {
                        // With two or more errors and an empty name, InvalidNameError entries are
                        // left out and every other error gets its own line in ErrorText.
                        if (!(String.IsNullOrEmpty(ProjectName) && error is InvalidNameError))
                            builder.AppendLine(error.DefaultErrorText);
                    }
                    this.ErrorText = builder.ToString();
                    this.ShowError = true;
                }

              
            }
            else
            {
                this.ErrorText = string.Empty;
                this.ShowError = false;
            }

            // Also covers the null-action path, where HasError is false and the backup becomes
            // allowed.
            CanCreateBackup = !HasError;
        }

        private void SaveAs()
        {
            // The backstage is closed before the long-running save so the main window is visible;
            // without a backstage ancestor, the main window is brought into view instead.
            var backstage = GetBackstage();
            if (backstage != null)
            {
                backstage.IsOpen = false;
            }
            else
            {
                Session.MainWindow.EnsureVisible();
            }

            // SetPassword must run before Execute so the action saves with the chosen password.
            SetPassword();

            // Captured by the work lambda; it holds the duplicate's id once Execute returns and
            // stays Guid.Empty otherwise.
            Guid duplicateId = Guid.Empty;

            // The four strings supply the work title and the success, abort and failure messages;
            // the lambda reports Success once Execute returns.
            Session.MainWindow.UiService.ExecuteWorkTransactionless(false,
                UiStrings.Global__Save_project_under_a_new_name.UiString(),
                UiStrings.Global__Project_Successfully_Saved.UiString(),
                UiStrings.Global__Project_Save_Aborted.UiString(),
                UiStrings.Global__Project_Save_Failed.UiString(),
                wu =>
                {
                    duplicateId = DuplicateAction.Execute(wu);
                    return WorkUnit.WorkOutcome.Success;
                });

            // The name box is emptied after the save, which through its binding can trigger
            // validation again.
            NewProjectName.Clear();
            
            // IsChecked is nullable, so an indeterminate state is treated as unchecked.
            if (this.OpenProject.IsChecked.GetValueOrDefault() == true)
            {
                this.Session.ApplicationUiSession.OpenProjectAsync(duplicateId, this.Session.MainWindow.UiService, false);
            }

            // Matches the disable at the start of SaveAs_Execute.
            ActionButton.IsEnabled = true;

        }

        /// <summary>
        /// Searches the logical tree first, then the visual tree, because a control hosted in a
        /// backstage may be linked to it through only one of them; returns null if neither contains
        /// one.
        /// </summary>
        private Fluent.Backstage GetBackstage()
        {
            DependencyObject ancestor = this;
            while (ancestor != null)
            {
                if (ancestor is Fluent.Backstage)
                {
                    return (Fluent.Backstage)ancestor;
                }

                ancestor = LogicalTreeHelper.GetParent(ancestor);
            }

            ancestor = this;
            while (ancestor != null)
            {
                if (ancestor is Fluent.Backstage)
                {
                    return (Fluent.Backstage)ancestor;
                }

                ancestor = VisualTreeHelper.GetParent(ancestor);
            }

            return null;
        }

        /// <summary>
        /// Only acts when the project already has a password: the no-password choice yields an
        /// empty string, otherwise the typed password is used. Without an existing password, the
        /// action keeps whatever PassWD_Changed last set.
        /// </summary>
        private void SetPassword()
        {
            if (HasPassword)
            {
                var newPass = string.Empty;
                if (!SaveWithoutPassword)
                {
                    newPass = PassWD.Password;
                }
                DuplicateAction.Password = newPass;
            }
        }
    }
}
