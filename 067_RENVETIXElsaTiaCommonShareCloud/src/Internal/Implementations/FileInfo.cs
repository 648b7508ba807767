using NLog;

using System;
using System.IO;
using System.Linq;

namespace RENVETIX.ElsaTia.Common.ShareCloud.Internal.Implementations
{
    /// <summary>
    /// Info relative to a project file to be shared (upload & download).
    /// </summary>
    /// <remarks>
    /// Used for serialization.
    /// </remarks>
    internal sealed class FileInfo
    {
        /// <summary>
        /// file relative to the projects folder
        /// </summary>
        /// <remarks>
        /// is null when only remote.
        /// </remarks>
        public string LocalPath { get; init; }

        /// <summary>
        /// Name of the file at remote.
        /// </summary>
        /// <remarks>
        /// Name is calculated from content.
        /// </remarks>
        public string RemoteFileName { get; init; } = string.Empty;

        /// <summary>
        /// Local size of the file.
        /// </summary>
        /// <remarks>
        /// is zero when only remote.
        /// </remarks>
        public long Size { get; init; }

        /// <summary>
        /// the URI where to upload the file to.
        /// </summary>
        public Uri UploadUri { get; set; }

        /// <summary>
        /// if remote file exists
        /// </summary>
        public bool RemoteFileExists { get; set; }

        /// <summary>
        /// the remote size of the file.
        /// </summary>
        public long RemoteSize { get; set; }

        /// <summary>
        /// the URI where to download the file from
        /// </summary>
        public Uri DownloadUri { get; set; }

        /// <summary>
        /// <see cref="object.ToString"/>.
        /// </summary>
        public override string ToString()
        {
            // A null LocalPath marks a file known only at remote, so its remote size is shown
            // instead of the local one.
            if (LocalPath == null)
            {
                return $"Remote: {RemoteFileName} ({RemoteSize} bytes)";
            }
            return $"Local: {LocalPath} ({Size} bytes)";
        }

        /// <summary>
        /// create <see cref="FileInfo"/> from local path.
        /// </summary>
        /// <param name="projectFolderPath">absolute path to project folder</param>
        /// <param name="localPath">local path relative to project folder</param>
        /// <returns>file info</returns>
        /// <exception cref="Exception">if anything fails</exception>
        public static FileInfo ForLocalPath(string projectFolderPath, string localPath)
        {
            var absoluteLocalFilePath = Path.Combine(projectFolderPath, localPath);
            if (!File.Exists(absoluteLocalFilePath))
            {
                throw new FileNotFoundException("File not found: " + absoluteLocalFilePath);
            }

            // Backslashes become forward slashes so the stored relative path reads the same
            // whatever separator the local platform used.
            var normalizedLocalPath = localPath.Replace('\\', '/');
            using (var localFileStream = File.OpenRead(absoluteLocalFilePath))
            {
                var size = localFileStream.Length;
                // The hash reads from the start of the stream, so the position is reset before the
                // name is computed.
                localFileStream.Position = 0;
                var fileInfo = new FileInfo
                {
                    LocalPath = normalizedLocalPath,
                    Size = size,
                    RemoteFileName = CalculateRemoteFileName(localFileStream, Path.GetExtension(localPath))
                };
                if (Log.IsDebugEnabled)
                {
                    Log.Debug("😍 {AbsoluteLocalFilePath} -> {FileInfoRemoteFileName}", absoluteLocalFilePath, fileInfo.RemoteFileName);
                }
                return fileInfo;
            }
        }


        /// <summary>
        /// compute remote file name for a stream.
        /// </summary>
        /// <param name="stream">file</param>
        /// <param name="extension">file extension</param>
        /// <returns>remote file name</returns>
        /// <exception cref="Exception">if something fails</exception>
        private static string CalculateRemoteFileName(Stream stream, string extension = null)
        {
            // A null hash is turned into an exception so no file is ever given a name without a
            // hash part.
            var bytes = PartialSHA.ComputeHash(stream, null);
            if (bytes == null)
            {
                throw new Exception("Unable to compute hash");
            }
            var hex = string.Join(string.Empty, bytes.Select(x => x.ToString("X2")).ToArray());
            var length = stream.Length;
            // Example: hash bytes 0x0A 0xFF, a 2048 byte stream and extension ".txt" give
            // "0AFF_2048.txt"; a null extension adds nothing.
            return $"{hex}_{length}{extension ?? string.Empty}";
        }

        #region Private
        private static readonly Logger Log = LogManager.GetCurrentClassLogger();
        #endregion
    }
}
