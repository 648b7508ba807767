/*
 * Decides whether a library from an earlier major version should be carried forward, and where the
 * current version's library should live. The first constructor looks for an older library, reads
 * the registered path and the current app-data folder, and if no current library exists, creates a
 * target folder and picks a temporary path beside it. ShouldPerformLibraryUpgrade combines these
 * results. The second constructor starts from a given older base path instead and proposes a new
 * folder beside it that does not clash with an existing one.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Content;
using System;
using System.IO;
using static RENVETIX.ElsaTia.Common.AtlasRegistry;

namespace RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle
{
    public class LibraryUpgrade
    {
        /// <summary>
        /// Records one version's folder layout as reported by a FolderManager; the detection loop
        /// sets Exists after construction.
        /// </summary>
        private class LibraryVersionInfo
        {
            public string BasePath { get; }
            public string DefaultBasePath { get; }
            public string LibraryVersion { get; }
            public string LibrarySubFolderName { get; }
            public string LibraryPath { get; }

            public bool Exists { get; set; }

            public LibraryVersionInfo(FolderManager folderManager, string libraryBasePath = null)
            {
                // A given base path replaces the version's app-data folder, but DefaultBasePath
                // still comes from the manager, so the two can be compared later to spot a default
                // location.
                BasePath = libraryBasePath ?? folderManager.SpecialFolderATLASAppData();
                DefaultBasePath = folderManager.SpecialFolderATLASAppDataDefault();
                LibraryVersion = folderManager.MajorVersion.ToString();
                LibrarySubFolderName = folderManager.LibrariesSubFolderName;
                LibraryPath = Path.Combine(BasePath, LibrarySubFolderName);
            }
        }

        public bool CurrentVersionLibraryExists { get; private set; }

        public static string CurrentLibraryVersion => Globals.VersionMajor;
        public string CurrentLibrarySubFolderName { get; private set; }

        /// <summary>
        /// All the Older* values read the same detected snapshot and return an empty string when no
        /// older library was found.
        /// </summary>
        public bool OlderVersionLibraryExists => OlderLibraryVersionInfo != null;
        public string OlderVersionBasePath => OlderLibraryVersionInfo?.BasePath ?? string.Empty;
        public string OlderVersionLibraryPath => OlderLibraryVersionInfo?.LibraryPath ?? string.Empty;
        public string OlderVersionDefaultBasePath => OlderLibraryVersionInfo?.DefaultBasePath ?? string.Empty;
        public string OldVersionLibrarySubFolderName => OlderLibraryVersionInfo?.LibrarySubFolderName ?? string.Empty;
        public string OlderLibraryVersion => OlderLibraryVersionInfo?.LibraryVersion ?? string.Empty;
        private LibraryVersionInfo OlderLibraryVersionInfo = null;


        /// <summary>
        /// True only if no current library exists, no library path is registered, a current base
        /// folder could be set up, and an older library was detected.
        /// </summary>
        public bool ShouldPerformLibraryUpgrade =>
                                        !CurrentVersionLibraryExists &&
                                        string.IsNullOrEmpty(RegisteredLibraryPath) &&
                                        !string.IsNullOrEmpty(CurrentVersionBasePath) &&
                                        OlderVersionLibraryExists;
        public string TempDirectory { get; private set; }

        /// <summary>
        /// This marker file is looked for directly in the base path, not in the library subfolder.
        /// </summary>
        public static string CreateNewLibraryMarkerFileName = "PleaseCreateNewLibrary.txt";

        private void DetectOlderLibraries(string libraryBasePath = null)
        {
            // Cleared first so that a run which finds nothing does not keep an older result.
            OlderLibraryVersionInfo = null;
            FolderManager.WithManagersForOlderVersionsDownTo8DoWhile(
                    folderManager =>
                    {
                        LibraryVersionInfo olderVersionInfo = new LibraryVersionInfo(folderManager, libraryBasePath);
                        olderVersionInfo.Exists = LibraryExists(olderVersionInfo.BasePath, olderVersionInfo.LibrarySubFolderName);
                        if (olderVersionInfo.Exists)
                        {
                            OlderLibraryVersionInfo = olderVersionInfo;
                        }
                        // The callback's result is the loop condition: it returns true while
                        // nothing has been found and false for a version whose library exists,
                        // after storing that version.
                        return !olderVersionInfo.Exists;
                    }
                );
        }

        public string CurrentVersionBasePath { get; private set; } = string.Empty;

        public string CurrentVersionLibraryPath { get; private set; } = string.Empty;
        public string RegisteredLibraryPath { get; private set; } = string.Empty;

        public LibraryUpgrade()
        {
            DetectOlderLibraries();

            // This must be read before CreateCurrentLibraryDirectory runs, because
            // AssembleCurrentLibraryDirectoryPath returns empty when a path is registered.
            RegisteredLibraryPath = FolderManager.Current.GetLibraryRootPathFromRegistry();
            CurrentLibrarySubFolderName = FolderManager.Current.LibrariesSubFolderName;
            CurrentVersionBasePath = FolderManager.Current.SpecialFolderATLASAppData();
            CurrentVersionLibraryPath = Path.Combine(CurrentVersionBasePath, CurrentLibrarySubFolderName);
            CurrentVersionLibraryExists = LibraryExists(CurrentVersionBasePath, FolderManager.Current.LibrariesSubFolderName);

            if (!CurrentVersionLibraryExists)
            {
                // If both creation attempts fail, the base path becomes empty, no temp path is
                // built and ShouldPerformLibraryUpgrade stays false.
                CurrentVersionBasePath = CreateCurrentLibraryDirectory();
                CurrentVersionLibraryPath = Path.Combine(CurrentVersionBasePath, CurrentLibrarySubFolderName);
                if (!string.IsNullOrEmpty(CurrentVersionBasePath))
                {
                    AssembleTempDirectoryPath();
                }
            }
        }

        public LibraryUpgrade(string olderLibraryPath)
        {
            // The registry is not read here, so RegisteredLibraryPath stays empty and
            // CurrentVersionLibraryExists stays false. ProposedUpgradeLibraryPath works from
            // OlderVersionBasePath, so an older library must be detected under the given path.
            DetectOlderLibraries(olderLibraryPath);

            CurrentLibrarySubFolderName = FolderManager.Current.LibrariesSubFolderName;
            CurrentVersionBasePath = ProposedUpgradeLibraryPath();
            CurrentVersionLibraryPath = Path.Combine(CurrentVersionBasePath, CurrentLibrarySubFolderName);

            AssembleTempDirectoryPath();
        }

        /// <summary>
        /// Returns empty when a path is registered or no older library exists; otherwise it derives
        /// a folder next to, or inside, the older base path.
        /// </summary>
        private string AssembleCurrentLibraryDirectoryPath()
        {
            if (!string.IsNullOrEmpty(RegisteredLibraryPath))
            {
                return string.Empty;
            }
            if (!OlderVersionLibraryExists)
            {
                return string.Empty;
            }
            string libraryParent = Directory.GetParent(OlderLibraryVersionInfo.BasePath)?.FullName;
            string newSubDirName = FolderManager.Current.AtlasSubFolderName;
            // For an older library in its default location, the new folder is a sibling named
            // after AtlasSubFolderName.
            if (OlderVersionBasePath == OlderVersionDefaultBasePath)
            {
                return Path.Combine(libraryParent, newSubDirName);
            }
            // For a drive root, GetParent gives nothing usable, so the new folder goes inside the
            // root instead.
            if (OlderVersionBasePath == Path.GetPathRoot(OlderVersionBasePath))
            {
                return Path.Combine(OlderVersionBasePath, newSubDirName);
            }
            string olderLibrarySubDirName = Path.GetFileName(OlderVersionBasePath);
            // Example: with older version 9 and current 10, a base "D:\Data\Lib 9" becomes
            // "D:\Data\Lib 10".
            string versionedSubDirName = CreateSubDirectoryNameForNewVersionBasedOnOldVersionName(olderLibrarySubDirName);
            return Path.Combine(libraryParent, versionedSubDirName);
        }

        private string CreateCurrentLibraryDirectory()
        {
            string libraryPath = AssembleCurrentLibraryDirectoryPath();
            libraryPath = EnsurePathExists(libraryPath);
            if (!string.IsNullOrEmpty(libraryPath))
            {
                return libraryPath;
            }
            // Falls back to the current app-data folder when the derived path is empty or cannot
            // be created.
            libraryPath = EnsurePathExists(FolderManager.Current.SpecialFolderATLASAppData());
            if (string.IsNullOrEmpty(libraryPath))
            {
                return string.Empty;
            }
            return libraryPath;
        }

        /// <summary>
        /// Only the base path changes; CurrentVersionLibraryPath and TempDirectory keep the values
        /// they had before.
        /// </summary>
        public void ResetLibraryBasePath(string basePath)
        {
            CurrentVersionBasePath = basePath;
        }

        /// <summary>
        /// Returns empty or existing paths unchanged, creates missing ones, and turns any creation
        /// failure into an empty string.
        /// </summary>
        private string EnsurePathExists(string desiredLibraryPath)
        {
            if (string.IsNullOrEmpty(desiredLibraryPath))
            {
                return desiredLibraryPath;
            }
            if (Directory.Exists(desiredLibraryPath))
            {
                return desiredLibraryPath;
            }
            try
            {
                Directory.CreateDirectory(desiredLibraryPath);
            }
            catch (Exception)
            {
                return string.Empty;
            }
            return desiredLibraryPath;
        }

        /// <summary>
        /// Example: base "D:\Data\Lib" with current 10 gives "D:\Data\Lib 10"; if that exists, it
        /// tries "Lib 10.1", then "Lib 10.2", and so on until a name is free.
        /// </summary>
        private string ProposedUpgradeLibraryPath()
        {
            string libraryParent = Directory.GetParent(OlderVersionBasePath).FullName;
            string olderLibrarySubDirName = Path.GetFileName(OlderVersionBasePath);
            string suffix = $" {CurrentLibraryVersion}";
            if (!olderLibrarySubDirName.EndsWith(suffix))
            {
                olderLibrarySubDirName += suffix;
            }
            string proposedDirPath = Path.Combine(libraryParent, olderLibrarySubDirName);
            if (Directory.Exists(proposedDirPath))
            {
                var nameFormat = "{0}.{1}";
                int suffixIndex = 1;
                proposedDirPath = Path.Combine(libraryParent, string.Format(nameFormat, olderLibrarySubDirName, suffixIndex));
                while (Directory.Exists(proposedDirPath))
                {
                    ++suffixIndex;
                    proposedDirPath = Path.Combine(libraryParent, string.Format(nameFormat, olderLibrarySubDirName, suffixIndex));
                }
            }
            return proposedDirPath;
        }

        /// <summary>
        /// A library counts as present when the root and subfolder exist and either
        /// Local\Local.sqlite exists, or the Local folder is missing and the marker file sits in
        /// the root.
        /// </summary>
        private bool LibraryExists(string libraryRootPath, string librarySubDirectory)
        {
            string libraryPath = libraryRootPath;
            if (!Directory.Exists(libraryPath))
            {
                return false;
            }
            libraryPath = Path.Combine(libraryPath, librarySubDirectory);
            if (!Directory.Exists(libraryPath))
            {
                return false;
            }
            libraryPath = Path.Combine(libraryPath, "Local");
            if (!Directory.Exists(libraryPath))
            {
                if (File.Exists(Path.Combine(libraryRootPath, CreateNewLibraryMarkerFileName)))
                {
                    return true;
                }
            }
            else
            {
                libraryPath = Path.Combine(libraryPath, "Local.sqlite");
                return File.Exists(libraryPath);
            }
            return false;
        }

        /// <summary>
        /// Only builds a random sibling path of the base folder; nothing is created on disk here.
        /// </summary>
        private void AssembleTempDirectoryPath()
        {
            string parentDirectory = Directory.GetParent(CurrentVersionBasePath).FullName;
            string tempDirName = Path.GetRandomFileName();
            TempDirectory = Path.Combine(parentDirectory, tempDirName);
        }

        /// <summary>
        /// With older 9 and current 10: "Lib.9" becomes "Lib.10", "Lib 9" becomes "Lib 10", "Lib9"
        /// becomes "Lib10", and any other name such as "Lib" gets ".10" appended.
        /// </summary>
        private string CreateSubDirectoryNameForNewVersionBasedOnOldVersionName(string oldVersionSubDirectoryName)
        {
            string versionStringFormat = ".{0}";
            string spaceVersionStringFormat = " {0}";
            string oldVersionSuffix = string.Format(versionStringFormat, OlderLibraryVersion);
            string newVersionSuffix = string.Format(versionStringFormat, CurrentLibraryVersion);
            if (oldVersionSubDirectoryName.EndsWith(oldVersionSuffix))
            {
                return oldVersionSubDirectoryName.Substring(0, oldVersionSubDirectoryName.Length - oldVersionSuffix.Length) + newVersionSuffix;
            }
            oldVersionSuffix = string.Format(spaceVersionStringFormat, OlderLibraryVersion);
            newVersionSuffix = string.Format(spaceVersionStringFormat, CurrentLibraryVersion);
            if (oldVersionSubDirectoryName.EndsWith(oldVersionSuffix))
            {
                return oldVersionSubDirectoryName.Substring(0, oldVersionSubDirectoryName.Length - oldVersionSuffix.Length) + newVersionSuffix;
            }
            if (oldVersionSubDirectoryName.EndsWith(OlderLibraryVersion))
            {
                return oldVersionSubDirectoryName.Substring(0, oldVersionSubDirectoryName.Length - OlderLibraryVersion.Length) + CurrentLibraryVersion;
            }
            return oldVersionSubDirectoryName + string.Format(versionStringFormat, CurrentLibraryVersion);

        }


    }
}
