using System;
using System.IO;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Content;

namespace RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle
{
    /// <summary>
    /// Naming of the local library: the folder "Local" (holding Local.sqlite and its Contents
    /// folder) inside the libraries base directory, beside the folders of the project libraries.
    /// The libraries base directory itself is a folder of the application data directory, named
    /// after the version's libraries folder.
    /// </summary>
    public class LocalLibraryNamingRule : LibraryNamingRule
    {
        /// <summary>
        /// Name of the local library's folder and database file.
        /// </summary>
        public static string DefaultLocalLibraryName { get; } = "Local".NlsNeutral();

        /// <summary>
        /// Name of the libraries base directory of this version inside the application data
        /// directory.
        /// </summary>
        public static string DefaultBaseDirectory => FolderManager.Current.LibrariesSubFolderName;

        /// <summary>
        /// Uses the default libraries base directory.
        /// </summary>
        public LocalLibraryNamingRule() : this(null)
        {
        }

        /// <summary>
        /// Uses the given name of the libraries base directory; null gives
        /// <see cref="DefaultBaseDirectory"/>.
        /// </summary>
        public LocalLibraryNamingRule(string baseDirectory) : base(DefaultLocalLibraryName)
        {
            BaseDirectory = string.IsNullOrEmpty(baseDirectory) ? DefaultBaseDirectory : baseDirectory;
        }

        /// <summary>
        /// Name of the libraries base directory inside the application data directory.
        /// </summary>
        public string BaseDirectory { get; }

        /// <summary>
        /// The libraries base directory for the given path: the path itself when its last folder is
        /// already <paramref name="baseDirectory"/>, else that folder inside the path.
        /// </summary>
        public static string GetFullLibraryPath(string path, string baseDirectory)
        {
            if (string.IsNullOrEmpty(path))
                return path;

            var trimmed = path.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            if (string.Equals(Path.GetFileName(trimmed), baseDirectory, StringComparison.OrdinalIgnoreCase))
                return trimmed;

            return Path.Combine(trimmed, baseDirectory);
        }

        /// <summary>
        /// The library location as it is registered (the "LibraryPath" entry that
        /// <see cref="FolderManager.SpecialFolderATLASAppData"/> reads): the folder that holds the
        /// libraries base directory, so a path that ends with <see cref="DefaultBaseDirectory"/>
        /// gives its parent.
        /// </summary>
        public static string GetRegistryKey(string path)
        {
            if (string.IsNullOrEmpty(path))
                return path;

            var trimmed = path.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            if (string.Equals(Path.GetFileName(trimmed), DefaultBaseDirectory, StringComparison.OrdinalIgnoreCase))
                return Path.GetDirectoryName(trimmed) ?? trimmed;

            return trimmed;
        }
    }
}
