using System;
using System.IO;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle;
using RENVETIX.ElsaTia.Model.BusinessModel.Management.LibraryLocation;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Library
{
	/// <summary>
	/// Checks a folder that the library location wizard is to use for the chosen action: opening
	/// needs a library there, creating and moving need a free place with room. The last check
	/// that failed is kept in <see cref="Error"/> until <see cref="Reset"/>.
	/// </summary>
	public class LibraryLocationValidator
	{
		/// <summary>
		/// Longer library paths leave no room for the projects' own folders and files.
		/// </summary>
		private const int MaximumPathLength = 200;

		private static readonly string[] CloudFolderNames = { "OneDrive", "Dropbox", "Google Drive", "iCloudDrive", "Box", "pCloud" };

		public LibraryLocationValidator(LibraryLocationConfiguration configuration)
		{
			Configuration = configuration;
		}

		public LibraryLocationConfiguration Configuration { get; }

		public ErrorType Error { get; private set; }

		public bool HasError => Error != ErrorType.None;

		public void Reset()
		{
			Error = ErrorType.None;
		}

		/// <summary>
		/// A folder holds a library when its libraries base directory is there.
		/// </summary>
		public bool PathContainsLibrary(string path)
		{
			return !string.IsNullOrEmpty(path) && Directory.Exists(LocalLibraryNamingRule.GetFullLibraryPath(path, LocalLibraryNamingRule.DefaultBaseDirectory));
		}

		/// <summary>
		/// Checks the default location as the target when it is chosen; otherwise clears the error.
		/// </summary>
		public void ValidateDefaultLibrary(bool useDefaultLibrary)
		{
			Reset();
			if (useDefaultLibrary)
			{
				ValidateNewPath(Configuration.DefaultBaseLocation);
			}
		}

		public void ValidateNewPath(string path)
		{
			Reset();
			Error = FindError(path);
		}

		private ErrorType FindError(string path)
		{
			if (path.Length > MaximumPathLength)
			{
				return ErrorType.PathTooLong;
			}

			var fullPath = Path.GetFullPath(path).TrimEnd(Path.DirectorySeparatorChar);
			if (!string.IsNullOrEmpty(Configuration.CurrentBaseLocation)
				&& string.Equals(LocalLibraryNamingRule.GetRegistryKey(fullPath), LocalLibraryNamingRule.GetRegistryKey(Path.GetFullPath(Configuration.CurrentBaseLocation).TrimEnd(Path.DirectorySeparatorChar)), StringComparison.OrdinalIgnoreCase))
			{
				return ErrorType.PathSameAsCurrent;
			}
			if (IsBelow(fullPath, Environment.GetFolderPath(Environment.SpecialFolder.Windows)))
			{
				return ErrorType.PathInWindows;
			}
			if (new[] { Environment.SpecialFolder.ProgramFiles, Environment.SpecialFolder.ProgramFilesX86, Environment.SpecialFolder.System }
				.Any(folder => IsBelow(fullPath, Environment.GetFolderPath(folder))))
			{
				return ErrorType.PathIsSystemDirtectory;
			}
			if (IsInCloud(fullPath))
			{
				return ErrorType.PathInCloud;
			}
			if (IsProtected(fullPath))
			{
				return ErrorType.PathProtected;
			}

			if (Configuration.ActionType == LocationActionType.OpenLocation)
			{
				return PathContainsLibrary(fullPath) ? ErrorType.None : ErrorType.PathNoLibrary;
			}

			var libraryPath = LocalLibraryNamingRule.GetFullLibraryPath(fullPath, LocalLibraryNamingRule.DefaultBaseDirectory);
			if (Directory.Exists(libraryPath) && Directory.EnumerateFileSystemEntries(libraryPath).Any())
			{
				return ErrorType.PathNotEmpty;
			}
			if (Configuration.ActionType == LocationActionType.MoveLocation
				&& !LibraryCopyStrategy.DefaultFor(libraryPath, LocalLibraryNamingRule.GetFullLibraryPath(Configuration.CurrentBaseLocation, LocalLibraryNamingRule.DefaultBaseDirectory), true, false)
					.CheckTargetSpace(out _, out _, out _, out _))
			{
				return ErrorType.NotEnoughSpace;
			}
			return ErrorType.None;
		}

		/// <summary>
		/// The message for the last error, or null without one.
		/// </summary>
		public string ErrorDefinition()
		{
			switch (Error)
			{
				case ErrorType.PathInCloud: return UiStrings.LibraryLocationValidator__The_chosen_directory_is_located_on_a_cloud_sharing;
				case ErrorType.PathInWindows: return UiStrings.LibraryLocationValidator__The_chosen_directory_is_located_in_the_Windows_directory〳Period〵;
				case ErrorType.PathIsSystemDirtectory: return UiStrings.LibraryLocationValidator__The_chosen_directory_is_located_in_a_system_directory〳Period〵;
				case ErrorType.PathNotEmpty: return UiStrings.LibraryLocationValidator__The_chosen_directory_is_occupied〳Period〵_Please_choose_an_empty;
				case ErrorType.PathNoLibrary: return UiStrings.LibraryLocationValidator__The_chosen_directory_does_not_contain_a_library〳Period〵_Please;
				case ErrorType.PathSameAsCurrent: return UiStrings.LibraryLocationValidator__The_chosen_directory_is_the_same_as_the_current;
				case ErrorType.NotEnoughSpace: return UiStrings.LibraryLocationValidator__There_is_not_enough_disk_space_to_move_your;
				case ErrorType.PathTooLong: return UiStrings.LibraryLocationValidator__The_chosen_path_is_too_long〳Period〵_Please_choose_a;
				case ErrorType.PathProtected: return UiStrings.LibraryLocationValidator__This_folder_is_write〳Hyphen〵protected_by_Controlled_Folder_Access〳Period〵_Please;
				case ErrorType.PathContainsVersion8Library: return UiStrings.LibraryLocationValidator__The_chosen_directory_contains_a_Library_created_by_Version;
				default: return null;
			}
		}

		/// <summary>
		/// Whether other users of the computer can reach the folder (the public folders).
		/// </summary>
		public bool PublicAccessible(string path)
		{
			if (string.IsNullOrEmpty(path))
			{
				return false;
			}
			var fullPath = Path.GetFullPath(path);
			return IsBelow(fullPath, Environment.GetEnvironmentVariable("PUBLIC"))
				|| IsBelow(fullPath, Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData));
		}

		public bool PathOnNetworkDrive(string path)
		{
			if (string.IsNullOrEmpty(path))
			{
				return false;
			}
			var fullPath = Path.GetFullPath(path);
			if (fullPath.StartsWith(@"\\", StringComparison.Ordinal))
			{
				return true;
			}
			var root = Path.GetPathRoot(fullPath);
			return !string.IsNullOrEmpty(root) && new DriveInfo(root).DriveType == DriveType.Network;
		}

		private static bool IsInCloud(string fullPath)
		{
			var cloudRoots = new[] { "OneDrive", "OneDriveCommercial", "OneDriveConsumer" }.Select(Environment.GetEnvironmentVariable);
			return cloudRoots.Any(root => IsBelow(fullPath, root))
				|| fullPath.Split(Path.DirectorySeparatorChar).Any(segment => CloudFolderNames.Any(name => segment.StartsWith(name, StringComparison.OrdinalIgnoreCase)));
		}

		private static bool IsProtected(string fullPath)
		{
			if (!OperatingSystem.IsWindows() || !RegistryHelper.IsRansomWareDetectionEnabled() || RegistryHelper.IsElsaTiaEnabledApplication())
			{
				return false;
			}
			return RegistryHelper.UserProtectedFolders().Append(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments))
				.Any(folder => IsBelow(fullPath, folder));
		}

		private static bool IsBelow(string fullPath, string folder)
		{
			if (string.IsNullOrEmpty(folder))
			{
				return false;
			}
			var parent = folder.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
			return (fullPath + Path.DirectorySeparatorChar).StartsWith(parent, StringComparison.OrdinalIgnoreCase);
		}
	}
}
