/*
 * Restores a project library's database file from candidate copies in the library's own folder.
 * Work copies are tried first and backups second. Within each group, empty files are deleted and
 * the non-empty file with the newest Created value is moved over the database file. If neither
 * group yields a copy, the database file is deleted and the action returns false. The action
 * declares that it must not run inside a transaction.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle {
    public class RepairProjectLibraryAction : ProjectLibraryAction<bool> {
        public Guid ProjectLibraryId { get; }
        public RepairProjectLibraryAction(Guid projectLibraryUuid, ApplicationSession appSession) : base(appSession, new LibraryNamingRule(projectLibraryUuid)) {
            ProjectLibraryId = projectLibraryUuid;
        }
        protected override TransactionRequirementEnum TransactionRequirement => TransactionRequirementEnum.Prohibits;

        protected override bool InternalExecute(BusinessActionExecuteParameters executeParameters) {
            // Backups are consulted only when no work copy could be moved into place.
            bool repaired = ReplaceDatabaseFile(GetWorkCopyFiles());
            if(!repaired) {
                repaired = ReplaceDatabaseFile(GetBackupFiles());
            }
            // Reached only after both groups failed.
            if(!repaired) {
                DeleteDatabaseFile(DatabaseFilename);
            }
            return repaired;
        }
        string[] GetWorkCopyFiles() {
            // The Guid in "N" format is 32 hex digits without hyphens, so the folder name has no
            // dashes.
            var projectLibraryDirectory = Path.Combine(BaseDirectoryPath, ProjectLibraryId.ToString("N".NlsNeutral())); 
            if(!Directory.Exists(projectLibraryDirectory)) {
                return Array.Empty<string>();
            }
            // Candidates are told apart only by the "_WC_" or "_B_" part of the file name.
            return Directory.GetFiles(projectLibraryDirectory, "*_WC_*.sqlite".NlsNeutral());
        }
        string[] GetBackupFiles() {
            var projectLibraryDirectory = Path.Combine(BaseDirectoryPath, ProjectLibraryId.ToString("N".NlsNeutral()));
            if(!Directory.Exists(projectLibraryDirectory)) {
                return Array.Empty<string>();
            }
            return Directory.GetFiles(projectLibraryDirectory, "*_B_*.sqlite".NlsNeutral());
        }
        bool ReplaceDatabaseFile(string[] files) {
            if(files.Length == 0) {
                return false;
            }
            var info = files.Select(wc => new DatabaseFileInfo(wc)).ToList();
            var validInfo = new List<DatabaseFileInfo>();
            foreach(DatabaseFileInfo databaseFileInfo in info) {
                // A zero-length copy is removed from disk so later repairs will not see it again.
                if(databaseFileInfo.FileSize == 0) {
                    DeleteDatabaseFile(databaseFileInfo.FilePath);
                    continue;
                }
                validInfo.Add(databaseFileInfo);
            }
            if(validInfo.Count == 0) {
                return false;
            }
            // Given two valid copies with Created values of 10:00 and 11:00, the 11:00 copy is the
            // one moved.
            validInfo = validInfo.OrderByDescending(i => i.Created).ToList();
            DatabaseFileInfo? databaseFileInfo1 = validInfo.FirstOrDefault();
            return databaseFileInfo1 != null && RepairDatabaseFileUsing(databaseFileInfo1);
        }

        bool RepairDatabaseFileUsing(DatabaseFileInfo databaseFileInfo) {
            bool repaired = false;
            try {
                // File.Move throws when the target exists, so the old file is removed first.
                File.Delete(DatabaseFilename);
                File.Move(databaseFileInfo.FilePath, DatabaseFilename);
                repaired = true;
            } catch(Exception) {
                repaired = false;
            }
            return repaired;
        }
        /// <summary>
        /// Best effort: errors from the delete are swallowed.
        /// </summary>
        void DeleteDatabaseFile(string path) {
            if(File.Exists(path)) {
                try {
                    File.Delete(path);
                } catch(Exception) {
                }
            }
        }
    }
}
