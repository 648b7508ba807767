using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.IO;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Content;
using RENVETIX.ElsaTia.Data.Sqlite;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Data;

namespace RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle
{
	/// <summary>
	/// Provides the base class for creating, opening, saving, or closing a
	/// project library. Defines the base behavior which can be extended
	/// to provide further functionality specific to each case.
	/// </summary>
	public abstract class ProjectLibraryAction<TResult> :
		ApplicationBusinessAction<TResult, ProjectLibraryExecuteParameters>,
		LibraryExtensions.ILibraryAction
	{
		HashSet<ValidationError> LibraryExtensions.ILibraryAction.ValidationErrors => ValidationErrors;

		HashSet<ValidationWarning> LibraryExtensions.ILibraryAction.ValidationWarnings => ValidationWarnings;

		protected LibraryNamingRule Rule { get; set; }

		/// <summary>
		/// The name of the library being accessed.
		/// This name must be unique within the system and without backup
		/// or workcopy suffixes.
		///
		/// @see WorkCopyAndBackupHelpers.
		/// </summary>
		public string Name { get; }

		public string BaseDirectoryPath => Session.BaseDirectoryPath;

		public string ContentsDirectoryPath { get; }

		public string DirectoryPath { get; }

		public string DatabaseFilename { get; }

		/// <summary>
		/// Initializes a new instance of the ProjectLibraryAction class.
		/// </summary>
		public ProjectLibraryAction( ApplicationSession appSession, LibraryNamingRule rule ) : base( appSession )
		{
			// The naming rule is stored first because every derived path below reads from it; the
			// folder and database paths all sit under the session's base directory.
			Rule = rule;
			Name = Rule.ConformingName;
			DirectoryPath = Path.Combine( BaseDirectoryPath, Rule.DirectoryName );
			ContentsDirectoryPath = Path.Combine( DirectoryPath, Rule.ContentsDirectoryName );
			DatabaseFilename = Path.Combine( DirectoryPath, Rule.DatabaseName );
		}

		/// <summary>
		/// Builds the database path for another folder from the rule's name with its extension
		/// swapped in, unlike DatabaseFilename, which uses the rule's database name.
		/// </summary>
		protected string GetDatabaseFilename( string directoryPath )
		{
			return Path.ChangeExtension( Path.Combine( directoryPath, Rule.Name ), Rule.FileExtension );
		}

		/// <summary>
		/// Base rules run first; the base directory check is added on top, so derived actions
		/// inherit both.
		/// </summary>
		protected override void InternalCheckRules()
		{
			base.InternalCheckRules();
			LibraryExtensions.CheckBaseDirectoryPath( this );
		}
	}

}
