using System;
using System.IO;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Data;

namespace RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle
{
	/// <summary>
	/// Opens the project library with the given id from the library folder of the application
	/// session and loads its objects. The caller owns the returned library and disposes it (or
	/// hands it to a project session that does).
	/// </summary>
	public class LoadProjectLibraryAction : ProjectLibraryAction<ProjectLibrary>
	{
		public LoadProjectLibraryAction(Guid projectLibraryUuid, ApplicationSession appSession)
			: base(appSession, new LibraryNamingRule(projectLibraryUuid))
		{
		}

		/// <summary>
		/// When true (the default), loading checks that the library's root user is present.
		/// </summary>
		public bool TestRootUser { get; set; } = true;

		/// <summary>
		/// Loading reads the library's own database, so it works with or without a transaction of
		/// the caller.
		/// </summary>
		protected override TransactionRequirementEnum TransactionRequirement => TransactionRequirementEnum.Supports;

		/// <summary>
		/// Besides the base directory check, the library's database file must exist.
		/// </summary>
		protected override void InternalCheckRules()
		{
			base.InternalCheckRules();
			if (!File.Exists(DatabaseFilename))
			{
				ValidationErrors.Add(new InvalidProjectFileError());
			}
		}

		protected override ProjectLibrary InternalExecute(BusinessActionExecuteParameters executeParameters)
		{
			return ProjectLibrary.Open(Rule.Uuid, DatabaseFilename, ContentsDirectoryPath, null, BusinessDefaults.RootUserId, TestRootUser);
		}

		/// <summary>
		/// Loads the library outside of any transaction; <paramref name="startupParameters"/> are
		/// passed to the execution as part of the opening of a project.
		/// </summary>
		/// <exception cref="BusinessActionValidationException">The library cannot be loaded.</exception>
		public static ProjectLibrary Load(Guid projectLibraryUuid, ApplicationSession appSession, ProjectSessionStartupParameters startupParameters = default)
		{
			var action = new LoadProjectLibraryAction(projectLibraryUuid, appSession);
			return action.Execute(WorkUnit.CreateTransactionless(), new ProjectLibraryExecuteParameters(startupParameters));
		}

		/// <summary>
		/// Loads the library outside of any transaction; <paramref name="testRootUser"/> false skips
		/// the root user check (for diagnostics of damaged libraries).
		/// </summary>
		public static ProjectLibrary Load(Guid projectLibraryUuid, ApplicationSession appSession, bool testRootUser)
		{
			var action = new LoadProjectLibraryAction(projectLibraryUuid, appSession) { TestRootUser = testRootUser };
			return action.Execute(WorkUnit.CreateTransactionless());
		}

		/// <summary>
		/// Loads the library for reading its contents (project information, previews); the caller
		/// disposes it after use.
		/// </summary>
		public static ProjectLibrary LoadForRead(Guid projectLibraryUuid, ApplicationSession appSession)
		{
			return Load(projectLibraryUuid, appSession, true);
		}
	}
}
