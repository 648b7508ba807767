using System;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Async;
using RENVETIX.ElsaTia.Model.BusinessModel.Management.Users;
using RENVETIX.ElsaTia.Model.BusinessModel.Projects;
using RENVETIX.ElsaTia.Model.BusinessModel.Projects.Merge;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Tags.QdcCodebook
{
	/// <summary>
	/// Imports the codebook into a temporary project and merges it into the master project;
	/// disposing deletes the temporary project folder.
	/// </summary>
	public class MergeCodebookToProjectAction : ApplicationBusinessAction<bool, NoExecuteParameters>, IDisposable
	{
		private ProjectSession MasterProjectSession;
		public ProjectSession TemporaryCodebookProjectSession { get; private set; }

		ImportCodebookParameters ImportCodebookParameters { get; }

		IWorkClient WorkClient { get; }

		private ImportCodebookAction ImportCodebookAction { get; set; }

		private bool Disposed;

		public MergeCodebookToProjectAction(ApplicationSession applicationSession
				, ProjectSession masterProjectSession
				, ImportCodebookParameters parameters
				, IWorkClient workClient)
			: base(applicationSession)
		{
			Contract.RequiresNotNull(masterProjectSession, nameof(masterProjectSession));
			Contract.RequiresNotNull(parameters, nameof(parameters));

			MasterProjectSession = masterProjectSession;
			ImportCodebookParameters = parameters;
			WorkClient = workClient;
		}

		/// <summary>
		/// Set only during preparation, so the temporary import runs at most once per action.
		/// </summary>
		private bool HasBeenValidated => ImportCodebookAction != null;

		void PrepareTemporaryCodebookImport()
		{
			if (HasBeenValidated)
				return;

			// Reuses a user with the same id in the temporary library or creates one, so ownership
			// matches the master project's users.
			Func<ProjectSession, User, User> cloneUserFunction = (projectSession, originalUser) =>
				{
					var userId = originalUser.Id;
					// ... either retrieve the user with the same ID or create a new user with the desired ID
					var user = projectSession.CurrentLibrary.GetUser(userId);
					if (user is null)
					{
						var userName = BusinessDefaults.GetUsernameForId(userId) ?? originalUser.Name;

						var namingRule = new UserNamingRule(() => projectSession.CurrentLibrary.Users)
						{
							Name = userName
						};
						var rootUser = projectSession.CurrentLibrary.RootUser;

						user = User.Recreate(userId, namingRule.ConformingName, rootUser);
						user.RecordCreation(rootUser, BusinessDefaults.DefaultDateTime);

						projectSession.CurrentLibrary.AddUser(user);
						if (projectSession.Project is not null)
						{
							user.Project = projectSession.Project;
						}
					}
					return user;
				};

			Func<ProjectSession, User> getOwnerFunction = (projectSession)
				=> cloneUserFunction(projectSession, MasterProjectSession.Project.Owner);

			Func<ProjectSession, User> getCreatorFunction = (projectSession)
				=> cloneUserFunction(projectSession, MasterProjectSession.Project.Creator);

			Func<ProjectSession, User> getModifierFunction = (projectSession)
				=> null; // set to null because when new tags are merged into the codebook, they would otherwise cause a change in modifier

			Project tempProject = null;
			// Create a temporary project with the same owner, creation and modification info as the master project
			Session.ExecuteWork(wu =>
			{
				// Sanity checks are turned off for the work unit that builds the temporary
				// project.
				wu.RequestedSanityCheck = WorkUnit.SanityCheck.None;

				var importProjectSession =
						CreateProjectAction.CreateImportProjectSession(
								wu,
								Session
							   , null
							   , string.Empty // name
							   , getOwnerFunction
							   , DateTime.Now  // creationTimestamp
							   , getCreatorFunction  // creator
							   , null  // modificationTimestamp
							   , getModifierFunction  // modifier = null to avoid changes in existing tags
							   , 0  // "schemaVersion"   number has no meaning because codebook is turned into a project
							   , null // userInterfaceID,
							   , false);

				// Actual codebook import is performed exactly as it would be for regular codebook import
				// The only exception is that the project is imported not to default location to avoid conflicts with regular project number format
				ImportCodebookAction = new ImportCodebookAction(importProjectSession, ImportCodebookParameters)
						{ WorkClient = WorkClient };

				// Ignore workunit used for a the main function code because we need another invironment for the temporary project
				if (ImportCodebookAction.IsValid() && ImportCodebookAction.Execute(wu))
					tempProject = importProjectSession.Project;
			});

			if(tempProject is not null)
				TemporaryCodebookProjectSession = Session.GetProjectSession(tempProject);
		}

		protected override TransactionRequirementEnum TransactionRequirement
				=> TransactionRequirementEnum.Supports;

		protected override void InternalCheckRules()
		{
			base.InternalCheckRules();

			if (HasBeenValidated)
				return;

			PrepareTemporaryCodebookImport();

			// Null when preparation did not create the import action, in which case no errors are
			// added.
			var validationErrors = ImportCodebookAction?.GetValidationErrors();
			if (validationErrors is not null && validationErrors.Any())
				ValidationErrors.AddRange(validationErrors);
		}

		protected override bool InternalExecute(BusinessActionExecuteParameters executeParameters)
		{
			if (!IsValid() || executeParameters.WorkUnit is null || TemporaryCodebookProjectSession is null)
				return false;

			// Override resolution lets the codebook entries replace conflicting items in the
			// master project.
			var mergeAction = new MergeProjectAction(MasterProjectSession, TemporaryCodebookProjectSession,
					ResolveType.Override, executeParameters.WorkUnit);
			mergeAction.Execute(executeParameters.WorkUnit);

			return true;
		}

		~MergeCodebookToProjectAction()
		{
			Dispose(false);
		}

		/// <summary>
		/// Runs the same cleanup from Dispose and from the finalizer, and at most once.
		/// </summary>
		void Dispose(bool disposing)
		{
			if (!Disposed)
			{
				ReleaseResources();
				Disposed = true;
			}
		}

		void ReleaseResources()
		{
			ReleaseImportProjectSession();
		}

		private void ReleaseImportProjectSession()
		{
			if (TemporaryCodebookProjectSession is null)
				return;

			ProjectSession projectSessionToDispose = TemporaryCodebookProjectSession;
			// Cleared before disposal so that a repeated release does nothing.
			TemporaryCodebookProjectSession = null;

			// The library id is read before disposal because it is needed afterwards to delete the
			// project folder.
			Guid projectId = projectSessionToDispose.CurrentLibrary.Uuid;
			projectSessionToDispose.Dispose();

			DeleteProjectAction.DeleteProjectFolder(Session, projectId);
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
