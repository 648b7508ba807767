/*
 * Prepares and runs the import of a project exchange bundle for a dialog, and reports problems
 * found before the import. The two-argument constructor builds a migration action from the file,
 * seeds the original and desired project names from the bundle info, then validates. Validation
 * results become problem view models in Problems, which drive HasValidationErrors and the
 * NameValidated event. The rename and content-folder commands change the action's input and
 * validate again. StartImport runs the action inside a UI work unit, then shows either a warnings
 * report or an error message, and Dispose aborts the action's project info.
 */
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.ProjectImport;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.IO;
using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Import;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.ApplicationModules.Common.Dialogs;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.ProjectImport.ViewModels
{
    public class ImportViewModel : INotifyPropertyChanged, IDisposable
    {

        #region INotifyPropertyChanged support

        public event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Shared by every property setter, which calls it only when the stored value actually
		/// changed, so assigning an equal value raises nothing.
		/// </summary>
		protected void OnPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		#endregion

		#region Properties

		private string _Filename;
		public string Filename
		{
			get
			{
				return _Filename;
			}
			set
			{
				bool hasChanged = _Filename != value;
				_Filename = value;
				if (hasChanged)
					OnPropertyChanged("Filename");
			}
		}


        private string _ProjectName;
        public string ProjectName
        {
            get
            {
                return _ProjectName;
            }
            set
            {
                bool hasChanged = _ProjectName != value;
                _ProjectName = value;
                if (hasChanged)
                    OnPropertyChanged("ProjectName");
            }
        }


        private string _NewProjectName;
        public string NewProjectName
        {
            get
            {
                return _NewProjectName;
            }
            set
            {
                bool hasChanged = _NewProjectName != value;
                _NewProjectName = value;
                if (hasChanged)
                    OnPropertyChanged(nameof(NewProjectName));
            }
        }


        private bool _IsProjectBlocked;
        public bool IsProjectBlocked
        {
            get => _IsProjectBlocked;
            set
            {
                bool hasChanged = _IsProjectBlocked != value;
                _IsProjectBlocked = value;
                if (hasChanged)
                    OnPropertyChanged(nameof(IsProjectBlocked));
            }
        }

        private bool _IsRenameSupported;
        public bool IsRenameSupported
        {
            get => _IsRenameSupported;
            set
            {
                bool hasChanged = _IsRenameSupported != value;
                _IsRenameSupported = value;
                if (hasChanged)
                    OnPropertyChanged(nameof(IsRenameSupported));
            }
        }

        private bool _HasValidationErrors;
        public bool HasValidationErrors
        {
            get => _HasValidationErrors;
            set
            {
                bool hasChanged = _HasValidationErrors != value;
                _HasValidationErrors = value;
                if (hasChanged)
                    OnPropertyChanged(nameof(HasValidationErrors));
            }
        }


        #endregion

        #region Ctor && private Methodes

        /// <summary>
        /// Sets defaults only; it creates no Action or commands, so CheckValidationResults and the
        /// commands need the two-argument constructor.
        /// </summary>
        public ImportViewModel()
        {
            IsProjectBlocked = false;
            IsRenameSupported = true;
            Problems = new ObservableCollection<ImportProblemViewModel>();
        }

        /// <summary>
        /// Chaining to this() first guarantees Problems exists before CheckValidationResults fills
        /// it. CreateCommands must also run before validation, because missing-content problems are
        /// handed ChooseContentFolderCommand.
        /// </summary>
        public ImportViewModel(ApplicationSession session, string filename) : this()
        {
            this.Session = session;
            this.Filename = filename;
            this.CreateCommands();
            this.Action = new MigrateQDAProjectExchangeBundleAction(session, this.Filename);

            // Null-conditional access leaves ProjectName null when the bundle carries no project
            // info, and that null is copied into both the new name and the desired name.
            this.ProjectName = this.Action.ProjectInfo?.Info?.ProjectName;
            this.NewProjectName = ProjectName;
            // The desired name starts equal to the original, so the first validation checks the
            // bundle's own name.
            this.Action.DesiredProjectName = this.ProjectName;

            //Show Errors
            Action.ClearValidationResults();
            CheckValidationResults();
        }




        #endregion

        #region Methods

        #region Validation Issues
        /// <summary>
        /// The event receives true only when Problems ends up empty, so problems unrelated to the
        /// name, such as a missing content file, also report false.
        /// </summary>
        public delegate void NameValidatedDelegate(bool nameIsValid);
        public event NameValidatedDelegate NameValidated = null;

        /// <summary>
        /// Rebuilds Problems from scratch on each call, so earlier problems never linger. It then
        /// updates HasValidationErrors and notifies any NameValidated subscriber.
        /// </summary>
        private void CheckValidationResults()
        {
            this.Problems.Clear();

            // The checks are separate ifs, not else-ifs, so a result matching none of the listed
            // types adds no problem and is ignored here.
            foreach (ValidationResult t in Action.GetValidationErrors())
            {
                if (t is ExternalContentFileIsNotAvailable)
                    this.Problems.Add(new ExternalContentFileMissing(t, ChooseContentFolderCommand));

                if (t is NoValidBundleHasBeenChoosen || t is BundleVersionNotSupported || t is SchemaValidationFailed)
                    this.Problems.Add(new InvalidProject(t));

                if (t is InvalidNameError)
                    this.Problems.Add(new InvalidProjectName(t));

                if (t is NameNotUniqueError)
                    this.Problems.Add(new PrjectNameNotUnique(t));
            }

            // For example, one missing external file and no other errors gives one problem, so
            // this becomes true and subscribers receive false.
            this.HasValidationErrors = this.Problems.Any();

            if (this.NameValidated != null)
            {
                this.NameValidated(!this.HasValidationErrors);
            }
        }

        /// <summary>
        /// Only bundle-level failures count as fatal: no valid bundle, unsupported version or
        /// failed schema validation. Name and content-folder problems do not.
        /// </summary>
        public bool HasFatalProblem => Problems.Any(p=> p is InvalidProject);
        public ValidationResult FirstFatalError => Problems.FirstOrDefault(p => p is InvalidProject)?.ValidationResult;

        #endregion

        #region Commands
        private void CreateCommands()
        {
            // The rename, snapshot and override commands get execute and can-execute handlers. The
            // folder command gets only an execute handler.
            NewProjectNameCommand = new GenericCommand(NewProjectNameCommand_CanExecute, NewProjectNameCommand_Execute);
            SnapshotCommand = new GenericCommand(SnapshotCommand_CanExecute, SnapshotCommand_Execute);
            OverrideCommand = new GenericCommand(OverrideCommand_CanExecute, OverrideCommand_Execute);

            ChooseContentFolderCommand = new GenericCommand(ChooseContentFolderCommand_Execute);
        }


        public GenericCommand NewProjectNameCommand { get; private set; }
        /// <summary>
        /// Pushes the edited name into the action and re-reads its validation errors, so name
        /// problems update without reloading the bundle.
        /// </summary>
        private void NewProjectNameCommand_Execute()
        {
            Action.DesiredProjectName = NewProjectName;
            //Show Errors
            CheckValidationResults();
        }

        private bool NewProjectNameCommand_CanExecute()
        {
            return true;
        }



        public GenericCommand ChooseContentFolderCommand { get; private set; }
        private void ChooseContentFolderCommand_Execute()
        {
            // Prefers a content path already set on the project info; otherwise it starts from the
            // directory of the main file system path.
            string initalDirectory = Action.ProjectInfo.ExternalContentPath ?? Path.GetDirectoryName(this.Action.ProjectInfo.ContentProvider.MainFileSystemPath);

            bool saveChoosenFolderByUser = false;
            // Only when no start folder can be derived does the dialog fall back to the remembered
            // folder for linked documents. That case alone enables saving the user's choice.
            if (string.IsNullOrEmpty(initalDirectory))
            {
                saveChoosenFolderByUser = true;
                // no drive letter available.
                // set to last used folder.
                initalDirectory = LastUsedFolderUtility.GetLastUsedFolderByDomain(Session, LastUsedFolderUtility.DOMAIN_LINKEDDOCUMENTS);
            }

            var chooseDirectoryParameter = new ChooseDirectoryParameter()
            {
                DialogTitle = (string)UiStrings.ImportViewModel__Choose_Content_Folder.UiString(),
                DefaultDirectory = initalDirectory
            };

            // Without an injected UI abstraction no dialog can be shown, so the method returns
            // without changing the path or validating again.
            if (UiAbstraction == null)
                return;

			string directory = UiAbstraction.AskForDirectoryName(chooseDirectoryParameter);

			// The choice is remembered only if the dialog returned a folder, the remembered folder
			// was used as the start, and the user picked a different folder, compared
			// case-insensitively.
			if (!string.IsNullOrEmpty(directory) && saveChoosenFolderByUser)
                if (!initalDirectory.Equals(directory, StringComparison.InvariantCultureIgnoreCase))
                    // store users new directory choice (we do it only if he changed the prefilled directory)
                    LastUsedFolderUtility.SaveLastUsedFolderByDomain(Session, LastUsedFolderUtility.DOMAIN_LINKEDDOCUMENTS, directory);
	
			// Whatever the dialog returned is stored, then cached results are cleared and
			// validation reruns so missing-content problems reflect the new folder.
			Action.ProjectInfo.ExternalContentPath = directory;
            // Validiate project again...
            Action.ClearValidationResults();
            CheckValidationResults();
        }



        public GenericCommand OverrideCommand { get; private set; }
        private bool OverrideCommand_CanExecute()
        {
            return true;
        }
        private void OverrideCommand_Execute()
        {
        }


        public GenericCommand SnapshotCommand { get; private set; }
        private void SnapshotCommand_Execute()
        {
        }

        private bool SnapshotCommand_CanExecute()
        {
            return true;
        }

        /// <summary>
        /// Outcome locals are set inside the work delegate and read after
        /// ExecuteWorkTransactionless returns, so the follow-up dialogs rely on the work having
        /// finished by then.
        /// </summary>
        internal void StartImport()
        {
            bool canceled = false;
            IEnumerable<QDPXImportWarning> warnings = Array.Empty<QDPXImportWarning>();
            string reportFilename = (string)UiStrings.ImportViewModel__Import_Report.UiString();

            ProjectImportExceptionHandlerResult projectImportExceptionHandlerResult = null;

            UiAbstraction.ExecuteWorkTransactionless(true, UiStrings.Global__Importing_Project.UiString(), UiStrings.ImportViewModel__Project_successfully_imported.UiString(), UiStrings.ImportViewModel__Project_import_cancelled.UiString(), UiStrings.ImportViewModel__Project_import_failed.UiString(), (AsyncWorkUnit wu) =>
            {
                WorkUnit.WorkOutcome returnValue = WorkUnit.WorkOutcome.Ok;

                // The project session is disposed when the delegate ends, so everything needed
                // from it is copied out first: library id, warnings and report name.
                using var projectSession = Action.Execute(wu);

                // A null session means the import did not complete. It is recorded as canceled,
                // the action's exception-handler result is kept for the error dialog, and the work
                // reports Fatal.
                if (projectSession == null)
                {
                    // persist canceled
                    canceled = true;
                    projectImportExceptionHandlerResult = this.Action.LastProjectImportExceptionHandlerResult;
                    returnValue = WorkUnit.WorkOutcome.Fatal;
                }
                else
                {
                    this.LibraryId = projectSession.CurrentLibrary.Uuid;
                    warnings = Action.ExecuteWarnings;
                    // The report name is built from the imported project's name; without a session
                    // it keeps the generic report title.
                    reportFilename = string.Format(UiStrings.ImportViewModel__〳0〵_QDPX_Import_Report, projectSession.Project.Name);
                    Path.ChangeExtension(reportFilename, $"txt".NlsNeutral());
                    returnValue = WorkUnit.WorkOutcome.Ok;
                }

                return returnValue;
            });

            // The warnings report opens only after a successful import that produced at least one
            // warning.
            if (!canceled && warnings.Any())
            {
                OpenImportReport(warnings, reportFilename);
            }
            // After a canceled import, an error dialog appears only when the handler result exists
            // and is not OK, so a plain cancellation shows no error.
            if (canceled && projectImportExceptionHandlerResult != null && !projectImportExceptionHandlerResult.IsOk)
            {
                // The handler's exception message is inserted into the localized support text.
                var message = string.Format(UiStrings.Global__Please_contact_support〳Period〵〳Newline〵〳Newline〵〳0〵, projectImportExceptionHandlerResult.ExceptionMessage);

                UiAbstraction.Error((UiString)message, UiStrings.Global__Project_Import_Failed.UiString());
            }
        }

        private void OpenImportReport(IEnumerable<QDPXImportWarning> warnings, string filename)
        {
            UiAbstraction.OpenImportReport(warnings, filename);
        }

        #endregion

        #endregion
        // Properties
        public Guid LibraryId { get; private set; }
        /// <summary>
        /// Get-only and assigned once in the two-argument constructor. The commands, validation and
        /// import all work through this single action instance.
        /// </summary>
        public MigrateQDAProjectExchangeBundleAction Action { get; }
        public ApplicationSession Session { get; }

        #region used by DI
        /// <summary>
        /// Injected after construction. StartImport uses it without a null check, so it must be set
        /// before the import starts.
        /// </summary>
        internal IImportDialogUiAbstraction UiAbstraction { get; set; }
        public ObservableCollection<ImportProblemViewModel> Problems { get; private set; }
        #endregion

        #region IDisposable Support
        /// <summary>
        /// Guards against repeated disposal: after the first call, later calls do nothing.
        /// </summary>
        private bool DisposedValue = false; // So ermitteln Sie überflüssige Aufrufe

        /// <summary>
        /// Only the managed path aborts the project info, and null-conditionals skip the abort when
        /// the action or its info is missing. With disposing false, only the flag is set.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!DisposedValue)
            {
                // If disposing equals true, dispose all managed 
                // and unmanaged resources.
                if (disposing)
                {
                    // Begin by disposing any managed objects this instance contains.
                    Action?.ProjectInfo?.Abort();
                }

                DisposedValue = true;
            }
        }

        /// <summary>
        /// Always takes the managed path, so an explicit Dispose aborts the pending project info.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
        }
        #endregion

    }
}
