/*
 * Makes sure a project library database exists at a given path, then opens it and disposes it at
 * once, optionally reporting each stage to a startup timer. The default overload places the file
 * in the user's temp folder under a name built from a fixed prefix, a fixed token and the
 * application version string, so later runs of the same version skip the creation step.
 */
using System;
using RENVETIX.ElsaTia.Common.Diagnostics;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Data.Sqlite;
using RENVETIX.ElsaTia.Common.Content;
using System.IO;
using RENVETIX.ElsaTia.Model.Data;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle
{
	public static class ProjectLibraryAssemmblyPreloader
	{
		public static void PreloadAssemblies()
		{
			// A null literal cannot convert to Guid, so this resolves to the timer-only overload.
			PreloadAssemblies( null );
		}

		public static void PreloadAssemblies(
			IStartupTimer startupTimer = null )
		{
			// Any exception from building the path or from preloading is caught and discarded.
			try
			{
				string tempDir = FolderManager.Current.SpecialFolderUserTemp( false );

				const string dbNamePrefix = "Atl";

				// Including the version string gives each application version its own file rather
				// than reusing one made by another version.
				string preloadDBName = dbNamePrefix + "_832BCF5D64E7452C8D612225223D6DFE_" + ApplicationInformation.VersionString + ".sqlite";
				string preloadDBPath = Path.Combine( tempDir, preloadDBName );

				Guid preloadLibraryUuid = new Guid( 1493249464, 36253, 17246, 151, 202, 175, 211, 192, 219, 176, 183 );

				PreloadAssemblies( preloadLibraryUuid, preloadDBPath, tempDir, startupTimer );
			}
			catch( Exception )
			{
			}
		}

		public static void PreloadAssemblies(
			Guid libraryUuid,
			string databaseFilename,
			string contentsDirectoryPath,
			IStartupTimer startupTimer = null )
		{
			if( startupTimer != null )
				startupTimer.Enter( "ProjectLibraryAssemmblyPreloader", "PreloadAssemblies" );

			// Creation runs only when the file is missing. DBFactory writes the schema first, then
			// ProjectLibrary.Create builds the library in it and the result is disposed
			// immediately.
			if( File.Exists( databaseFilename ) == false )
			{
				DBFactory dbFactory = new DBFactory();
				Guid rootUserId = BusinessDefaults.RootUserId;

				dbFactory.CreateDatabase( databaseFilename, new ProjectDatabaseSchema() );

				if( startupTimer != null )
					startupTimer.Completed( "ProjectLibraryAssemmblyPreloader", "PreloadAssemblies", "CreateDatabase" );

				using( ProjectLibrary.Create( libraryUuid, databaseFilename, contentsDirectoryPath, null, rootUserId ) )
				{
					if( startupTimer != null )
						startupTimer.Completed( "ProjectLibraryAssemmblyPreloader", "PreloadAssemblies", "Create" );
				}
			}

			// Open runs on every call, whether the file was just created or already existed.
			using( ProjectLibrary.Open( libraryUuid, databaseFilename, contentsDirectoryPath, null, BusinessDefaults.RootUserId, false, null ) )
			{
				if( startupTimer != null )
					startupTimer.Completed( "ProjectLibraryAssemmblyPreloader", "PreloadAssemblies", "Open" );
			}
		}
	}
}
