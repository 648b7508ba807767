/*
 * Builds a backup zip on the worker thread. PerformWork resolves the application data folder,
 * removes any file at the target path and creates a new archive. It first stores the top-level
 * .config files and the info entry, then every subfolder of the libraries folder. Each step
 * returns a BackupRestoreOperationResult, and the first non-success ends the run through Abort,
 * which deletes the partial archive. Archive and LibrariesBaseFolder are set inside PerformWork
 * and read by the store methods, so those methods depend on running within that call. Cancellation
 * is checked after each stored file, and progress advances once per top-level library folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using NLog;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Content;
using System.Linq;

namespace RENVETIX.ElsaTia.Backup.BackupEngine
{
    internal class BackupOperation : BackupRestoreOperation
    {
        private readonly String BackupFile;
        private readonly Boolean IncludeRecoveryFiles;
        readonly Logger Log = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Assigned only while the archive opened in PerformWork is alive. All store methods write
        /// through it.
        /// </summary>
        private ZipArchive Archive;

        private string LibrariesBaseFolder;

        public BackupOperation(string backupFile, bool includeRecoveryFiles)
        {
            BackupFile = backupFile;
            IncludeRecoveryFiles = includeRecoveryFiles;
        }

        /// <summary>
        /// Removal is best effort. A missing path is skipped and a failed delete is only logged, so
        /// Abort still returns its result.
        /// </summary>
        private void RemoveArchive()
        {
            if(string.IsNullOrEmpty(BackupFile) || !File.Exists(BackupFile))
                return;
            
            try
            {
                File.Delete(BackupFile);
            }
            catch(Exception e)
            {
                Log.Warn(e, "Failed to remove archive file");
            }
        }

        /// <summary>
        /// Every failure path goes through Abort, so a partial archive is removed whenever a Failed
        /// result is returned.
        /// </summary>
        private BackupRestoreOperationResult Failed(string message)
        {
            return Abort(BackupRestoreOperationResult.Failed(message));
        }

        private BackupRestoreOperationResult Canceled()
        {
            return Abort(BackupRestoreOperationResult.Cancelled());
        }

        private BackupRestoreOperationResult Abort(BackupRestoreOperationResult result)
        {
            RemoveArchive();

            return result;
        }

        protected override BackupRestoreOperationResult PerformWork()
        {
            if(String.IsNullOrEmpty(BackupFile))
                return Failed("The filename is not good".NlsNeutral());

            LibrariesBaseFolder = GetLibrariesBaseFolder();

            if(string.IsNullOrEmpty(LibrariesBaseFolder))
                return Failed("Failed to retrieve libraries base folder".NlsNeutral());

            try
            {
                // Any old file is removed first, because ZipArchiveMode.Create opens the path as a
                // new file and fails if one already exists.
                File.Delete(BackupFile);

                BackupRestoreOperationResult result = null;

                using(var archive = ZipFile.Open(BackupFile, ZipArchiveMode.Create))
                {
                    Archive = archive;

                    result = StoreConfiguration();

                    if(result.Status != BackupRestoreOperationStatus.Succeeded)
                    {
                        // The archive is disposed before Abort so the file is closed when
                        // RemoveArchive tries to delete it.
                        archive.Dispose();
                        return Abort(result);
                    }

                    result = StoreLibraries();

                    if(result.Status != BackupRestoreOperationStatus.Succeeded)
                    {
                        archive.Dispose();
                        return Abort(result);
                    }
                }
            }
            catch(Exception e)
            {
                // Exceptions from the delete, the open or the store steps all end here. Failed
                // then removes whatever file was created.
                Log.Warn(e, $"Failed to create backup file {BackupFile}");

                return Failed("Failed to create backup file".NlsNeutral());
            }

            return BackupRestoreOperationResult.Succeeded();
        }

        /// <summary>
        /// Returns the application data folder, or null when it is unknown or, with mustExist, does
        /// not exist. Both the .config files and the libraries folder are read beneath it.
        /// </summary>
        internal static string GetLibrariesBaseFolder(bool mustExist = true)
        {
            string localAppDataFolder = FolderManager.Current.SpecialFolderATLASAppData(false);

            if(string.IsNullOrEmpty(localAppDataFolder) || (mustExist && !Directory.Exists(localAppDataFolder)))
                return null;
            
            return localAppDataFolder;
        }

        private BackupRestoreOperationResult StoreConfiguration()
        {
            var folder = new DirectoryInfo(LibrariesBaseFolder);

            // Only .config files directly in the base folder are stored, each as a root-level
            // entry under its own name. The first file that fails ends the step with a Failed
            // result.
            foreach(var file in folder.GetFiles("*.config".NlsNeutral()))
            {
                try
                {
                    using(Stream fileStream = file.OpenRead())
                    using(Stream entryStream = Archive.CreateEntry(file.Name).Open())
                        fileStream.CopyTo(entryStream);
                }
                catch(Exception error)
                {
                    Log.Warn(error, $"Failed to store configuration file {file.Name}");

                    return BackupRestoreOperationResult.Failed("Failed to store configuration file".NlsNeutral());
                }
            }

            // The info entry is written after the config files, and only if no cancel has been
            // requested.
            if(!IsCancelled)
                new BackupInfo(BackupRestoreOperation.Version, LibrariesBaseFolder).WriteTo(Archive);

            if(!IsCancelled)
                return BackupRestoreOperationResult.Succeeded();

            return BackupRestoreOperationResult.Cancelled();
        }

        private BackupRestoreOperationResult StoreLibraries()
        {
            // The folder on disk is LibrariesBaseFolderName beneath the base folder. In the
            // archive, each folder is placed under LibrariesBaseFolderNameOnArchive.
            var localFolder = new DirectoryInfo(Path.Combine(LibrariesBaseFolder, LibrariesBaseFolderName));

            if(!localFolder.Exists)
                return BackupRestoreOperationResult.Failed("Libraries folder not found".NlsNeutral());

            var folders = localFolder.GetDirectories();
            var totalFolders = folders.Length;
            var processedFolders = 0;

            foreach(var folder in folders)
            {
                processedFolders++;

                // Files in the "Local" folder are always kept. In other top-level folders, files
                // whose names contain '_' are skipped unless recovery files were requested.
                var isLocal = folder.Name.Equals("Local".NlsNeutral(), StringComparison.OrdinalIgnoreCase);

                var result = StoreLibrariesContent(folder, new[]
                {
                    LibrariesBaseFolderNameOnArchive, folder.Name,
                }, !isLocal && !IncludeRecoveryFiles);
                // Progress is set even when the folder failed. For example, after the second of
                // five folders it reads 2 of 5.
                SetProgress(processedFolders, totalFolders);

                if(result.Status != BackupRestoreOperationStatus.Succeeded)
                    return result;
            }

            return BackupRestoreOperationResult.Succeeded();
        }

        private BackupRestoreOperationResult StoreLibrariesContent(DirectoryInfo dir,
                                                                   String[]      pathComponents,
                                                                   Boolean       ignoreAuxFiles)
        {
            foreach(var file in dir.GetFiles())
            {
                var result = StoreLibrariesContent(file, pathComponents, ignoreAuxFiles);

                if(result.Status != BackupRestoreOperationStatus.Succeeded)
                    return result;
            }

            foreach(var subDir in dir.GetDirectories())
            {
                // Subfolders are passed false, so the underscore filter applies only to files
                // lying directly in a top-level folder.
                var result = StoreLibrariesContent(subDir, AddPathComponent(pathComponents, subDir.Name), false);

                if(result.Status != BackupRestoreOperationStatus.Succeeded)
                    return result;
            }

            return BackupRestoreOperationResult.Succeeded();
        }

        private BackupRestoreOperationResult StoreLibrariesContent(FileInfo @file,
                                                                   String[] pathComponents,
                                                                   Boolean  ignoreAuxFiles)
        {
            // For example, "a_b.lib" is skipped and counts as success when ignoreAuxFiles is set.
            if(ignoreAuxFiles && @file.Name.Contains('_'))
                return BackupRestoreOperationResult.Succeeded();

            var zipPath = CreateZipPath(AddPathComponent(pathComponents, @file.Name));

            try
            {
                Archive.CreateEntryFromFile(@file.FullName, zipPath);
            }
            catch(Exception error)
            {
                Log.Warn(error, $"Failed to store file {file.Name}");

                return BackupRestoreOperationResult.Failed("Failed to store file".NlsNeutral());
            }

            // The Cancelled result travels back up through every caller to PerformWork, which
            // aborts and removes the archive.
            if(!IsCancelled)
                return BackupRestoreOperationResult.Succeeded();

            return BackupRestoreOperationResult.Cancelled();
        }

        private static string CreateZipPath(String[] pathComponents)
        {
            // Joins the components with '/'. For example, {"Libraries", "Local", "a.lib"} gives
            // "Libraries/Local/a.lib".
            return pathComponents.Aggregate(String.Empty, (seed, comp) => seed == String.Empty ? comp : seed + "/".NlsNeutral() + comp);
        }

        private static String[] AddPathComponent(String[] pathComponents, String extraComponent)
        {
            // Returns a new array, so sibling calls that share the parent's array do not see each
            // other's components.
            return new List<String>(pathComponents) { extraComponent }.ToArray();
        }
    }
}
