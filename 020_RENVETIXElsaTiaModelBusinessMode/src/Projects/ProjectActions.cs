/*
 * Business actions that write project attributes (password hash, status, name) into a project
 * library's database, plus an action that renames a project listed in the session's local library.
 * The attribute actions mark a loaded library as changed and write through its connection; status
 * and name fall back to writing by library file name when no library is loaded.
 * RenameProjectAction checks the new name, reuses an open project session or opens a temporary
 * one, renames and saves the project, refreshes its info, and disposes only a session it opened
 * itself.
 */
using System;
using System.Data.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Async;
using RENVETIX.ElsaTia.Data.Sqlite;
using RENVETIX.ElsaTia.Model.BusinessModel.Management.Entities;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Data;
using RENVETIX.ElsaTia.Model.Internals;
using System.Linq;
using RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle;
using RENVETIX.ElsaTia.Security;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Projects {
	public class StoreProjectPasswordAction : ProjectAttributesAction<bool, StoreProjectPasswordAction.Parameters> {

		public StoreProjectPasswordAction(ProjectLibrary library, ApplicationSession appSession)
			: base(library, appSession)
		{}

		protected override bool InternalExecute(BusinessActionExecuteParameters executeParameters) {
			var parameters = executeParameters.Parameters;
			// Storing a password needs a loaded library; built without one, the action throws
			// NotSupportedException instead of writing by file name.
			if (ProjectLibrary != null) {
				ProjectLibrary.SetHadChanged();
				return ((IDbLibrary)ProjectLibrary).AccessDbConnection(connection => ProjectDatabaseSchema.StoreProjectPassword(connection, parameters.PasswordHash));
			}
			throw new NotSupportedException();
		}

		public static bool ChangePasswordHash(ApplicationSession appSession, WorkUnit wu, ProjectLibrary library, byte[] passwordHash) {
			var changeProjectPassword = new StoreProjectPasswordAction(library, appSession);
			var parameters = new Parameters{ PasswordHash = passwordHash };
			return changeProjectPassword.Execute(wu, parameters);
		}
		
		public static bool ResetPasswordHash(ApplicationSession appSession, WorkUnit wu, ProjectLibrary library) {
			// Resetting stores the hash of an empty password for this project's id, so the result
			// depends on the project as well as the password.
			var passwordHash = PasswordHelper.GetProjectPasswordHash(library.Project.Id, string.Empty);
			return ChangePasswordHash(appSession, wu, library, passwordHash);
		}

		public struct Parameters {
			public byte[] PasswordHash;
		}

	}

	public class StoreProjectStatusAction : ProjectAttributesAction<bool, StoreProjectStatusAction.Parameters> {

		public StoreProjectStatusAction(ProjectLibrary library, ApplicationSession appSession)
			: base(library, appSession)
		{}

		public StoreProjectStatusAction(string libraryFilename, ApplicationSession appSession)
			: base(libraryFilename, appSession)
		{}

		protected override bool InternalExecute(BusinessActionExecuteParameters executeParameters) {
			var parameters = executeParameters.Parameters;
			if (ProjectLibrary != null) {
				ProjectLibrary.SetHadChanged();
				((IDbLibrary)ProjectLibrary).AccessDbConnection(connection => ProjectDatabaseSchema.StoreProjectStatus(connection, parameters.Status));				
			}else {
				ProjectDatabaseSchema.StoreProjectStatus(LibraryFilename, parameters.Status);
			}
			return true;
		}

		public struct Parameters {
			public byte[] Status;
		}

	}

	public class ChangeProjectNameAction : ProjectAttributesAction<bool, ChangeProjectNameAction.Parameters> {

		public ChangeProjectNameAction(string libraryFilename, ApplicationSession appSession)
			: base(libraryFilename, appSession)
		{}

		protected override bool InternalExecute(BusinessActionExecuteParameters executeParameters) {
			var parameters = executeParameters.Parameters;
			if (ProjectLibrary != null) {
				ProjectLibrary.SetHadChanged();
				((IDbLibrary)ProjectLibrary).AccessDbConnection(connection => ProjectDatabaseSchema.ChangeProjectName(connection, parameters.Name));				
			}else {
				ProjectDatabaseSchema.ChangeProjectName(LibraryFilename, parameters.Name);
			}
			return true;
		}

		public struct Parameters {
			public string Name;
		}

	}

	public class RenameProjectAction : ApplicationBusinessAction<bool, NoExecuteParameters>, IDisposable {

		private string _ProjectName;

		private ProjectSession ExistingProjectSession;
		private ProjectSession NewProjectSession;
		private bool Disposed;

		public ProjectInfo ProjectInfo { get; }

		public string ProjectName {
			get => _ProjectName;
			set {
				// Null becomes empty and surrounding whitespace is dropped, so "  Alpha " is
				// stored as "Alpha"; earlier validation results are cleared because they may
				// describe the old name.
				_ProjectName = (value ?? string.Empty).Trim();
				ClearValidationResults();
			}
		}

		public RenameProjectAction(ApplicationSession applicationSession, ProjectInfo projectInfo)
			: base(applicationSession)
		{
			Contract.RequiresNotNull(projectInfo, nameof(projectInfo));
			ProjectInfo = projectInfo;
		}

		public RenameProjectAction(ApplicationSession applicationSession, ProjectInfo projectInfo, string projectName)
			: this(applicationSession, projectInfo)
		{
			ProjectName = projectName;
		}

		protected override void InternalCheckRules() {
			if (string.IsNullOrWhiteSpace(ProjectName)) {
				ValidationErrors.Add(new InvalidNameError());
			}
			// The name is rejected if it equals any existing project name, ignoring case under the
			// current culture; this includes the project's own current name, so "alpha" cannot be
			// renamed to "Alpha".
			if (Session.LocalLibrary.ProjectInfos.Any(p => string.Equals(p.Name, ProjectName, StringComparison.CurrentCultureIgnoreCase))) {
				ValidationErrors.Add(new InvalidNameError());
			}
			base.InternalCheckRules();
		}

		protected override bool InternalExecute(BusinessActionExecuteParameters executeParameters) {
			// The project inside its library is renamed and saved first, and only then is the
			// local library's ProjectInfo updated.
			RenameProject();
			ProjectInfo.Name = ProjectName;
			Session.LocalLibrary.SaveProjectInfo(ProjectInfo);
			return true;
		}

		/// <summary>
		/// Transactions are prohibited because the rename runs its own separate work units and
		/// saves with a transactionless one.
		/// </summary>
		protected override TransactionRequirementEnum TransactionRequirement => TransactionRequirementEnum.Prohibits;

		private ProjectSession EstablishContactToProject() {
			// An open session is matched by library UUID; otherwise the library is loaded and a
			// new session is created and remembered in NewProjectSession, so that only that
			// session is disposed later.
			var existingProjectSession = Session.ProjectSessions.FirstOrDefault(ps => ps.CurrentLibrary.Uuid == ProjectInfo.LibraryUuid);
			if (existingProjectSession == null) {
				var projectLibrary = LoadProjectLibraryAction.Load(ProjectInfo.LibraryUuid, Session);
				NewProjectSession = Session.CreateProjectSession(projectLibrary, true);
				return NewProjectSession;
			}
			ExistingProjectSession = existingProjectSession;
			return ExistingProjectSession;
		}

		/// <summary>
		/// A session opened here stays open until RenameProject or Dispose releases it.
		/// </summary>
		public PasswordInfo GetProjectPasswordInfo() {
			var projectSession = EstablishContactToProject();
			return projectSession == null ? null : PasswordInfo.For(projectSession.CurrentLibrary);
		}
		
		private void RenameProject() {
			var projectSession = EstablishContactToProject();
			if (projectSession == null)
				return;
			var library = projectSession.CurrentLibrary;
			var project = library.Project;
			try {
				// The name change and a new save id are made in one work unit; the modification
				// date is updated in a second one.
				Session.ExecuteWork(wu => {
					project.Name = ProjectName;
					project.UseNewSaveId();
				});
				var updateModificationDateAction = new ChangeEntitiesModificationDateAction(projectSession, new[] { project });
				Session.ExecuteWork(wu => updateModificationDateAction.Execute(wu));
			}finally{
				var saveProjectAction = new SaveProjectLibraryAction(library, Session, false);
				saveProjectAction.Execute(WorkUnit.CreateTransactionless());
				var updateProjectInfoAction = new UpdateProjectInfoAction(Session, project.Library, (string)null);
				updateProjectInfoAction.Execute(WorkUnit.FromAmbientTransaction());
				ReleaseProjectSession();
			}
		}

		private void ReleaseProjectSession() {
			if (NewProjectSession == null)
				return;
			// The field is cleared before disposing, so a second call finds null and does nothing.
			var temporalProjectSession = NewProjectSession;
			NewProjectSession = null;
			temporalProjectSession.Dispose();
		}

		private void ReleaseResources() {
			ReleaseProjectSession();
		}

		~RenameProjectAction() {
			Dispose(false);
		}

		/// <summary>
		/// The Disposed flag makes the release run once, whether it is reached from Dispose or from
		/// the finalizer.
		/// </summary>
		private void Dispose(bool disposing) {
			if (!Disposed) {
				ReleaseResources();
				Disposed = true;
			}
		}

		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}

	}

}
