/*
 * Resolves the folders the application uses for each major version: Windows special folders,
 * versioned app-data, library, license-cache, log and temp folders, and registry overrides. One
 * instance per version is created lazily and cached. Creating the instance for the current version
 * may copy the roaming license cache forward from the newest older version that has one. Paths can
 * begin with placeholder roots such as <atlappdata>. ExpandSpecialPathName resolves these against
 * a table built in the constructor, and CreateRelativePath produces them by picking the closest
 * matching root. The temp folder is verified once with a probe file and then cached.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Principal;
using Microsoft.Win32.SafeHandles;
using System.Threading;
using System.Diagnostics;
using RENVETIX.ElsaTia.Native;
using System.Globalization;

namespace RENVETIX.ElsaTia.Common.Content
{
    /// <summary>
    /// Finds the appropriate Directory 
    /// for system-wide values
    /// includes workarounds for MS bugs
    /// </summary>
	public class FolderManager
    {
        /// <summary>
        /// These overrides are shared by every version's instance. SetDocumentsFolder and
        /// SetTextAnalysisFolder set them, and null or empty means the default is used.
        /// </summary>
        private static string CurrentDocumentsFolder;
        private static string CurrentTextAnalysisFolder;

        /// <summary>
        /// Maps lower-case placeholder names such as &lt;atlmyfiles&gt; to absolute folders. The
        /// map is built once in the constructor, so a later SetDocumentsFolder does not change it.
        /// </summary>
        private Dictionary<string, string> KnownSpecialPathes;
        /// <summary>
        /// Registry accessor for this instance's settings. Legacy instances read the current
        /// version's entries.
        /// </summary>
        private AtlasRegistry Registry;

        public const string UnversionedLibrariesSubFolderName = "Libraries";
        public const string DefaultLibrariesCloudStorage = "CloudStorage";

        /// <summary>
        /// Library and per-version product subfolder names, derived in the constructor from the
        /// version used for the registry.
        /// </summary>
        public string LibrariesSubFolderName;
        public string AtlasSubFolderName;

        /// <summary>
        /// Cached temp folder path, which stays null until SpecialFolderUserTemp has verified the
        /// folder once.
        /// </summary>
        private string TempPath;
        /// <summary>
        /// Cached registry preset. An empty string means there is no usable preset, and null means
        /// the registry has not been read yet.
        /// </summary>
        private string PresetLibraryPath;

        /// <summary>
        /// Access flag and file attribute passed to CreateFile in GetTempFileName. The unchecked
        /// cast keeps the high bit as a negative int.
        /// </summary>
        private const int GENERIC_READ = unchecked((int)0x80000000);
        private const int FILE_ATTRIBUTE_NORMAL = 0x80;

        public int MajorVersion { get; }

        /// <summary>
        /// Versions below 8 use the unversioned legacy folder layout and borrow the current
        /// version's registry.
        /// </summary>
        public bool IsLegacy => MajorVersion < 8;

		#region Instance Mangement
        /// <summary>
        /// Filled lazily by GetFolderManagerForVersion. It is declared before Current and Legacy
        /// because static initialisers run in text order, and those two fields use the cache.
        /// </summary>
        private static Dictionary<int, FolderManager> FolderManagerCache = new Dictionary<int, FolderManager>();

		/// <summary>
		/// Creating this instance may run the silent license migration.
		/// </summary>
		public static readonly FolderManager Current = GetFolderManagerForVersion(RegistryHelper.CurrentMajorVersion);

		/// <summary>
		/// Version 7 is legacy, so this instance resolves the old unversioned folders.
		/// </summary>
		public static readonly FolderManager Legacy = GetFolderManagerForVersion(7);

        /// <summary>
        /// Calls action with the library subfolder name of each version from
        /// GetAllMajorVersionsDownTo8, skipping the current one. Returns false as soon as action
        /// returns false, and true if it never does.
        /// </summary>
        public static bool WithDefaultLibrariesSubFolderNamesOfOlderVersionsDoWhile(Func<string, bool> action) {
            foreach (var majorVersion in RegistryHelper.GetAllMajorVersionsDownTo8()) {
                if (majorVersion != RegistryHelper.CurrentMajorVersion) {
                    var folderName = GetDefaultLibrariesSubFolderNameForVersion(majorVersion);
                    if (!action(folderName)) {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Versions 9 and up append their number, so 9 gives Libraries9, while 8 and below give
        /// plain Libraries.
        /// </summary>
        private static string GetDefaultLibrariesSubFolderNameForVersion(int majorVersion) {
            var result = UnversionedLibrariesSubFolderName;
            if (majorVersion >= 9) {
                result += majorVersion.ToString();
            }
            return result;
        }

        /// <summary>
        /// For example, version 9 gives ATLASti.9.
        /// </summary>
        private static string GetDefaultAtlasSubFolderNameForVersion(int majorVersion) {
            var majorVersionString = majorVersion.ToString();
            return $"ATLASti.{majorVersionString}";
        }


		/// <summary>
		/// Private, so instances come only from GetFolderManagerForVersion and its cache.
		/// </summary>
		private FolderManager(int majorVersion) {
            this.MajorVersion = majorVersion;

            // Legacy versions have no registry or folder names of their own, so they borrow the
            // current version's. MajorVersion itself keeps the requested number, so IsLegacy still
            // holds.
            var majorVersionForRegistry = MajorVersion;

            if (IsLegacy) {
				majorVersionForRegistry = RegistryHelper.CurrentMajorVersion;
            }
            
            this.Registry = AtlasRegistry.GetRegistryForMajorVersion(majorVersionForRegistry);
            
            this.LibrariesSubFolderName = GetDefaultLibrariesSubFolderNameForVersion(majorVersionForRegistry);

            this.AtlasSubFolderName = GetDefaultAtlasSubFolderNameForVersion(majorVersionForRegistry);

            // Only the current version checks for migration. Older instances created during that
            // check skip it, so the check does not restart itself.
            if (MajorVersion == RegistryHelper.CurrentMajorVersion) {
                CheckSilentLicenseMigration();
            }

            // Built last because the table reads Registry and the subfolder names set above.
            this.KnownSpecialPathes = AllSpecialPathes();
        }

        /// <summary>
        /// Check, whether we need to migrate settings
        /// </summary>
        private void CheckSilentLicenseMigration() {
            // Migration runs only when this version has no roaming license cache folder yet.
            if (!IsFirstStartOnNewMajorVersion()) {
                return;
            }
            this.CheckSilentLicenseMigration(MajorVersion - 1);
        }

        /// <summary>
        /// Walks down one version per call until it finds a version with a roaming license cache,
        /// or drops below FirstMajorVersionWithContinuousLicense. Example with current version 10
        /// and a cache only under 8: it checks 9 (missing), then 8 (found), and copies from 8.
        /// </summary>
        private void CheckSilentLicenseMigration(int majorVersionToBeChecked) {
            if (majorVersionToBeChecked < RegistryHelper.FirstMajorVersionWithContinuousLicense) {
                //stop here
                return;
            }
            // Creates and caches the older manager if needed. Its constructor skips migration
            // because that version is not the current one.
            var folderManagerForVersionToBeChecked = GetFolderManagerForVersion(majorVersionToBeChecked);
            if (folderManagerForVersionToBeChecked.RoamingLicenseCacheFolderExists()) {
                /*
                 * we have found the previous version with existing roaming folders
                 * lets copy license cache folder
                 */
                MigrateFromLicenseAndSettingsFromOlderVersion(folderManagerForVersionToBeChecked);
            }
            else {
                CheckSilentLicenseMigration(majorVersionToBeChecked - 1);
            }
        }

        /// <summary>
        /// Copies the older version's roaming license cache folder tree into this version's roaming
        /// license cache path.
        /// </summary>
        private void MigrateFromLicenseAndSettingsFromOlderVersion(FolderManager folderManagerToBeMigratedFrom) {
            var pathForCurrentVersion = SpecialFolderATLASLicenseCacheRoaming();
            CopyFolder(new DirectoryInfo(folderManagerToBeMigratedFrom.SpecialFolderATLASLicenseCacheRoaming()),
                pathForCurrentVersion);
        }

        /// <summary>
        /// Recursively copies files, then subfolders. A missing source copies nothing. Any
        /// exception ends the copy without a report and leaves whatever was already copied.
        /// </summary>
        private static void CopyFolder(DirectoryInfo sourceDir, string destinationFolderPath) {
            try {
                if (!sourceDir.Exists) {
                    return;
                }

                if (!Directory.Exists(destinationFolderPath)) {
                    Directory.CreateDirectory(destinationFolderPath);
                }

                foreach (FileInfo file in sourceDir.EnumerateFiles()) {
                    var destinationPath = Path.Combine(destinationFolderPath, file.Name);
                    File.Copy(file.FullName, destinationPath);
                }

                foreach (DirectoryInfo subDir in sourceDir.EnumerateDirectories()) {
                    string destinationSubDir = Path.Combine(destinationFolderPath, subDir.Name);
                    CopyFolder(subDir, destinationSubDir);
                }
            }
            catch (Exception) {
                AppServices.NoOp();
            }
        }

        /// <summary>
        /// Reports false instead of throwing when the existence check fails.
        /// </summary>
        private bool RoamingLicenseCacheFolderExists() {
            var pathForCurrentVersion = SpecialFolderATLASLicenseCacheRoaming();
            try {
                return Directory.Exists(pathForCurrentVersion);
            } catch (Exception) {
                return false;
            }
        }

        /// <summary>
        /// A first start is inferred solely from the absence of this version's roaming license
        /// cache folder.
        /// </summary>
        private bool IsFirstStartOnNewMajorVersion() {
            return !RoamingLicenseCacheFolderExists();
        }
		/// <summary>
		/// Returns the cached instance for the version, creating and storing it on the first
		/// request.
		/// </summary>
		private static FolderManager GetFolderManagerForVersion(int majorVersion) {
			FolderManager result;
			if (!FolderManagerCache.TryGetValue(majorVersion, out result)) {
				result = new FolderManager(majorVersion);
				FolderManagerCache[majorVersion] = result;
			}
			return result;
		}

		/// <summary>
		/// Passes each older version's manager to action, skipping the current version and creating
		/// managers as needed, and stops once action returns false.
		/// </summary>
		public static void WithManagersForOlderVersionsDownTo8DoWhile(Func<FolderManager, bool> action) {
			foreach(var majorVersion in RegistryHelper.GetAllMajorVersionsDownTo8()) {
				if(majorVersion != RegistryHelper.CurrentMajorVersion) {
					var folderManager = GetFolderManagerForVersion(majorVersion);
					if(!action(folderManager)) {
						return;
					}
				}
			}
		}
		#endregion

		public static void SetDocumentsFolder(string directory)
        {
            CurrentDocumentsFolder = directory;
        }

        public static void SetTextAnalysisFolder(string directory)
        {
            CurrentTextAnalysisFolder = directory;
        }

        /// <summary>
        /// Returns the cached path, or runs GetTempPathEnsureWorking once and caches its result. If
        /// that throws, nothing is cached and the next call retries. skipChecks matters only on
        /// that first call.
        /// </summary>
        public string SpecialFolderUserTemp(bool skipChecks = false)
        {
            var customPath = Volatile.Read(ref TempPath);
            if (customPath != null) {
                return customPath;
            }
            customPath = GetTempPathEnsureWorking(skipChecks);
            Volatile.Write(ref TempPath, customPath);

            return customPath;
        }

        /// <summary>
        /// Creates a new empty file in the verified temp folder and returns its path.
        /// </summary>
        public string GetTempFileName(string extension = ".tmp") {
            return GetTempFileName(this.SpecialFolderUserTemp(), extension);
        }

        public string GetLibraryRootPathFromRegistry() {
            // The as cast returns null when the entry is missing or is not a string.
            return Registry.ReadAtlasEntry("LibraryPath") as string;
        }

        public string GetTextAnalysisDataPathFromRegistry() {
            return Registry.ReadAtlasEntry("TextAnalysisPath") as string;
        }


        #region Special Folders
        public string SpecialFolderDownloads() {
            return NativeApi.DownloadsFolderPath;
        }

        public string SpecialFolderRoamingAppData() {
            return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
        }

        public string SpecialFolderLocalAppData() {
            return Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
        }

        public string SpecialFolderDesktop() {
            return Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
        }

        public string SpecialFolderUserDesktop() {
            return Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
        }

        public string SpecialFolderUserDocuments() {
            return Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
        }

        public string SpecialFolderUserPictures() {
            return Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
        }

        public string SpecialFolderUserVideos() {
            return Environment.GetFolderPath(Environment.SpecialFolder.MyVideos);
        }

        public string SpecialFolderUserMusic() {
            return Environment.GetFolderPath(Environment.SpecialFolder.MyMusic);
        }

        public string SpecialFolderUserFavorites() {
            return Environment.GetFolderPath(Environment.SpecialFolder.Favorites);
        }

        public string SpecialFolderUserProfile() {
            return Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
        }

        public string SpecialFolderUserInternetCache() {
            return Environment.GetFolderPath(Environment.SpecialFolder.InternetCache);
        }

        public string SpecialFolderUserCookies() {
            return Environment.GetFolderPath(Environment.SpecialFolder.Cookies);
        }

        public string SpecialFolderUserHistory() {
            return Environment.GetFolderPath(Environment.SpecialFolder.History);
        }

        public string SpecialFolderCommonDocuments() {
            return Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments);
        }

        public string SpecialFolderCommonPictures() {
            return Environment.GetFolderPath(Environment.SpecialFolder.CommonPictures);
        }

        public string SpecialFolderCommonMusic() {
            return Environment.GetFolderPath(Environment.SpecialFolder.CommonMusic);
        }

        public string SpecialFolderCommonVideos() {
            return Environment.GetFolderPath(Environment.SpecialFolder.CommonVideos);
        }

        public string SpecialFolderCommonDesktop() {
            return Environment.GetFolderPath(Environment.SpecialFolder.CommonDesktopDirectory);
        }

        public string SpecialFolderProgramFiles() {
            return Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
        }

        public string SpecialFolderProgramFilesX86() {
            return Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86);
        }

        public string SpecialFolderCommonAppData() {
            return Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
        }

        public string SpecialFolderWindows() {
            return Environment.GetFolderPath(Environment.SpecialFolder.Windows);
        }

        public string SpecialFolderSystem() {
            return Environment.GetFolderPath(Environment.SpecialFolder.System);
        }

        public string SpecialFolderFonts() {
            return Environment.GetFolderPath(Environment.SpecialFolder.Fonts);
        }

        public string SpecialFolderResources() {
            return Environment.GetFolderPath(Environment.SpecialFolder.Resources);
        }

        /// <summary>
        /// Base directory of the current application domain rather than an Environment special
        /// folder.
        /// </summary>
        public string SpecialFolderApplication {
            get { return AppDomain.CurrentDomain.BaseDirectory; }
        }
        #endregion

        /// <summary>
        /// Null, empty and relative paths give Unknown. Paths starting with two backslashes give
        /// Network, unless the third character is a question mark, which gives Unknown. Other
        /// rooted paths ask DriveInfo about their root. Any exception also gives Unknown.
        /// </summary>
        public static DriveType GetDriveType(string path) {
            try {
                if (string.IsNullOrEmpty(path)) {
                    return DriveType.Unknown;
                }
                if (path.StartsWith("\\\\")) {
                    return path.StartsWith("\\\\?") ? DriveType.Unknown : DriveType.Network;
                }
                if (!Path.IsPathRooted(path)) {
                    return DriveType.Unknown;
                }
                var drive = new DriveInfo(Path.GetPathRoot(path));
                return drive.DriveType;
            } catch (Exception) {
                System.Diagnostics.Debug.WriteLine("Unable to determine Drive Type of {0}", path);
                return DriveType.Unknown;
            }
        }

        /// <summary>
        ///     Returns paths of user document directories.
        /// </summary>
        public static string[] UserFolders {
            get {
                // Always uses the current version's instance. SpecialFolderUserTemp can throw here
                // if the temp folder check fails.
                var manager = FolderManager.Current;
                return new List<string>{
                    manager.SpecialFolderRoamingAppData(), 
                    manager.SpecialFolderLocalAppData(),
                    manager.SpecialFolderUserDocuments(),
                    manager.SpecialFolderUserDocuments(),
                    manager.SpecialFolderUserMusic(),
                    manager.SpecialFolderUserPictures(),
                    manager.SpecialFolderUserTemp(),
                    manager.SpecialFolderUserVideos(),
                    manager.SpecialFolderUserFavorites(),
                }.ToArray();
            }
        }

        /// <summary>
        ///     Returns paths of protected folders, which are user docs dirs or system dirs or so.
        /// </summary>
        public static string[] SystemFolders {
            get {
                var manager = FolderManager.Current;
                var systemFolders = new List<string> {
                    manager.SpecialFolderCommonAppData(),
                    manager.SpecialFolderCommonDesktop(),
                    manager.SpecialFolderCommonDocuments(),
                    manager.SpecialFolderCommonMusic(),
                    manager.SpecialFolderCommonPictures(),
                    manager.SpecialFolderDesktop(),
                    manager.SpecialFolderRoamingAppData(),
                    manager.SpecialFolderLocalAppData(),
                    manager.SpecialFolderUserDocuments(),
                    manager.SpecialFolderUserDocuments(),
                    manager.SpecialFolderUserMusic(),
                    manager.SpecialFolderUserPictures(),
                    manager.SpecialFolderUserTemp(),
                    manager.SpecialFolderUserVideos(),
                    manager.SpecialFolderUserFavorites(),
                    "\\\\Server\\Share"
                };

                string temp = Directory.GetParent(manager.SpecialFolderRoamingAppData()).FullName;
                systemFolders.Add(Path.Combine(temp, "Contacts"));
                systemFolders.Add(Path.Combine(temp, "Links"));

                return systemFolders.ToArray();
            }
        }

        #region Special ATLAS Folders

        
        public string SpecialFolderATLASAppData(bool returnNullIfNotExplicitlySet = false) {
            // A non-blank registry LibraryPath wins. Otherwise this returns null when
            // returnNullIfNotExplicitlySet is true, or else the default from
            // SpecialFolderATLASAppDataDefault.
            var result = GetLibraryRootPathFromRegistry();
            if (string.IsNullOrWhiteSpace(result)) {
                if (returnNullIfNotExplicitlySet) {
                    return null;
                }
                result = SpecialFolderATLASAppDataDefault();

            }
            return result;
        }

        /// <summary>
        /// Accepts only rooted, fully qualified paths. C:\x passes, while C:x, \x and relative
        /// paths fail. Exceptions from odd input also count as invalid.
        /// </summary>
        private static bool IsPathNonDefaultAndValid(string path) {
            if (string.IsNullOrEmpty(path)) {
                return false;
            }
            try {
	            var result = Path.IsPathRooted(path) && Path.IsPathFullyQualified(path);
	            return result;
             } catch (Exception) {
	            Debug.WriteLine("Cannot understand user library path: " + path);
            }

            return false;
        }

        /// <summary>
        /// Reads the registry preset once per instance and caches it. A valid path is created on
        /// disk if missing. Anything invalid or uncreatable is stored as an empty string, so the
        /// registry is not read again.
        /// </summary>
        private string GetPresetLibraryPath() {
            if (PresetLibraryPath == null) {
                var userPath = Registry.ReadAtlasEntry("PreSetLibraryPath") as string;
                if (IsPathNonDefaultAndValid(userPath)) {
                    userPath = EnsurePathExists(userPath);
                } else {
                    userPath = string.Empty;
                }
                this.PresetLibraryPath = userPath;
            }

            return this.PresetLibraryPath;
        }

        /// <summary>
        /// Note that this method is thread safe
        /// </summary>
        /// <returns>returns an empty string if path could not be created</returns>
        private static string EnsurePathExists(string path) {
            // Null, empty and existing paths return unchanged. A failed creation returns an empty
            // string.
            if (string.IsNullOrEmpty(path) || Directory.Exists(path)) {
                return path;
            }
            try {
                Directory.CreateDirectory(path);
            } catch (Exception) {
                AppServices.NoOp();
                return string.Empty; 
            }
            return path;
        }

        public string SpecialFolderATLASAppDataDefault() {
            var presetLibraryPath = GetPresetLibraryPath();
            // Falls back to roaming app data when no usable preset exists, then appends the
            // product subfolders.
            return AddATLAS(!string.IsNullOrEmpty(presetLibraryPath) ? presetLibraryPath : SpecialFolderRoamingAppData());
        }

        public string SpecialFolderATLASProgramData() {
            return AddATLAS(SpecialFolderCommonAppData());
        }

        public string SpecialFolderATLASCommonDocuments() {
            return AddATLAS(SpecialFolderCommonDocuments());
        }

        /// <summary>
        /// Uses LibrariesSubFolderName, which legacy instances take from the current version.
        /// </summary>
        public string SpecialFolderATLASLibraryDirectory() {
            return Path.Combine(SpecialFolderATLASAppData(), this.LibrariesSubFolderName);
        }

        public string SpecialFolderATLASLibraryCloudStorage() {
            // Unlike the other getters, this one creates the folder if it is missing, and creation
            // errors propagate to the caller.
            var result = Path.Combine(SpecialFolderATLASAppData(), DefaultLibrariesCloudStorage);
            if(!Directory.Exists(result)) {
                Directory.CreateDirectory(result);
            }
            
            return result;
        }
        
        public string SpecialFolderATLASOfflineHelpFolder() {
            return Path.Combine(this.SpecialFolderATLASProgramData(), "Help");
        }

        public string SpecialFolderATLASLocalAppData() {
            return AddATLAS(this.SpecialFolderLocalAppData());
        }

        public string SpecialFolderATLASLogs() {
            return Path.Combine(this.SpecialFolderATLASLocalAppData(), "Logs");
        }

		private static string WordListsFolderName = "Stopwords";

		public string SpecialFolderATLASUserDocuments() {
            // The override set through SetDocumentsFolder applies to every version's instance.
            return string.IsNullOrEmpty(CurrentDocumentsFolder) ? this.DefaultATLASUserDocuments() : CurrentDocumentsFolder;
        }

		public static string AddWordListsFolder(string basePath) {
			return Path.Combine(basePath, WordListsFolderName);
		}

		/// <summary>
		/// Follows SpecialFolderATLASUserDocuments, so it moves with SetDocumentsFolder.
		/// </summary>
		public string SpecialFolderATLASUserWordLists() {
            return AddWordListsFolder(this.SpecialFolderATLASUserDocuments());
        }

        public string SpecialFolderATLASAppDataWordLists() {
            return AddWordListsFolder(this.SpecialFolderATLASAppData());
        }

        public string SpecialFolderATLASLicenseCacheNonRoaming() {
            return Path.Combine(AddATLAS(System.Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData)), "LicenseCache");
        }

        /// <summary>
        /// Both license cache paths use the versioned product subfolder, so each major version has
        /// its own cache. Migration checks and copies this roaming one.
        /// </summary>
        public string SpecialFolderATLASLicenseCacheRoaming() {
            return Path.Combine(AddATLAS(System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)), "LicenseCache");
        }

        public string DefaultATLASUserDocuments()
        {
            return AddATLAS(SpecialFolderUserDocuments());
        }

        public string SpecialFolderATLASUserTextAnalysisData() {
            // The order is: the shared override, then the registry TextAnalysisPath, then the
            // default under app data. A registry value is stored in the shared static, so all
            // instances return it afterwards. The default is not stored and is recomputed on each
            // call.
            if (string.IsNullOrEmpty(CurrentTextAnalysisFolder)) {
                var currentFolder = GetTextAnalysisDataPathFromRegistry();
                if (string.IsNullOrEmpty(currentFolder)) {
                    return DefaultATLASTextAnalysisData();
                }
                CurrentTextAnalysisFolder = currentFolder;
            }
            return CurrentTextAnalysisFolder;
        }

        /// <summary>
        /// Never located in libraries folder
        /// </summary>
        public string SpecialFolderATLASMulticoreJitRoot() {
            return Path.Combine(SpecialFolderATLASLocalAppData(), "MulticoreJit");
        }

        public string DefaultATLASTextAnalysisData() {
            return System.IO.Path.Combine(this.SpecialFolderATLASAppDataDefault(), "TextAnalysis");
        }

        public string SpecialFolderATLASLegacyAppData()
        {
            // Legacy getters append the fixed unversioned product subfolder instead of
            // AtlasSubFolderName.
            return this.AddATLASLegacy(SpecialFolderRoamingAppData());
        }

        public string SpecialFolderATLASLegacyCommonAppData()
        {
            return AddATLASLegacy(SpecialFolderCommonAppData());
        }

        public string SpecialFolderATLASLegacyCommonDocuments()
        {
            return AddATLASLegacy(SpecialFolderCommonDocuments());
        }

        public string SpecialFolderATLASLegacyUserDocuments()
        {
            return AddATLASLegacy(SpecialFolderUserDocuments());
        }

        #endregion

        /// <summary>
        /// Creates the specified directory and checks whether it is writable.
        /// </summary>
        /// <remarks>
        /// On Windows 7, it's not enough to check the predicted permissions, see comments in code below.
        /// </remarks>
        /// <returns>True if the directory got created, and it's writable, false otherwise.</returns>
        public bool CreateWritableDirectory(string directoryName) {
            // A failed creation returns false before the write test. An existing directory goes
            // straight to the test.
            try {
                // Create directory.
                if (!Directory.Exists(directoryName)) {
                    Directory.CreateDirectory(directoryName);
                }
            } catch (Exception) {
                return false;
            }

            // On Windows 7, it's not enough to check the predicted permissions, e.g., the expected permission set has
            // no write, but in fact the permission set of the user ATLASti is running with contains write.
            // We check this by creating a random file in the directory and delete it immediately.
            return this.IsDirectoryWritable(directoryName);
        }

        public bool IsDirectoryWritable(string directoryName) {
            // Check that directory is writable.
            try {
                if (!Directory.Exists(directoryName)) {
                    return false;
                }

                // Opens a randomly named file that is deleted when the stream closes. A successful
                // open shows that writing works and leaves nothing behind, and the empty using
                // block closes it at once.
                using (new FileStream(Path.Combine(directoryName, Path.GetRandomFileName()), FileMode.Create, FileAccess.Write, FileShare.ReadWrite, 512, FileOptions.DeleteOnClose)) {
                }
                return true;
            } catch (Exception) {
                return false;
            }
        }

        /// <summary>
        /// Returns ALL convenient dirs, this is mainly for INTERNAL use
        /// </summary>
        public List<string> ProtectedFolders() {
            // Builds a new list on each call: fixed user and common special folders, followed by
            // the paths from RegistryHelper.UserProtectedFolders, without removing duplicates.
            var dirList = new List<string>();

            dirList.Add(this.SpecialFolderUserDocuments());
            dirList.Add(this.SpecialFolderUserDesktop());
            dirList.Add(this.SpecialFolderUserPictures());
            dirList.Add(this.SpecialFolderUserMusic());
            dirList.Add(this.SpecialFolderUserVideos());
            dirList.Add(this.SpecialFolderUserFavorites());
            dirList.Add(this.SpecialFolderCommonDocuments());
            dirList.Add(this.SpecialFolderCommonMusic());
            dirList.Add(this.SpecialFolderCommonPictures());
            dirList.Add(this.SpecialFolderCommonVideos());
            dirList.Add(this.SpecialFolderDesktop());

            foreach (var path in RegistryHelper.UserProtectedFolders()) {
                dirList.Add(path);
            }

            return dirList;
        }

        public bool IsFolderProtected(string folderpath) {
            // The check is a lower-cased prefix test, so a folder below a protected folder also
            // counts. A null folderpath throws NullReferenceException here.
            var lowerFolder = folderpath.ToLower();

            foreach (var path in this.ProtectedFolders()) {
                var lowerPath = path.ToLower();
                if (lowerPath == folderpath || lowerFolder.StartsWith(lowerPath)) {
                    return true;
                }
            }
            return false;
        }
#region replacement related methods

        /// <summary>
        /// Splits on backslash and treats the first component as a placeholder only if it is longer
        /// than two characters and wrapped in angle brackets. Example: &lt;atlmyfiles&gt;\a\b
        /// returns &lt;atlmyfiles&gt; with pending a and b. C:\a returns null with pending C: and
        /// a. Null or empty input returns null, with pending null.
        /// </summary>
        public static string ExtractSpecialPath(string incomingPath, out IEnumerable<string> pendingComponents)
        {
            pendingComponents = null;
            if (incomingPath == null || incomingPath.Length < 1)
            {
                return null;
            }
            var components = incomingPath.Split('\\');
            var specialPath = components[0];
            
            if (specialPath.Length > 2 && specialPath.First() == '<' && specialPath.Last() == '>')
            {
                pendingComponents = components.Skip(1);
                return specialPath;
            }
            pendingComponents = components;
            return null;
        }

        /// <summary>
        /// Appends each non-null component with Path.Combine and skips null ones. A null list
        /// returns firstPart unchanged. A rooted component replaces everything before it, as
        /// Path.Combine does.
        /// </summary>
        public static string Combine(string firstPart, IEnumerable<string> extraComponents) {
            Contract.RequiresNotNull(firstPart);

            var result = firstPart;
            if (extraComponents == null) {
                return result;
            }

            foreach (var component in extraComponents)
            {
	            if (component == null)
	            {
                    continue;
                }
                result = Path.Combine(result, component);
            }

            return result;
        }

        public string ExpandSpecialPathName(string incomingPath)
        {
            IEnumerable<string> pendingComponents;
            // Placeholders are matched regardless of case by lower-casing before the lookup. An
            // unknown placeholder returns null, and input without a placeholder comes back
            // unchanged.
            var specialPathName = ExtractSpecialPath(incomingPath, out pendingComponents);
            if (specialPathName != null)
            {
		        string resolvedPath = null;
                // Get resolved special folder path.
                specialPathName = specialPathName.ToLower(CultureInfo.CurrentCulture);
                foreach (var entry in this.KnownSpecialPathes)
                {
                    if (entry.Key == specialPathName)
                    {
                        resolvedPath = entry.Value;
                    }
                }


                if(resolvedPath == null){
                    return null;
                }

                // Example: <atlsamples>\x becomes the samples folder combined with x.
                return Combine(resolvedPath, pendingComponents);
            }

            return incomingPath;
        }

        /// <summary>
        /// Converts an absolute path into a relative path
        /// </summary>
        /// <remarks>
        /// Returns the same path if no replacment found.
        /// </remarks>
        public string CreateRelativePath(string absolutePath)
        {
            if (string.IsNullOrEmpty(absolutePath))
            {
	            return absolutePath;
            }
            // Collects every placeholder whose folder is a case-sensitive prefix of the path,
            // paired with the rest of the path after that folder.
            var replacements = new List<string[]>();
            foreach (var entry in this.KnownSpecialPathes)
            {
                if (absolutePath.StartsWith(entry.Value))
                {
                    
                    replacements.Add(new []{ entry.Key, absolutePath.Substring(entry.Value.Length) });
                }
            }

            if (replacements.Count == 0)
            {
                return absolutePath;
            }

            string[] replacement = null;

            // Keeps the candidate with the shortest remainder, which is the longest matching
            // folder. On equal lengths the first one found stays. Example: a file under
            // <atlmyfiles>, which lies inside <winmyfiles>, has the shorter remainder for
            // <atlmyfiles>, so that key wins.
            foreach (var replacementCandidateEntry in replacements)
            {
                if (replacement == null)
                {
                    replacement = replacementCandidateEntry;
                } else if (replacement[1].Length > replacementCandidateEntry[1].Length) {
                    replacement = replacementCandidateEntry;
                }
            }
            // Leading separators are trimmed from the remainder so that Path.Combine keeps the key;
            // for example, key "<winmyfiles>" with remainder "\x.txt" gives "<winmyfiles>\x.txt".
            return Path.Combine(replacement[0], replacement[1].TrimStart(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar));
        }

        /// <summary>
        /// Keys are the lower-case names that ExpandSpecialPathName looks up. Legacy instances map
        /// the product keys to the unversioned legacy folders, and both layouts share the Windows
        /// keys. Dictionary.Add throws on a repeated key, so each name may appear only once.
        /// </summary>
        private Dictionary<string, string> AllSpecialPathes() {
            var specialPathes = new Dictionary<string, string>();

            if (IsLegacy) {
				specialPathes.Add("<atlappdata>", SpecialFolderATLASLegacyAppData());
	            specialPathes.Add("<atlcommonappdata>", SpecialFolderATLASLegacyCommonAppData());
	            specialPathes.Add("<atlcommondocuments>", SpecialFolderATLASLegacyCommonDocuments());
	            specialPathes.Add("<atlpublicdocuments>", SpecialFolderATLASLegacyCommonDocuments());
	            specialPathes.Add("<atlmyfiles>", SpecialFolderATLASLegacyUserDocuments());
	            specialPathes.Add("<atlsamples>", Path.Combine(SpecialFolderATLASLegacyUserDocuments(), "Samples"));

            } else {
                specialPathes.Add("<atlappdata>", SpecialFolderATLASAppData());
                specialPathes.Add("<atlcommonappdata>", SpecialFolderATLASProgramData());
                specialPathes.Add("<atlcommondocuments>", SpecialFolderATLASCommonDocuments());
                specialPathes.Add("<atlpublicdocuments>", SpecialFolderATLASCommonDocuments());
                specialPathes.Add("<atlmyfiles>", SpecialFolderATLASUserDocuments());
                specialPathes.Add("<atlsamples>", Path.Combine(SpecialFolderATLASUserDocuments(), "Samples"));
            }
           
            specialPathes.Add("<winappdata>", SpecialFolderRoamingAppData());
            specialPathes.Add("<wincommonappdata>", SpecialFolderCommonAppData());
            specialPathes.Add("<winpublicdocuments>", SpecialFolderCommonDocuments());
            specialPathes.Add("<wincommondocuments>", SpecialFolderCommonDocuments());
            specialPathes.Add("<windesktop>", SpecialFolderDesktop());
            specialPathes.Add("<winlocalappdata>", SpecialFolderLocalAppData());
            specialPathes.Add("<winmyfiles>", SpecialFolderUserDocuments());
            specialPathes.Add("<winuserprofile>", SpecialFolderUserProfile());

            return specialPathes;
        }

        #endregion 

        #region private atlas versioning helpers
        private string AddATLAS(String basePath) {
            // Appends a fixed vendor folder and then this version's product subfolder.
            return FolderManager.Combine(basePath, new[] {"Contoso Research", this.AtlasSubFolderName});
        }

        private string AddATLASLegacy(string basePath) {
			return FolderManager.Combine(basePath, new[] { "Contoso Research", "ATLASti" });
		}
        #endregion 

        /// <summary>
        /// Emulates and extends <see cref="Path.GetTempPath"/> and <see cref="Path.GetTempFileName"/> in one function.
        /// </summary>
        /// <param name="skipChecks">Reduce execution time by leaving out libray tests.</param>
        /// <returns>temp path</returns>
        private static String GetTempPathEnsureWorking(bool skipChecks = false)
        {
            // Throws DirectoryNotFoundException if the system temp path is missing. Unless
            // skipChecks is set, it creates, writes and deletes a probe file and wraps any failure
            // in TempDirectoryException.
            var path = Path.GetTempPath();
            if (!Directory.Exists(path))
            {
                throw new DirectoryNotFoundException("Temp directory is missing: " + path);
            }
            if (skipChecks)
            {
                return path;
            }
            try
            {
                var tempFileName = GetTempFileName(path, null);
                System.IO.File.WriteAllText(tempFileName, "Some random text");
                System.IO.File.Delete(tempFileName);
            }
            catch (Exception ex)
            {
                throw new TempDirectoryException(string.Format("The temp directory ({0}) does not work properly. {1}", path, ex?.Message), ex);
            }
            return path;
        }

        /// <summary>
        /// Thrown by GetTempPathEnsureWorking, and so by SpecialFolderUserTemp, when the probe
        /// write fails. It keeps the original exception as inner.
        /// </summary>
        public class TempDirectoryException : IOException
        {
            public TempDirectoryException(string message, Exception inner) : base(message, inner)
            { }
        }

        /// <summary>
        /// The name is Atlas_ plus a 32-digit GUID plus the extension. Null means .tmp, an
        /// extension without a leading dot gets one, and an empty string gives no extension.
        /// </summary>
        private static string GetTempFileName(string path, string extension = null) {
            if (extension == null) {
                extension = ".tmp";
            }
            if (extension.Length != 0 && extension[0] != '.') {
                extension = "." + extension;
            }
            var tempFileName = string.Format(CultureInfo.InvariantCulture, "Atlas_{0:N}" + extension, Guid.NewGuid());
            var tempFilePath = Path.Combine(path, tempFileName);
            // CreateNew makes the call fail rather than overwrite if the name already exists.
            var ret = NativeApi.CreateFile(tempFilePath, GENERIC_READ, FileShare.None, IntPtr.Zero, System.IO.FileMode.CreateNew, FILE_ATTRIBUTE_NORMAL, IntPtr.Zero);
            // Both zero and -1 count as failure. The Win32 error becomes an IOException carrying
            // the matching HRESULT.
            if (ret == IntPtr.Zero || ret == new IntPtr(-1)) {
                int lastError = Marshal.GetLastWin32Error();
                var msg = COM.GetMessage(lastError) + " - Failed to create temp file: " + tempFilePath;
                var hr = COM.MakeHRFromErrorCode(lastError);
                throw new IOException(msg, hr);
            }

            // The handle is closed at once, so only the empty file on disk remains for the caller.
            NativeApi.CloseHandle(ret);

            return tempFilePath;
        }
    }
}
