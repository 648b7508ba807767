/*
 * Resolves, and creates where possible, the per-user and system-wide base directories for text
 * analysis data. Each property read runs EnsureDirectory. An explicitly set path is used as is;
 * otherwise a platform default is built for Windows or macOS, and a missing directory is created.
 * A missing Windows default under Program Files yields null instead. BaseDirectories appends a
 * subdirectory to both bases, keeps the system one only if it already exists, creates the user one
 * if needed, and returns the ones that exist afterward.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using NLog;

namespace RENVETIX.ElsaTia.Common.TextAnalysis
{
    public static class TextAnalysisEnvironment
    {
        /// <summary>
        /// Both are null until set. A null value makes EnsureDirectory fall back to a platform
        /// default.
        /// </summary>
        private static string _UserBaseDirectory;
        private static string _SystemBaseDirectory;

        private static readonly Logger Log = LogManager.GetCurrentClassLogger();

        public static string UserBaseDirectory
        {
            // Nothing is cached, so every read recomputes the path and may touch the disk.
            get { return EnsureDirectory(_UserBaseDirectory, true); }
            set { _UserBaseDirectory = value; }
        }

        public static string SystemBaseDirectory
        {
            get { return EnsureDirectory(_SystemBaseDirectory, false); }
            set { _SystemBaseDirectory = value; }
        }

        ////////////////////////
        /// Workdirectories ///
        ///////////////////////

        private static string EnsureDirectory(string directoryName, bool userRelatedDirectory)
        {
            var result = directoryName;
            // This is true only for the Windows system default. It stops that directory from being
            // created.
            var fromProgramFiles = false;

            // Fallback
            if (string.IsNullOrEmpty(result))
            {
                string localAppData;

                if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
                {
                    if (userRelatedDirectory)
                    {
                        // C:\Users\<user>\AppData\Local
                        localAppData = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                    }
                    else
                    {
                        // C:\Program Files
                        localAppData = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
                        // A system-wide default under Program Files is never created here, only
                        // checked for existence.
                        fromProgramFiles = true;
                    }

                    // SCHEME
                    // <base>\Example Vendor\ElsaTia.<Major-Version>\TextAnalysis
                    var version = typeof(TextAnalysisEnvironment).Assembly.GetName().Version.Major;
                    // Example: major version 3 on Windows gives <base>\Example
                    // Vendor\ElsaTia.3\TextAnalysis.
                    result = Path.Combine(localAppData, "Example Vendor", $"ElsaTia.{version}", "TextAnalysis");
                }
                else if (RuntimeInformation.IsOSPlatform(OSPlatform.OSX))
                {
                    // On macOS the user default is the profile's Library/Application
                    // Support/com.elsatia/common/TextAnalysis. The system default starts at the
                    // root separator, so it lands under /Library.
                    localAppData = userRelatedDirectory
                        ? Environment.GetFolderPath(Environment.SpecialFolder.UserProfile)
                        : $"{Path.DirectorySeparatorChar}";
                    result = Path.Combine(localAppData, "Library", "Application Support", "com.elsatia", "common", "TextAnalysis");
                }
            }

            // Set paths, Windows user defaults and macOS defaults are created when missing.
            // Permission or IO failures give null, while other exceptions propagate.
            if (result != null && !Directory.Exists(result))
            {
                if (fromProgramFiles)
                {
                    // A missing Program Files default gives null, so SystemBaseDirectory is null
                    // until that directory exists.
                    result = null;
                }
                else
                {
                    try
                    {
                        Directory.CreateDirectory(result);
                        Log.Info("Created missing directory " + result);
                    }
                    catch (UnauthorizedAccessException)
                    {
                        result = null;
                    }
                    catch (IOException)
                    {
                        result = null;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Example with "MachineLearningModels": the system base exists but lacks that
        /// subdirectory, so it is skipped, and the user subdirectory is created, so the result
        /// holds only the user path.
        /// </summary>
        public static IList<string> BaseDirectories(string subDirectory)
        {
            var possibleBaseDirectories = new List<string>();

            var systemBaseDirectory = SystemBaseDirectory;
            if (systemBaseDirectory != null)
            {
                systemBaseDirectory = Path.Combine(systemBaseDirectory, subDirectory);
                // The system subdirectory is included only if it already exists; it is never
                // created.
                if (Directory.Exists(systemBaseDirectory))
                {
                    possibleBaseDirectories.Add(systemBaseDirectory);
                }
            }

            var userBaseDirectory = UserBaseDirectory;
            // The user subdirectory is added even if it is missing; the loop below creates it.
            if (userBaseDirectory != null)
                possibleBaseDirectories.Add(Path.Combine(userBaseDirectory, subDirectory));

            var result = new List<string>();
            foreach (var baseDirectory in possibleBaseDirectories)
            {
                if (!Directory.Exists(baseDirectory))
                {
                    try
                    {
                        Directory.CreateDirectory(baseDirectory);
                        Log.Info("Created missing directory " + baseDirectory);
                    }
                    catch (UnauthorizedAccessException)
                    {
                        // A directory that cannot be created is left out instead of failing the
                        // whole call.
                        continue;
                    }
                    catch (IOException)
                    {
                        continue;
                    }
                }

                // The check is repeated so that only directories existing after creation attempts
                // are returned.
                if (Directory.Exists(baseDirectory))
                {
                    result.Add(baseDirectory);
                }
            }

            return result;
        }
    }
}
