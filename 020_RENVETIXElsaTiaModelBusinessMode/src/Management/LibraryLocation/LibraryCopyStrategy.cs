using System;
using System.IO;
using System.Linq;
using NLog;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle.Locking;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Management.LibraryLocation
{
    /// <summary>
    /// How the content of the current library reaches a new location: copied, and then removed
    /// from the old place when asked, or not at all for a new empty library. The lock files stay
    /// where they are: each location keeps its own lock.
    /// </summary>
    public class LibraryCopyStrategy
    {
        private readonly Logger Log = LogManager.GetCurrentClassLogger();

        private static readonly string[] SizeUnits = { "B", "KB", "MB", "GB", "TB" };

        public string TargetPath { get; }
        public string SourcePath { get; }
        public bool CopyLibrary { get; }
        public bool DeleteLibrary { get; }

        private LibraryCopyStrategy(string targetPath, string sourcePath, bool copyLibrary, bool deleteLibrary)
        {
            TargetPath = targetPath;
            SourcePath = sourcePath;
            CopyLibrary = copyLibrary && !string.IsNullOrEmpty(sourcePath) && Directory.Exists(sourcePath);
            DeleteLibrary = deleteLibrary;
        }

        public static LibraryCopyStrategy DefaultFor(string targetPath, string sourcePath, bool copyLibrary, bool deleteLibrary)
        {
            return new LibraryCopyStrategy(targetPath, sourcePath, copyLibrary, deleteLibrary);
        }

        /// <summary>
        /// Whether the target's drive has room for the content to copy. Gives the size needed as
        /// text with its unit (0 bytes, 1 KB, 2 MB…), and the free and total bytes of the drive.
        /// </summary>
        public bool CheckTargetSpace(out string requiredSize, out int sizeUnit, out long available, out long total)
        {
            long required = CopyLibrary ? ContentFiles().Sum(file => file.Length) : 0;
            sizeUnit = 0;
            double size = required;
            while (size >= 1024 && sizeUnit < SizeUnits.Length - 1)
            {
                size /= 1024;
                sizeUnit++;
            }
            requiredSize = string.Format("{0:0.#} {1}".NlsNeutral(), size, SizeUnits[sizeUnit]);

            var drive = new DriveInfo(Path.GetPathRoot(Path.GetFullPath(TargetPath)));
            available = drive.AvailableFreeSpace;
            total = drive.TotalSize;
            return required <= available;
        }

        /// <summary>
        /// Copies the library's files into the target; false when a file could not be copied.
        /// </summary>
        public bool TransferContent()
        {
            if (!CopyLibrary)
            {
                return true;
            }

            try
            {
                foreach (var file in ContentFiles())
                {
                    var target = Path.Combine(TargetPath, Path.GetRelativePath(SourcePath, file.FullName));
                    Directory.CreateDirectory(Path.GetDirectoryName(target));
                    file.CopyTo(target, true);
                }
                return true;
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
            {
                Log.Error(ex, "Failed to copy the library to {0}".NlsNeutral(), TargetPath);
                return false;
            }
        }

        /// <summary>
        /// Removes the old library after a copy when that was asked for.
        /// </summary>
        public void CleanUp()
        {
            if (CopyLibrary && DeleteLibrary)
            {
                Directory.Delete(SourcePath, true);
            }
        }

        private FileInfo[] ContentFiles()
        {
            return new DirectoryInfo(SourcePath).GetFiles("*", SearchOption.AllDirectories)
                .Where(file => !string.Equals(file.Name, LibraryLockFile.DefaultFileName, StringComparison.OrdinalIgnoreCase))
                .ToArray();
        }
    }
}
