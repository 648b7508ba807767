/*
 * A project-creation form model in which edits to the name or comment are copied into a
 * CreateProjectAction and re-checked, which sets ProjectCanBeCreated, ErrorText and the command's
 * enabled state. Running the command builds the file structure, then runs the library creation as
 * UI-service work. On success it raises ProjectCreated with the new library id. On any failure it
 * deletes the project folder if a library id exists, reports the exception and shows a localized
 * error message chosen from the exception type and its HResult.
 */
using System;
using System.IO;
using System.Linq;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Diagnostics;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Projects;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Security;
using RENVETIX.ElsaTia.UI;

using UiString = RENVETIX.ElsaTia.Common.UiString;

namespace RENVETIX.ElsaTia.ApplicationModules.Common
{
	/// <summary>
	/// Derives from DependencyObject so the view can bind to its state as dependency properties.
	/// </summary>
	public class CreateProjectViewModel : System.Windows.DependencyObject
	{
		/// <summary>
		/// The name and comment default to an empty string, not null. Their change callbacks re-run
		/// validation on every edit.
		/// </summary>
		public static readonly System.Windows.DependencyProperty ProjectNameProperty = System.Windows.DependencyProperty.Register("ProjectName", typeof(string), typeof(CreateProjectViewModel), new System.Windows.PropertyMetadata(string.Empty, ProjectNameChanged));
		public static readonly System.Windows.DependencyProperty CommentProperty = System.Windows.DependencyProperty.Register("Comment", typeof(string), typeof(CreateProjectViewModel), new System.Windows.PropertyMetadata(string.Empty, CommentChanged));
		public static readonly System.Windows.DependencyProperty ErrorTextProperty = System.Windows.DependencyProperty.Register("ErrorText", typeof(string), typeof(CreateProjectViewModel), new System.Windows.PropertyMetadata(string.Empty));
		/// <summary>
		/// Starts false, so the create command stays disabled until the first successful
		/// validation.
		/// </summary>
		public static readonly System.Windows.DependencyProperty ProjectCanBeCreatedProperty = System.Windows.DependencyProperty.Register("ProjectCanBeCreated", typeof(bool), typeof(CreateProjectViewModel), new System.Windows.PropertyMetadata(false));
		public static readonly System.Windows.DependencyProperty CreateNewProjectCommandProperty = System.Windows.DependencyProperty.Register("CreateNewProjectCommand", typeof(GenericCommand), typeof(CreateProjectViewModel), new System.Windows.PropertyMetadata(null));
				
		private readonly CreateProjectAction CreateAction;

		public ApplicationUiSession Session { get; }
		public IUiService Service { get; }

		public CreateProjectViewModel(ApplicationUiSession session, IUiService uiService)
		{
			this.Session = session;
			this.Service = uiService;
			CreateNewProjectCommand = new GenericCommand(CreateProject_CanExecute, CreateProject_Execute);
			// At this point ProjectName still holds its empty default; later edits reach the
			// action through UpdateAndValidate.
			CreateAction = new CreateProjectAction(ProjectName, this.Session);
		}

		#region Dependency Properties
		public string ProjectName
		{
			get { return (string)GetValue(ProjectNameProperty); }
			set { SetValue(ProjectNameProperty, value); }
		}

		/// <summary>
		/// Fires only when the value actually changes, so setting the same name again does not
		/// re-validate.
		/// </summary>
		private static void ProjectNameChanged(System.Windows.DependencyObject d, System.Windows.DependencyPropertyChangedEventArgs e)
		{
			if (d is CreateProjectViewModel instance)
			{
				instance.UpdateAndValidate();
			}
		}

		public string Comment
		{
			get { return (string)GetValue(CommentProperty); }
			set { SetValue(CommentProperty, value); }
		}

		private static void CommentChanged(System.Windows.DependencyObject d, System.Windows.DependencyPropertyChangedEventArgs e)
		{
			if (d is CreateProjectViewModel instance)
			{
				instance.UpdateAndValidate();
			}
		}

		public record NameValidatedEventArgs(bool NameIsValid);

		public event System.EventHandler<NameValidatedEventArgs> NameValidated;

		/// <summary>
		/// The command is asked to re-query CanExecute before listeners hear the result, so a bound
		/// button's state matches ProjectCanBeCreated.
		/// </summary>
		protected virtual void OnNameValidated(bool nameIsValid)
		{
			CreateNewProjectCommand.OnCanExecuteChanged();
			NameValidated?.Invoke(this, new NameValidatedEventArgs(nameIsValid));
		}

		public class ProjectCreatedEventArgs : System.EventArgs
		{
			public ProjectCreatedEventArgs(Guid projectLibraryId)
			{
				ProjectLibraryId = projectLibraryId;
			}

			public Guid ProjectLibraryId { get; }
		}

		public event System.EventHandler<ProjectCreatedEventArgs> ProjectCreated;

		protected virtual void OnProjectCreated(Guid projectLibraryId)
		{
			ProjectCreated?.Invoke(this, new ProjectCreatedEventArgs(projectLibraryId));
		}

		public string ErrorText
		{
			get { return (string)GetValue(ErrorTextProperty); }
			set { SetValue(ErrorTextProperty, value); }
		}

		public bool ProjectCanBeCreated
		{
			get { return (bool)GetValue(ProjectCanBeCreatedProperty); }
			set { SetValue(ProjectCanBeCreatedProperty, value); }
		}

		public RENVETIX.ElsaTia.UI.GenericCommand CreateNewProjectCommand
		{
			get { return (GenericCommand)GetValue(CreateNewProjectCommandProperty); }
			set { SetValue(CreateNewProjectCommandProperty, value); }
		}
		#endregion

		/// <summary>
		/// Both outputs are reset first so a stale error or enabled state never outlives a failed
		/// check.
		/// </summary>
		public void Validate()
		{
			ProjectCanBeCreated = false;
			ErrorText = string.Empty;

			var thisIsCurrentlyValid = CreateAction.CheckRules();
			if (thisIsCurrentlyValid)
			{
				ProjectCanBeCreated = true;
			}
			else
			{
				// A whitespace-only name gets the "enter a name" hint. For any other rejected name
				// the text is embedded in the message, e.g. "Invalid name: my/project".
				if (string.IsNullOrWhiteSpace(ProjectName)) ErrorText = global::RENVETIX.ElsaTia.I18N.UiStrings.CreateProjectViewModel__Enter_a_name_for_your_project〳Period〵;
				else ErrorText = string.Format(global::RENVETIX.ElsaTia.I18N.UiStrings.CreateProjectViewModel__Invalid_name〳Colon〵_〳0〵, ProjectName);
			}

			OnNameValidated(ProjectCanBeCreated);
		}

		private bool CreateProject_CanExecute()
		{
			return ProjectCanBeCreated;
		}

		/// <summary>
		/// The flag is cleared and CanExecute refreshed before any work starts, so a second click
		/// cannot start a second creation. Validation runs again only after a later name or comment
		/// change.
		/// </summary>
		public void CreateProject_Execute()
		{
			ProjectCanBeCreated = false;
			CreateNewProjectCommand.OnCanExecuteChanged();
			
			try
			{
				// The file structure must exist before the library work runs. Exceptions from
				// either step land in the catch below.
				CreateAction.CreateFileStructure();
				CreateProjectLibrary();
			}
			catch (System.Exception ex)
			{
				// LibraryId is passed so partially created folders can be removed. When it is
				// still empty, nothing is deleted.
				HandeProjectCreationErrors(ex, CreateAction.LibraryId);
			}
		}

		private void CreateProjectLibrary()
		{
			var projectName = ProjectName;

			UiString workTitle = (UiString)string.Format((string)global::RENVETIX.ElsaTia.I18N.UiStrings.CreateProjectViewModel__Create_Project〳Colon〵_〳0〵.UiString(), projectName);

			// The first callback raises ProjectCreated only when the action produced a library id.
			// Failures inside the work go through the third callback. The work reports Failure
			// when the worker returns no project.
			Service.ExecuteWorkTransactionless(false, workTitle,
				(worker, wu) =>
				{
					// this runs when the library is created
					if (CreateAction.LibraryId != Guid.Empty) // needed for unidata setup
					{
						OnProjectCreated(CreateAction.LibraryId);
					}
				},
				worker =>
				{
				},
				(worker, exception) =>
				{
					// error case
					HandeProjectCreationErrors(exception, CreateAction.LibraryId);
				},
				wu => CreateProjectLibraryWorker() == null ? WorkUnit.WorkOutcome.Failure : WorkUnit.WorkOutcome.Success
			);
		}

		/// <summary>
		/// Returns null when the action yields no project. Otherwise it stores the hash of an empty
		/// password so the new project is not password protected.
		/// </summary>
		private Project CreateProjectLibraryWorker()
		{
			var project = Session.ExecuteWorkSynchronously(UiString.Null, wu => CreateAction.Execute(wu));
				

			if (project == null) return null;

			#region Set not password protected

			// set password
			var passwordHash = PasswordHelper.GetProjectPasswordHash(project.Id, string.Empty);

			// store password hash
			var setPasswordAction = new Model.BusinessModel.Projects.StoreProjectPasswordAction(project.Library, Session);
			// The password is stored in its own transactionless work unit, separate from the one
			// used to create the project.
			setPasswordAction.Execute(Model.Core.WorkUnit.CreateTransactionless(), new Model.BusinessModel.Projects.StoreProjectPasswordAction.Parameters
			{
				PasswordHash = passwordHash
			});

			#endregion

			return project;
		}

		/// <summary>
		/// The action's name and comment are updated before validating, because CheckRules judges
		/// the action's fields, not the view model's.
		/// </summary>
		private void UpdateAndValidate()
		{
			CreateAction.Name = ProjectName;
			CreateAction.ProjectComment = Comment;
			Validate();
		}

		/// <summary>
		/// Cleanup runs before the report, so the folder is already removed by the time the user
		/// sees the error dialog.
		/// </summary>
		private void HandeProjectCreationErrors(System.Exception ex, System.Guid libraryId)
		{
			if (libraryId != System.Guid.Empty)
			{
				Model.BusinessModel.Projects.DeleteProjectAction.DeleteProjectFolder(Session, libraryId);
			}

			ExceptionReporter.ReportException(ex);
			ReportError(ex);
		}

		private void ReportError(System.Exception ex)
		{
			Service.Error((UiString)GetErrorMessage(ex), global::RENVETIX.ElsaTia.I18N.UiStrings.CreateProjectViewModel__Create_New_Project_Failed.UiString());
		}

		/// <summary>
		/// IO exceptions are first mapped by error code. Every other exception type gets the
		/// generic text plus the first line of its message.
		/// </summary>
		private static string GetErrorMessage(System.Exception ex)
		{
			if (ex is IOException ioException)
			{
				var msg = GetIOErrorMessage(ioException);
				if (msg != null) return msg;
			}

			return GetCommonErrorMessage(ex);
		}

		private static string GetIOErrorMessage(IOException ex)
		{
			// Only the low 16 bits of HResult are compared. For example, 0x80070005 masks to 0x05
			// and selects the access-denied message.
			var hResult = ex.HResult&0xffff;
			switch (hResult)
			{
				case 0x02: return (string)global::RENVETIX.ElsaTia.I18N.UiStrings.CreateProjectViewModel__Unable_to_create_database_file.UiString();
				case 0x03: return (string)global::RENVETIX.ElsaTia.I18N.UiStrings.CreateProjectViewModel__ATLASti_could_not_find_the_library_in_its_assigned.UiString();
				case 0x05: return (string)global::RENVETIX.ElsaTia.I18N.UiStrings.CreateProjectViewModel__Access_to_library_directory_denied.UiString();
				case 0x13: return (string)global::RENVETIX.ElsaTia.I18N.UiStrings.CreateProjectViewModel__The_drive_containing_the_library_is_write〳Hyphen〵protected〳Period〵.UiString();
				case 0x20: return (string)global::RENVETIX.ElsaTia.I18N.UiStrings.CreateProjectViewModel__ATLASti_cannot_access_the_library_because_it_is_blocked.UiString();
				case 0x21: return (string)global::RENVETIX.ElsaTia.I18N.UiStrings.CreateProjectViewModel__ATLASti_cannot_access_the_library_because_it_is_locked.UiString();
			}

			// Unlisted codes fall back to the generic "unable to create new project" text.
			return (string)global::RENVETIX.ElsaTia.I18N.UiStrings.CreateProjectViewModel__Unable_to_create_new_project.UiString();
		}

		private static string GetCommonErrorMessage(System.Exception ex)
		{
			// The message is split on both CR and LF with empty entries dropped, so "Disk
			// full.\r\nMore" keeps "Disk full.". An empty message leaves nothing after the blank
			// line.
			var lines = ex.Message.Split(Environment.NewLine.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            return string.Format("{0}:\n\n{1}".NlsNeutral(), global::RENVETIX.ElsaTia.I18N.UiStrings.CreateProjectViewModel__Unable_to_create_new_project.UiString(), lines.FirstOrDefault());
		}

	}
}
