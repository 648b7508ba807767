/*
 * Creates a fresh local library under a base directory inside a required transaction. It removes a
 * leftover new-library marker file, creates the library and contents directories through the
 * LocalLibraryAction helpers, then builds the database file with the local schema and returns a
 * LocalLibrary over both.
 */
using System;
using System.IO;
using NLog;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Content;
using RENVETIX.ElsaTia.Data.Sqlite;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Data;

namespace RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle
{
    internal class CreateLocalLibraryAction : LocalLibraryAction
    {
        protected override TransactionRequirementEnum TransactionRequirement
        {
            get { return TransactionRequirementEnum.Requires; }
        }

        public CreateLocalLibraryAction(string baseDirectoryPath)
            : base(baseDirectoryPath)
        {
        }

        protected override LocalLibrary InternalExecute(BusinessActionExecuteParameters executeParameters)
        {
            var newLibraryMarkerFile = Path.Combine(BaseDirectoryPath, LibraryUpgrade.CreateNewLibraryMarkerFileName);
            if (File.Exists(newLibraryMarkerFile))
            {
                // Deleting the marker is best effort: any failure is swallowed, so library
                // creation still goes ahead.
                try
                {
                    File.Delete(newLibraryMarkerFile);
                }
                catch (Exception)
                {
                    // ignore
                }
            }

            // The folders are created before the database file is written.
            this.CreateDirectory();
            this.CreateContentsDirectory();

            var databaseFactory = new DBFactory();

            databaseFactory.CreateDatabase(DatabaseFilename, new LocalDatabaseSchema());

            // The returned library refers to the database file and contents folder that were just
            // created.
            return new LocalLibrary(DatabaseFilename, ContentsDirectoryPath);
        }
    }
}
