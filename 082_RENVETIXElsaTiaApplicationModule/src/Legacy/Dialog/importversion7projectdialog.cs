/*
 * Hosts a dialog that lets the user pick a legacy project file or copy bundle, validates it on an
 * MTA worker thread and shows the findings, and lets the user fix password and special-path
 * problems before a migration action is created. The dialog owns a ValidateLegacyProjectAction.
 * ValidateNewProject creates this action for the current ProjectPath, and the action is released
 * when validation finds no project or when ReleaseProjectResources is called.
 * LegacyProjectValidationResultViewModel wraps one finding. Its fix commands call the
 * ILegacyProjectValidationViewModelInteractionService it was given, which the dialog implements
 * with password and folder dialogs, and then refresh the row's text. Pressing Yes turns the held
 * validation action into MigrateAction, so validation must have succeeded first.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.ProjectTransfer.Legacy;
using RENVETIX.ElsaTia.ProjectTransfer.Legacy.Import;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.UI.Controls.Dialogs;
using AtlasDialog = RENVETIX.ElsaTia.UI.Controls.AtlasDialog;
using RENVETIX.ElsaTia.UI.FileSystemDialogs;
using RENVETIX.ElsaTia.ApplicationModules.Common.Dialogs;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Legacy.Dialog
{
    /// <summary>
    /// Interaction logic for ImportVersion7ProjectDialog.xaml
    /// </summary>
    public partial class ImportVersion7ProjectDialog : DialogContentUserControl, ILegacyProjectValidationViewModelInteractionService 
    {
        /// <summary>
        /// Action that is set if the dialog's positive button is pressed.
        /// </summary>
        public MigrateLegacyProjectAction MigrateAction { get; private set; }

        /// <summary>
        /// File name preset through SetFilename before the control loads. The Loaded handler copies
        /// it into the view model, and nothing else reads it.
        /// </summary>
        private string Filename;
        /// <summary>
        /// Reads through to the view model, so it only works once InitializeValidationViewModel has
        /// run in the constructor.
        /// </summary>
        public string ProjectPath { get { return ValidationViewModel.ProjectPath; } }
        private IUiService UiService;
        public ApplicationUiSession Session { get; set; }
        /// <summary>
        /// Validation action for the current project. It is null before the first validation, after
        /// a validation that found no project, and after ReleaseProjectResources. ButtonPresssed
        /// needs it to be non-null to build MigrateAction.
        /// </summary>
        private ValidateLegacyProjectAction ValidateProjectAction;

        /// <summary>
        /// Gets Library Id of created empty library, on MigrateAction Finished
        /// </summary>
        public Guid LibraryId { get; private set; }

        /// <summary>
        /// Ctor
        /// </summary>
        public ImportVersion7ProjectDialog(IUiService service, ApplicationUiSession appUiSession)
        {
            // Binding to the control itself lets the XAML reach ValidationViewModel and the other
            // properties of this class directly.
            DataContext = this;
            UiService = service;
            Session = appUiSession;
            Loaded += ImportVersion7ProjectDialog_Loaded;

            // The view model is created before InitializeComponent, so it already exists when the
            // markup is loaded and ProjectPath can be read from then on.
            InitializeValidationViewModel();
            InitializeComponent();
        }

        /// <summary>
        /// Used internally from MainWindow, to preset file name, 
        /// </summary>
        internal void SetFilename(string filename)
        {
            Filename = filename;
        }

        /// <summary>
        /// A file name preset through SetFilename becomes the project path. Otherwise the path is
        /// set to an empty string rather than left as it was.
        /// </summary>
        public void ImportVersion7ProjectDialog_Loaded(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrEmpty(Filename))
            {
                ValidationViewModel.ProjectPath = string.Empty;
            }
            else
            {
                ValidationViewModel.ProjectPath = Filename;
            }
        }

        private void ButtonPickProject_Click(object sender, RoutedEventArgs e)
        {
            // Filter entries are pipe-separated label and pattern pairs. The first pair lists
            // every accepted extension, the second only the .hpr files and the third only the copy
            // bundles.
            string fileList = $@"{UiStrings.Global__All_Projects}|*.hpr7;*.hpr6;*.hpr5;*.acb;*.atlcb".NlsNeutral();
            fileList += $@"|{UiStrings.Global__Hermeneutic_Units}|*.hpr7;*.hpr6;*.hpr5".NlsNeutral();
            fileList += $@"|{UiStrings.Global__Copy_Bundles}|*.acb;*.atlcb".NlsNeutral();

            // The start folder is the folder this session remembers for project import and export.
            string lastUsedDirectory = LastUsedFolderUtility.GetLastUsedFolderByDomain(Session, LastUsedFolderUtility.DOMAIN_PROJECTIMPORTEXPORT, false);
            var fileNameParameters = new OpenFilennameParameters
            {
                DialogTitle = UiStrings.ImportVersion7ProjectDialog__Import_Legacy_Project_〳ParenOpen〵〳QuotOpen〵Hermeneutic_Unit〳QuotClose〵〳ParenClose〵.UiString(),
                FileTypeFilter = fileList,
                FilterIndex = 1,
                DefaultDirectory = lastUsedDirectory,
            };
            string fileName = UiService.AskForOpenFileName(fileNameParameters);

            // A null or empty result means the picker was cancelled, and the current path stays
            // unchanged.
            if (!string.IsNullOrEmpty(fileName))
            {
                var selectedDir = Path.GetDirectoryName(fileName);
                // The folder is stored only when it differs from the remembered one, compared
                // ignoring case. Picking another file from the same folder therefore writes
                // nothing.
                if (!lastUsedDirectory.Equals(selectedDir, StringComparison.InvariantCultureIgnoreCase))
                {
                    LastUsedFolderUtility.SaveLastUsedFolderByDomain(Session, LastUsedFolderUtility.DOMAIN_PROJECTIMPORTEXPORT, selectedDir);
                }

                // The rest of the dialog reads this value back through ProjectPath.
                ValidationViewModel.ProjectPath = fileName;
            }
        }

        /// <summary>
        /// Only the Yes result has an effect; any other result leaves MigrateAction unset. The
        /// migrate action is built from the action kept by the last successful ValidateNewProject,
        /// which must not have been released since.
        /// </summary>
        public override void ButtonPresssed(MessageResult result)
        {
            if (result == MessageResult.Yes)
            {
                if (Session == null)
                {
                    throw new InvalidOperationException("Session property is not set.".NlsNeutral());
                }
                MigrateAction = ValidateProjectAction.CreateMigrateAction();
            }
        }

        public LegacyProjectValidationViewModel ValidationViewModel { get; private set; }
        private void InitializeValidationViewModel()
        {
            //interactionservice suitable for this specific internal usage
            ValidationViewModel = new LegacyProjectValidationViewModel(this, null);
        }

        /// <summary>
        /// Releases any earlier action before replacing it, so revalidating does not keep holding
        /// the previous project's resources.
        /// </summary>
        private void InitializeValidateProjectAction()
        {
            if (ValidateProjectAction != null)
            {
                ReleaseValidateProjectAction();
            }
            // Captures ProjectPath as it is now; a later path change needs another call.
            ValidateProjectAction = new ValidateLegacyProjectAction(Session, ProjectPath);
        }

        /// <summary>
        /// Calling this twice is harmless, because the second call finds the field null and returns
        /// at once.
        /// </summary>
        private void ReleaseValidateProjectAction()
        {
            if (ValidateProjectAction == null)
            {
                return;
            }
            ValidateProjectAction.ReleaseResources();
            ValidateProjectAction = null;
        }

        /// <summary>
        /// This method must be called when the caller is done with the project before closing. <br/>
        ///  The caller can use this method to release the project for re-import.
        /// </summary>
        public void ReleaseProjectResources()
        {
            ReleaseValidateProjectAction();
        }

        /// <summary>
        /// Marks the path as valid before handing over the findings. Both the success path and the
        /// failure path of ValidateNewProject go through here.
        /// </summary>
        private void SetValidationResults(LegacyProjectValidationResult[] validationResults)
        {
            ValidationViewModel.ProjectPathIsValid = true;
            ValidationViewModel.SetResults(validationResults);
        }

        /// <summary>
        /// Validates the selected project.<br/>
        /// <br/>
        /// On success, the <see cref="ValidationViewModel"/> will be updated.<br/>
        /// On failure, the <see cref="ValidationViewModel"/> may be updated.
        /// </summary>
        public bool ValidateNewProject()
        {
            // A fresh action is created on each call, so each validation starts from the current
            // ProjectPath.
            InitializeValidateProjectAction();

            // Starts as an empty array, so the success path passes null only if Execute itself
            // returns null.
            LegacyProjectValidationResult[] validationResults = Array.Empty<LegacyProjectValidationResult>();
            // The work delegate reports Success whatever validation found. The real outcome is
            // read afterwards from IsProject and the captured results.
            UiService.ExecuteWorkTransactionless(true, UiStrings.ImportVersion7ProjectDialog__Validating_Project.UiString(),
                UiString.Null, UiString.Null, UiStrings.ImportVersion7ProjectDialog__Validation_Error.UiString(),
                (wu) =>
                {
                    //we need to perform this task in an MTA thread
                    var thread = new Thread(() =>
                    {
                        // The lambda assigns the outer local, which is how the results get back
                        // from the worker thread.
                        validationResults = ValidateProjectAction.Execute(wu);
                    });
                    thread.SetApartmentState(ApartmentState.MTA);
                    thread.Start();
                    // Join blocks the work delegate until validation finishes. This guarantees
                    // validationResults is assigned before the delegate returns and before
                    // IsProject is read below.
                    thread.Join();
                    return WorkUnit.WorkOutcome.Success;
                });
            // When the file turned out not to be a project, the action is released at once so the
            // file is not held, and the method returns false.
            if (!ValidateProjectAction.IsProject)
            {
                ReleaseValidateProjectAction();

                // even if project is not a valid project, validation results may  be available
                // -> set them
                if (validationResults != null)
                {
                    SetValidationResults(validationResults);
                }
                return false;
            }

            SetValidationResults(validationResults);
            return true;
        }

        /// <summary>
        /// Allows the user to browse for an existing directory.<br/>
        /// Either title or startPath may be null.
        /// </summary>
        /// <param name="title">Title of the browse dialog.</param>
        /// <param name="startPath">Start folder.</param>
        /// <returns>Path to the chosen directory, null on cancel.</returns>
        public string BrowseExistingFolder(string title, string startPath)
        {
            // FileDialogHelper yields the chosen folder, or null on cancel, which callers treat as
            // no change.
            return FileDialogHelper.BrowserFolder(UiService, title, defaultPath: startPath);
        }

        /// <summary>
        /// A resource that is not yet valid asks the user for the existing password. A valid one
        /// lets the user choose a new password. Returns true only when the user confirmed; false
        /// means cancel.
        /// </summary>
        public bool ChangePasswordResource(LegacyProjectPasswordResource resource)
        {
            if (!resource.IsValid)
            {
                var buttonsViewModel = new ButtonsViewModel(new ButtonsConfiguration()
                {
                    IsModal = true,
                    ButtonsType = MessageButtons.OKCancel,
                    OKButtonContent = UiStrings.Global__OK.UiString(),
                    CancelButtonContent = UiStrings.Global__Cancel.UiString(),
                });
                //validiation pss
                var validationPss = UiStrings.Global__Enter_Password.UiString();
                var messagePss = UiStrings.ImportVersion7ProjectDialog__This_project_is_password〳Hyphen〵protected〳Period〵_Please_enter_the_password_to.UiString();
                // Correctness is judged by resource.Validate through this callback. UiString.Null
                // means accepted; any other value is the incorrect-password message. This branch
                // never calls Set itself.
                var enterPssVm = new EnterPasswordDialog((pass) => resource.Validate(pass)? UiString.Null : UiStrings.Global__Incorrect_password.UiString());
                var dialog = AtlasDialog.ModalDialog(enterPssVm, validationPss, messagePss, buttonsViewModel);
                var result = UiService.ShowDialog(dialog);

                // A result other than true means the dialog was cancelled or closed. False tells the
                // caller to leave the row unchanged.
                if (result != true) //canceled
                {
                    return false;
                }
            }
            else
            {
                var buttonsViewModel = new ButtonsViewModel(new ButtonsConfiguration()
                {
                    IsModal = true,
                    ButtonsType = MessageButtons.OKCancel,
                    OKButtonContent = UiStrings.Global__Set_Password.UiString(),
                    CancelButtonContent = UiStrings.Global__Cancel.UiString(),
                });
                //validiation pss
                var validationPss = UiStrings.Global__Set_Project_Password.UiString();
                var msgPss = UiStrings.ImportVersion7ProjectDialog__Important〳Colon〵_Lost_or_forgotten_passwords_cannot_be_recovered〳Period〵_〳Newline〵Remember.UiString();
                var changePwVm = new ChangePasswordDialog();
                // With the old-password prompt turned off, the dialog only collects the new
                // password, which is then passed to resource.Set.
                changePwVm.AskForOldPassword = false; 
                var dialog = AtlasDialog.ModalDialog((object)changePwVm, validationPss, msgPss, buttonsViewModel);
                var result = UiService.ShowDialog(dialog);
                // Any result other than true, including no result, counts as cancel and leaves the
                // resource untouched.
                if (result != true)
                {
                    return false;
                }
                resource.Set(changePwVm.NewPassword);
            }
            return true;
        }

        /// <summary>
        /// The folder dialog's title reuses the description shown for the row, and browsing starts
        /// at the resource's current path.
        /// </summary>
        public bool ChangeSecialPathResource(LegacyProjectSpecialPathResource resource)
        {
            var description = LegacyProjectValidationResultViewModel.SpecialPathDescriptionFor(resource);
            var title = string.Format(UiStrings.ImportVersion7ProjectDialog__Choose_Path_for_〳0〵, description);

            var specialPath = BrowseExistingFolder(title, resource.SpecialPath);
            // Null or empty means the folder dialog was cancelled, so the resource keeps its old
            // path.
            if (string.IsNullOrEmpty(specialPath))
            {
                return false;
            }
            resource.Set(specialPath);
            return true;
        }

        public void SetImportIsValid(bool isValid)
        {
            // Forwards the view model's overall verdict to the dialog's accept button.
            EnableDisableAcceptButton(isValid);
        }


    }

    /// <summary>
    /// View model for one validation row. Dependency properties carry the text that changes when
    /// the user fixes a resource, while Topic and ButtonImagePath are fixed in the constructor. A
    /// row stays unresolved until its model result says otherwise, and once resolved it offers no
    /// action.
    /// </summary>
    public class LegacyProjectValidationResultViewModel : DependencyObject
    {

        /// <summary>
        /// Defaults to true. Rows built from a result without a resource never call
        /// UpdateIsUnresolved, so they keep this default.
        /// </summary>
        public static readonly DependencyProperty IsUnresolvedProperty =
            DependencyProperty.Register(nameof(IsUnresolved), typeof(bool), typeof(LegacyProjectValidationResultViewModel), new PropertyMetadata(true));
        public bool IsUnresolved
        {
            get { return (bool)GetValue(IsUnresolvedProperty); }
            set { SetValue(IsUnresolvedProperty, value); }
        }

        public static readonly DependencyProperty SupportsActionProperty =
            DependencyProperty.Register("SupportsAction", typeof(bool), typeof(LegacyProjectValidationResultViewModel), new PropertyMetadata(true));
        public bool SupportsAction
        {
            get { return (bool)GetValue(SupportsActionProperty); }
            set { SetValue(SupportsActionProperty, value); }
        }


        public string Topic { get; }

        public static readonly DependencyProperty DescriptionProperty =
            DependencyProperty.Register(nameof(Description), typeof(string), typeof(LegacyProjectValidationResultViewModel), new PropertyMetadata(string.Empty));
        public string Description
        {
            get { return (string)GetValue(DescriptionProperty); }
            set { SetValue(DescriptionProperty, value); }
        }

        public static readonly DependencyProperty ExtendedDescriptionProperty =
            DependencyProperty.Register(nameof(ExtendedDescription), typeof(string), typeof(LegacyProjectValidationResultViewModel), new PropertyMetadata(string.Empty));
        public string ExtendedDescription
        {
            get { return (string)GetValue(ExtendedDescriptionProperty); }
            set { SetValue(ExtendedDescriptionProperty, value); }
        }

        public string ButtonImagePath { get; }

        public static readonly DependencyProperty  ButtonTipTextProperty = 
            DependencyProperty.Register(nameof(ButtonTipText), typeof(string), typeof(LegacyProjectValidationResultViewModel), new PropertyMetadata(null));
        public string ButtonTipText 
        { 
            get { return (string)GetValue(ButtonTipTextProperty); }
            set { SetValue(ButtonTipTextProperty, value); }
        }

        public ICommand FixCommand { get; }

        private LegacyProjectValidationResult ModelResult;

        private readonly ILegacyProjectValidationViewModelInteractionService InteractionService;

        internal LegacyProjectValidationResultViewModel(LegacyProjectValidationResult res, ILegacyProjectValidationViewModelInteractionService interactionService)
        {
            InteractionService = interactionService;
            // A no-op command is assigned first, so every row has a command, including rows that
            // offer no action.
            FixCommand = new GenericCommand(() => { });

            ModelResult = res;
            ButtonTipText = null;
            if (ModelResult is LegacyProjectResourceBasedValidationResult)
            {
                LegacyProjectResourceBasedValidationResult validationResult = ModelResult as LegacyProjectResourceBasedValidationResult;
                // The resource decides whether the row offers a fix. UpdateDynamicProperties below
                // may turn this off again when the result is already resolved.
                SupportsAction = validationResult.Resource.IsFixable;
 
                if (validationResult.Resource is LegacyProjectSpecialPathResource resourceSP)
                {
                    Topic = SpecialPathDescriptionFor(resourceSP);

                    // This runs before the SupportsAction check. For example, a path result that
                    // is no longer unresolved sets IsUnresolved false and SupportsAction false, so
                    // the row gets no folder icon and FixCommand stays the no-op.
                    UpdateDynamicProperties(resourceSP);

                    if (SupportsAction)
                    {
                        ButtonImagePath = "UI/Common/Folder".NlsNeutral();
                        ButtonTipText = UiStrings.LegacyProjectValidationResultViewModel__Browse_Folder.UiString();
                        FixCommand = new GenericCommand(() =>
                        {
                            ChangeSecialPathResource(resourceSP);
                        });
                    }
                }
                else if (validationResult.Resource is LegacyProjectPasswordResource resourcePW)
                {
                    Topic = UiStrings.Global__Password.UiString();
                    UpdateDynamicProperties(resourcePW);

                    if (SupportsAction)
                    {
                        FixCommand = new GenericCommand(() =>
                        {
                            ChangePasswordResource(resourcePW);
                        });
                        ButtonImagePath = "UI/Commands/SetPassword".NlsNeutral();
                    }
                }
                else
                {
                    // Only special-path and password resources have a presentation; any other
                    // resource type is rejected here.
                    throw new NotSupportedException();
                }
            }
            else //invalid project
            {
                // Results that carry no resource describe a project that cannot be imported at
                // all, so they never get a fix action.
                SupportsAction = false;

                Topic = UiStrings.LegacyProjectValidationResultViewModel__Problem.UiString();
                Description = UiStrings.Global__Project_is_not_importable〳Exclamation〵.UiString();
                if (ModelResult is LegacyProjectValidationResultMissingDocuments)
                {
                    Description = UiStrings.LegacyProjectValidationResultViewModel__Project_is_not_importable〳Exclamation〵_Documents_are_missing〳Period〵.UiString();
                }
                else
                {
                    Description = UiStrings.Global__Project_is_not_importable〳Exclamation〵.UiString();
                }
            }
            // Clears the icon whenever no action is offered, including rows whose action was
            // dropped because the result was already resolved.
            if (!SupportsAction)
            {
                ButtonImagePath = null;
            }
        }

        /// <summary>
        /// A missing model result counts as unresolved. Resolving only ever clears SupportsAction;
        /// nothing here sets it back to true.
        /// </summary>
        private void UpdateIsUnresolved()
        {
            IsUnresolved = (ModelResult == null) || ModelResult.IsUnresolved;
            if (!IsUnresolved)
            {
                SupportsAction = false;
            }
        }

        /// <summary>
        /// Maps the path's last validation state to a short and an extended description, then
        /// recomputes IsUnresolved. When the path is empty, the extended text repeats the short
        /// one. For example, IsInvalid with a set path gives the is-invalid text plus the formatted
        /// contains-no-valid-library message naming that path.
        /// </summary>
        private void UpdateDynamicProperties(LegacyProjectSpecialPathResource resourceSP)
        {
            switch (resourceSP.LastValidationState)
            {
                case LegacyProjectResource.ValidationState.IsValid:
                    // In the valid case the short description is just the path itself, and there
                    // is no extended text.
                    Description = string.Format("{0}".NlsNeutral(), resourceSP.SpecialPath);
                    ExtendedDescription = string.Empty;
                    break;

                case LegacyProjectResource.ValidationState.IsMissing:
                    Description = UiStrings.LegacyProjectValidationResultViewModel__is_inaccessible.UiString();
                    ExtendedDescription = string.IsNullOrEmpty(resourceSP.SpecialPath) ?
                        Description : string.Format(UiStrings.LegacyProjectValidationResultViewModel__The_specified_path〳Colon〵〳Newline〵〳QuotOpen〵〳0〵〳QuotClose〵〳Newline〵is_inaccessible, resourceSP.SpecialPath);
                    break;

                case LegacyProjectResource.ValidationState.IsInvalid:
                    Description = UiStrings.Global__is_invalid.UiString();
                    ExtendedDescription = string.IsNullOrEmpty(resourceSP.SpecialPath) ?
                        Description : string.Format(UiStrings.LegacyProjectValidationResultViewModel__The_specified_path〳Colon〵〳Newline〵〳QuotOpen〵〳0〵〳QuotClose〵〳Newline〵contains_no_valid_library, resourceSP.SpecialPath);
                    break;

                case LegacyProjectResource.ValidationState.IsMismatch:
                    Description = UiStrings.Global__Project_is_not_importable〳Exclamation〵.UiString();
                    ExtendedDescription = string.IsNullOrEmpty(resourceSP.SpecialPath) ?
                        Description : string.Format(UiStrings.LegacyProjectValidationResultViewModel__The_specified_path〳Colon〵〳Newline〵〳Apos〵〳0〵〳Apos〵〳Newline〵does_not_contain_the_expected_contents, resourceSP.SpecialPath);
                    break;

                default:
                    // Any other state is shown as unavailable, with the same text in both fields.
                    Description = UiStrings.LegacyProjectValidationResultViewModel__is_unavailable.UiString();
                    ExtendedDescription = Description;
                    break;

            }

            UpdateIsUnresolved();
        }

        /// <summary>
        /// Asks the interaction service to pick a folder. The row's text is refreshed only when a
        /// folder was actually chosen.
        /// </summary>
        private bool ChangeSecialPathResource(LegacyProjectSpecialPathResource resourceSP)
        {
            if (!InteractionService.ChangeSecialPathResource(resourceSP))
            {
                return false;
            }

            UpdateDynamicProperties(resourceSP);
            return true;
        }

        /// <summary>
        /// An available password shows change or assign text, depending on whether a new one is
        /// already specified. An unavailable but fixable password asks for the existing one.
        /// Otherwise the row only says a password is expected but not set, and ButtonTipText is
        /// left as it was.
        /// </summary>
        private void UpdateDynamicProperties(LegacyProjectPasswordResource resourcePW)
        {
            if (resourcePW.IsAvailable)
            {
                if (resourcePW.NewPasswordIsSpecified)
                {
                    Description = UiStrings.LegacyProjectValidationResultViewModel__Click_to_change_the_password〳Period〵.UiString();
                    ButtonTipText = UiStrings.LegacyProjectValidationResultViewModel__Change_Password.UiString();
                }
                else
                {
                    Description = UiStrings.LegacyProjectValidationResultViewModel__Click_to_assign_a_password〳Period〵.UiString();
                    ButtonTipText = UiStrings.Global__Set_Password.UiString();
                }
            }
            else if (resourcePW.IsFixable)
            {
                Description = UiStrings.LegacyProjectValidationResultViewModel__Click_to_enter_the_password〳Period〵.UiString();
                ButtonTipText = UiStrings.Global__Enter_Password.UiString();
            }
            else
            {
                Description = UiStrings.LegacyProjectValidationResultViewModel__is_expected_but_not_set.UiString();
            }
            UpdateIsUnresolved();
        }

        /// <summary>
        /// Refreshes the row only after the interaction service reports that the user confirmed.
        /// </summary>
        private bool ChangePasswordResource(LegacyProjectPasswordResource resourcePW)
        {
            if (!InteractionService.ChangePasswordResource(resourcePW))
            {
                return false;
            }
            UpdateDynamicProperties(resourcePW);

            return true;
        }

        /// <summary>
        /// The dialog also uses this for the folder-browse title, so the row topic and the dialog
        /// title match. An id without a case here leaves the description null, and the generic text
        /// is then built from SpecialPathIdString.
        /// </summary>
        internal static string SpecialPathDescriptionFor(LegacyProjectSpecialPathResource resourceSP)
        {
            string specialPathDescription = null;

            switch (resourceSP.SpecialPathId)
            {
                case LegacyProjectSpecialPathResource.Id.Textbank:
                    specialPathDescription = UiStrings.LegacyProjectValidationResultViewModel__Path_for_Textbank.UiString();
                    break;
                case LegacyProjectSpecialPathResource.Id.PrivateLibrary:
                    specialPathDescription = UiStrings.LegacyProjectValidationResultViewModel__Path_for_My_Library.UiString();
                    break;
                case LegacyProjectSpecialPathResource.Id.TeamLibrary:
                    specialPathDescription = UiStrings.LegacyProjectValidationResultViewModel__Path_for_Team_Library.UiString();
                    break;
                case LegacyProjectSpecialPathResource.Id.ProjectManaged:
                    // A ProjectManaged resource must be of the project-managed subtype; the cast
                    // supplies the library name shown in quotes.
                    string projLibName = ((LegacyProjectSpecialPathProjectManagedResource)resourceSP).Name;
                    specialPathDescription = string.Format(UiStrings.LegacyProjectValidationResultViewModel__Path_for_Project_Library〳Colon〵_〳QuotOpen〵〳0〵〳QuotClose〵, projLibName);
                    break;

            }
            specialPathDescription = specialPathDescription ?? string.Format(UiStrings.LegacyProjectValidationResultViewModel__Special_Path〳Colon〵_〳QuotClose〵〳0〵〳QuotClose〵, resourceSP.SpecialPathIdString);
            return specialPathDescription;
        }

    }

}
