using System.IO;
using RENVETIX.ElsaTia.Data.Sqlite;
using RENVETIX.ElsaTia.Model.Data;

namespace RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle
{
    /// <summary>
    /// Opens the local library under the given libraries base directory, bringing its database up
    /// to the current schema version. A missing base directory (<see cref="BaseDirectoryDoesNotExistError"/>)
    /// or a missing library folder or database (<see cref="InvalidLibraryDirectoryStructureError"/>)
    /// tells the caller to create a new library instead; a database that this program version
    /// cannot use gives <see cref="IncompatibleLocalLibraryVersionError"/>.
    /// </summary>
    public class LoadLocalLibraryAction : LocalLibraryAction
    {
        public LoadLocalLibraryAction(string baseDirectoryPath)
            : base(baseDirectoryPath)
        {
        }

        /// <summary>
        /// Loading only touches the local database, with or without a transaction of the caller.
        /// </summary>
        protected override TransactionRequirementEnum TransactionRequirement => TransactionRequirementEnum.Supports;

        protected override void InternalCheckRules()
        {
            base.InternalCheckRules();
            if (!Directory.Exists(BaseDirectoryPath))
            {
                return; // reported by the base check
            }

            if (!Directory.Exists(DirectoryPath) || !File.Exists(DatabaseFilename))
            {
                ValidationErrors.Add(new InvalidLibraryDirectoryStructureError());
                return;
            }

            if (!LocalDatabaseSchema.CheckCurrentVersion(DatabaseFilename))
            {
                ValidationErrors.Add(new IncompatibleLocalLibraryVersionError());
            }
        }

        protected override LocalLibrary InternalExecute(BusinessActionExecuteParameters executeParameters)
        {
            // A compatible database of an older schema version is updated step by step.
            LocalDatabaseSchema.Update(DatabaseFilename);
            this.CreateContentsDirectory();
            return new LocalLibrary(DatabaseFilename, ContentsDirectoryPath);
        }
    }
}
