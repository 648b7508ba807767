/*
 * Works out the application name and three base directories for locating files: user, cache and
 * system. Each directory property caches a default path on first read unless a setter stored one,
 * then passes it through EnsureDirectory. EnsureDirectory creates missing user-related directories
 * but not the system one. BaseDirectories joins a subdirectory onto each available base and keeps
 * only the results that exist or could be created. Failures come back as null rather than
 * exceptions.
 */
using NLog;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace RENVETIX.ElsaTia.Common
{
    public static class ApplicationEnvironment
    {
        #region Public Methods/Structure
        
        private static string _ApplicationName;
        private static string _UserBaseDirectory;
        private static string _UserCacheDirectory;
        private static string _SystemBaseDirectory;
        
        /// <summary>
        /// A null assembly name leaves any earlier stored name in place. Until a name is stored,
        /// ApplicationName falls back to the name of the assembly holding this class.
        /// </summary>
        public static void SetApplicationName(Assembly assembly)
        {
            var applicationName = assembly.GetName().Name;
            if (applicationName is not null)
            {
                _ApplicationName = applicationName;
            }
        }
        
        /// <summary>
        /// Gets application name
        /// </summary>
        public static string ApplicationName => _ApplicationName ?? Assembly.GetExecutingAssembly().GetName().Name;

        /// <summary>
        /// Gets user base directory
        /// </summary>
        private static string DefaultUserBaseDirectory
        {
            get
            {
                var defaultUserDirectory = Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                    "Northwind Labs",
                    "ATLASti");
                return defaultUserDirectory;
            }
        }

        /// <summary>
        /// Gets user cache directory
        /// </summary>
        private static string DefaultUserCacheDirectory
        {
            get
            {
                // This is the same path as the user base default, so unless a setter is used,
                // UserBaseDirectory and UserCacheDirectory return the same directory.
                string defaultUserDirectory = Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                    "Northwind Labs",
                    "ATLASti");
                return defaultUserDirectory;
            }
        }

        /// <summary>
        /// Gets system base directory
        /// </summary>
        private static string DefaultSystemBaseDirectory
        {
            get
            {
                string defaultSystemDirectory = Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles),
                    "Northwind Labs",
                    "ATLASti");
                return defaultSystemDirectory;
            }
        }

        /// <summary>Gets the user base directory.</summary>
        /// <value>The user base directory.</value>
        public static string UserBaseDirectory
        {
            get
            {
                // The default is written into the field on first read, so later reads reuse it.
                // Setting null brings the default back on the next read. A set value is not
                // checked or created until it is read.
                var baseDirectoryPath = _UserBaseDirectory ?? (_UserBaseDirectory = DefaultUserBaseDirectory);
                // This returns null if the directory cannot be created. The field keeps the path,
                // so every later read tries again.
                return EnsureDirectory(baseDirectoryPath);
            }
            set => _UserBaseDirectory = value;
        }

        /// <summary>Gets the user cache directory.</summary>
        /// <value>The user cache directory.</value>
        public static string UserCacheDirectory
        {
            get
            {
                var baseDirectoryPath = _UserCacheDirectory ?? (_UserCacheDirectory = DefaultUserCacheDirectory);
                return EnsureDirectory(baseDirectoryPath);
            }
            set => _UserCacheDirectory = value;
        }

        /// <summary>Gets the system base directory.</summary>
        /// <value>The system base directory.</value>
        public static string SystemBaseDirectory
        {
            get
            {
                var baseDirectoryPath = _SystemBaseDirectory ?? (_SystemBaseDirectory = DefaultSystemBaseDirectory);
                // The system directory is never created here. If it is missing, the result is
                // null.
                return EnsureDirectory(baseDirectoryPath, false);
            }
            set => _SystemBaseDirectory = value;
        }
        #endregion

        #region Public Methods
        
        /// <summary>Ensures the directory.</summary>
        /// <param name="resultDirectoryName">Name of the result directory.</param>
        /// <param name="userRelatedDirectory">if set to <c>true</c> [user related directory].</param>
        /// <returns>System.String.</returns>
        private static string EnsureDirectory(string resultDirectoryName, bool userRelatedDirectory = true)
        {
            // An existing directory is returned as it is, whatever userRelatedDirectory says.
            if (Directory.Exists(resultDirectoryName))
            {
                return resultDirectoryName;
            }

            if (!userRelatedDirectory)
            {
                return null;
            }

            try
            {
                Directory.CreateDirectory(resultDirectoryName);
                // The path is checked again after CreateDirectory, so a directory that still does
                // not exist yields null.
                if (!Directory.Exists(resultDirectoryName))
                {
                    return null;
                }

                if (Log.IsTraceEnabled)
                {
                    Log.Trace("Created missing directory {ResultDirectoryName}", resultDirectoryName);
                }

                return resultDirectoryName;
            }
            catch (UnauthorizedAccessException)
            {
                // Not authorized to write to directory (which happens on MSIX - safe to ignore)
                return null;
            }
            catch (IOException)
            {
                // For example, CreateDirectory throws IOException when the path names an existing
                // file. That case also yields null.
                return null;
            }
        }

        /// <summary>
        /// The order is system, user, then cache. Each result is checked with the default
        /// userRelatedDirectory of true, so a missing subdirectory is created even under the system
        /// base. For example, with "Plugins", a missing system base and default user paths, the
        /// list holds the same user-side path twice. If nothing exists or can be created, the list
        /// is empty. A rooted subDirectory replaces each base, because Path.Combine returns the
        /// rooted part.
        /// </summary>
        public static IList<string> BaseDirectories(string subDirectory) =>
            new[]
                {
                    SystemBaseDirectory,
                    UserBaseDirectory,
                    UserCacheDirectory,
                }
                .Select(baseDirectory => baseDirectory is not null ? Path.Combine(baseDirectory, subDirectory) : null)
                .Where(subDir => subDir is not null && EnsureDirectory(subDir) is not null)
                .Select(item => item)
                .ToList();
        #endregion
        
        #region Internals
        
        /// <summary>
        /// This logger is used only to trace directory creation in EnsureDirectory.
        /// </summary>
        private static readonly Logger Log = LogManager.GetCurrentClassLogger();
        #endregion
    }
}
