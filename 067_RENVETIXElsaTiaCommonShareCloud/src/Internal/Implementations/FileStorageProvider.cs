/*
 * Keeps shared project files as plain files on the local file system, laid out as
 * RootPath/ownerId/cloudId/remoteFileName. The create methods make the project folder and fill in
 * upload URIs and existence flags, the read methods fill in download URIs or throw FileNotFound,
 * and delete and list work at root, owner or project level. Every remote file name passes through
 * CombineInFolder, which rejects names that resolve outside their project folder. All work runs
 * synchronously inside Task.Run, so each call blocks a thread-pool thread rather than the caller.
 */
using NLog;

using RENVETIX.ElsaTia.Common.ShareCloud.Internal.Interfaces;

using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace RENVETIX.ElsaTia.Common.ShareCloud.Internal.Implementations
{
    /// <summary>
    /// file system based <see cref="IShareStorageProvider"/>.
    /// </summary>
    internal sealed class FileStorageProvider : IShareStorageProvider
    {
        /// <summary>
        /// creates the provider.
        /// </summary>
        /// <param name="rootPath">root folder of the storage</param>
        public FileStorageProvider(string rootPath)
        {
            // Stored without checks; because every result is built with new Uri(path), a relative
            // root path would make the Uri constructor throw on the first call that returns a URI.
            RootPath = rootPath;
        }



        /// <summary>
        /// <see cref="IShareStorageProvider.SingleCreateAsync(Guid, Guid, string)"/>
        /// </summary>
        public async Task<Uri> SingleCreateAsync(Guid ownerId, Guid cloudId, string remoteFileName)
        {
            return await Task.Run(() =>
            {
                // Guid.ToString() gives the hyphenated "D" form, so one owner and cloud pair
                // always maps to the same folder name.
                string projectFolderPath = Path.Combine(RootPath, ownerId.ToString(), cloudId.ToString());
                if (!Directory.Exists(projectFolderPath))
                {
                    // CreateDirectory also creates a missing owner folder, so one call builds both
                    // levels.
                    Directory.CreateDirectory(projectFolderPath);
                }
                // Only the target location is returned; no file is created, and the caller writes
                // the content there itself.
                return new Uri(CombineInFolder(projectFolderPath, remoteFileName));
            });
        }

        /// <summary>
        /// <see cref="IShareStorageProvider.CreateAsync(ProjectInfo, CancellationToken)"/>.
        /// </summary>
        public async Task<ProjectInfo> CreateAsync(ProjectInfo projectInfo, CancellationToken cancellationToken = default)
        {
            // Passing the token to Task.Run cancels the task if it is already cancelled before the
            // lambda starts.
            return await Task.Run(() =>
            {
                var projectFolderPath = Path.Combine(RootPath, projectInfo.OwnerId.ToString(), projectInfo.CloudId.ToString());
                if (!Directory.Exists(projectFolderPath))
                {
                    Directory.CreateDirectory(projectFolderPath);
                }
                foreach (var fileInfo in projectInfo.FileInfos)
                {
                    if (cancellationToken.IsCancellationRequested)
                    {
                        // Cancellation inside the loop returns null instead of throwing, and files
                        // visited earlier already have their URIs set.
                        return default;
                    }
                    // Only null names are skipped; an empty name combines to the project folder
                    // itself, which CombineInFolder accepts, so File.Exists reports false for it.
                    if (fileInfo.RemoteFileName == null)
                    {
                        continue;
                    }
                    var filepath = CombineInFolder(projectFolderPath, fileInfo.RemoteFileName);
                    fileInfo.UploadUri = new Uri(filepath);
                    // Remote names are built from content hash and length, so an existing file of
                    // that name is taken as already uploaded.
                    fileInfo.RemoteFileExists = File.Exists(filepath);
                }
                return projectInfo;
            }, cancellationToken);
        }

        /// <summary>
        /// <see cref="IShareStorageProvider.SingleReadAsync(Guid, Guid, string)"/>.
        /// </summary>
        public async Task<Uri> SingleReadAsync(Guid ownerId, Guid cloudId, string remoteFileName)
        {
            return await Task.Run(() =>
            {
                var projectFolderPath = Path.Combine(RootPath, ownerId.ToString(), cloudId.ToString());
                var absoluteRemoteFileName = CombineInFolder(projectFolderPath, remoteFileName);
                // Unlike SingleCreateAsync, reading creates no folders; a missing project folder
                // ends up here as FileNotFound.
                if (!File.Exists(absoluteRemoteFileName))
                {
                    throw new ShareCloudException("File not found " + absoluteRemoteFileName, ShareStorageError.FileNotFound);
                }
                return new Uri(absoluteRemoteFileName);
            });
        }

        /// <summary>
        /// <see cref="IShareStorageProvider.ReadAsync(ProjectInfo, CancellationToken)"/>.
        /// </summary>
        public async Task<ProjectInfo> ReadAsync(ProjectInfo projectInfo, CancellationToken cancellationToken = default)
        {
            return await Task.Run(() =>
            {
                var projectFolderPath = Path.Combine(RootPath, projectInfo.OwnerId.ToString(), projectInfo.CloudId.ToString());

                foreach (var fileInfo in projectInfo.FileInfos)
                {
                    // The first missing file throws, leaving DownloadUri set on the files before
                    // it and unset on the rest; the token is only checked before the task starts.
                    var absoluteRemoteFileName = CombineInFolder(projectFolderPath, fileInfo.RemoteFileName);
                    if (File.Exists(absoluteRemoteFileName))
                    {
                        fileInfo.DownloadUri = new Uri(absoluteRemoteFileName);
                    }
                    else
                    {
                        throw new ShareCloudException("File not found " + absoluteRemoteFileName, ShareStorageError.FileNotFound);
                    }
                }
                return projectInfo;
            }, cancellationToken);
        }

        /// <summary>
        /// <see cref="IShareStorageProvider.DeleteAsync(Guid, Guid?, IEnumerable{string}?, CancellationToken)"/>.
        /// </summary>
        public async Task<bool> DeleteAsync(Guid ownerId, Guid? cloudId, IEnumerable<string> remoteFileNames, CancellationToken cancellationToken = default)
        {
            return await Task.Run(() =>
            {
                // A null cloudId removes the owner's whole tree, a null name list removes one
                // project folder, and otherwise only the named files are deleted.
                if (!cloudId.HasValue)
                {
                    // deleting all
                    var ownerFolderPath = Path.Combine(RootPath, ownerId.ToString());
                    if (Directory.Exists(ownerFolderPath))
                    {
                        Directory.Delete(ownerFolderPath, recursive: true);
                    }
                    // Returns true even when nothing existed, so deleting twice is not an error.
                    return true;
                }
                if (remoteFileNames == null)
                {
                    // deleting all files for project
                    var projectFolderPath = Path.Combine(RootPath, ownerId.ToString(), cloudId.ToString());
                    if (Directory.Exists(projectFolderPath))
                    {
                        Directory.Delete(projectFolderPath, recursive: true);
                    }
                    return true;
                }
                var projectFolderPath2 = Path.Combine(RootPath, ownerId.ToString(), cloudId.ToString());
                foreach (var fileName in remoteFileNames)
                {
                    if (cancellationToken.IsCancellationRequested)
                    {
                        // Files deleted before cancellation stay deleted; false only signals that
                        // the list was not finished.
                        return false;
                    }
                    var remoteFileName = CombineInFolder(projectFolderPath2, fileName);
                    // Names with no file are skipped silently.
                    if (File.Exists(remoteFileName))
                    {
                        File.Delete(remoteFileName);
                    }
                }

                return true;
            }, cancellationToken);
        }

        /// <summary>
        /// <see cref="IShareStorageProvider.ListAsync(Guid?, Guid?, CancellationToken)"/>
        /// </summary>
        public async Task<IEnumerable<string>> ListAsync(Guid? ownerId = null, Guid? cloudId = null, CancellationToken cancellationToken = default)
        {
            return await Task.Run(() =>
            {
                List<string> result = [];
                var folderPath = RootPath;
                // A cloudId given without an ownerId is ignored, and the root's owner folders are
                // listed.
                if (ownerId.HasValue)
                {
                    folderPath = Path.Combine(folderPath, ownerId.ToString());
                    if (cloudId.HasValue)
                    {
                        folderPath = Path.Combine(folderPath, cloudId.ToString());
                    }
                }
                // Folder names are listed, which are owner ids at root level and cloud ids
                // under an owner, and file names within a project; a missing folder makes the listing throw.
                foreach (var folder in ownerId.HasValue && cloudId.HasValue ? Directory.GetFiles(folderPath) : Directory.GetDirectories(folderPath))
                {
                    if (cancellationToken.IsCancellationRequested)
                    {
                        // Cancellation returns the names gathered so far rather than an empty or
                        // failed result.
                        break;
                    }
                    var remoteFileName = Path.GetFileName(folder);
                    if (remoteFileName != null)
                    {
                        result.Add(remoteFileName);
                    }
                }
                return result;
            }, cancellationToken);
        }

        /// <summary>
        /// <see cref="IShareStorageProvider.DuplicateAsync(ProjectInfo, Guid, CancellationToken)"/>.
        /// </summary>
        public async Task<ProjectInfo> DuplicateAsync(ProjectInfo projectInfo, Guid newOwnerId, CancellationToken cancellationToken = default)
        {
            return await Task.Run(() =>
            {
                // The copy keeps the same cloud id and only moves the project under the new
                // owner's folder.
                var sourceProjectFolderPath = Path.Combine(RootPath, projectInfo.OwnerId.ToString(), projectInfo.CloudId.ToString());
                var destinationProjectFolderPath = Path.Combine(RootPath, newOwnerId.ToString(), projectInfo.CloudId.ToString());
                if (!Directory.Exists(destinationProjectFolderPath))
                {
                    Directory.CreateDirectory(destinationProjectFolderPath);
                }
                // Duplicate builds a new ProjectInfo whose FileInfos set starts empty, so the loop
                // below fills it one copy per source file.
                var copyProjectInfo = projectInfo.Duplicate(newOwnerId);
                foreach (var fileInfo in projectInfo.FileInfos)
                {
                    if (cancellationToken.IsCancellationRequested)
                    {
                        // The destination folder and any files copied so far remain after a
                        // cancelled duplicate.
                        return default;
                    }
                    var sourcePath = CombineInFolder(sourceProjectFolderPath, fileInfo.RemoteFileName);
                    var destinationPath = CombineInFolder(destinationProjectFolderPath, fileInfo.RemoteFileName);
                    // An existing destination file is kept, since a matching content-derived name
                    // implies matching content; File.Copy throws if the source file is missing.
                    if (!File.Exists(destinationPath))
                    {
                        File.Copy(sourcePath, destinationPath);
                    }
                    // RemoteSize and Size come from the source infos, not from the copied files on
                    // disk.
                    var copyFileInfo = new FileInfo()
                    {
                        LocalPath = fileInfo.LocalPath,
                        RemoteFileName = fileInfo.RemoteFileName,
                        UploadUri = new Uri(destinationPath),
                        DownloadUri = new Uri(destinationPath),
                        RemoteFileExists = true,
                        RemoteSize = fileInfo.RemoteSize,
                        Size = fileInfo.Size
                    };
                    copyProjectInfo.FileInfos.Add(copyFileInfo);
                }
                return copyProjectInfo;
            }, cancellationToken);
        }
        #region Private
        private readonly string RootPath;

        /// <summary>
        /// Resolves both paths to full form and requires the file path to equal the folder or start
        /// with the folder plus a separator. Example: folder /data/o/c with name "../x" resolves to
        /// /data/o/x and throws, while "sub/a.bin" passes. A rooted name makes Path.Combine return
        /// the name alone, which then fails the prefix test.
        /// </summary>
        private static string CombineInFolder(string folderPath, string fileName)
        {
            var combinedPath = Path.Combine(folderPath, fileName);
            var fullFolderPath = Path.GetFullPath(folderPath);
            var fullPath = Path.GetFullPath(combinedPath);
            // Appending the separator keeps a sibling such as /data/o/c2 from matching the prefix
            // /data/o/c.
            var folderPrefix = Path.EndsInDirectorySeparator(fullFolderPath) ? fullFolderPath : fullFolderPath + Path.DirectorySeparatorChar;
            // Ordinal comparison is case-sensitive, so the check does not fold case differences
            // even on file systems that ignore case.
            if (fullPath != fullFolderPath && !fullPath.StartsWith(folderPrefix, StringComparison.Ordinal))
            {
                throw new ArgumentException("File name is outside of the project folder: " + fileName, nameof(fileName));
            }
            // The unnormalized combined path is returned, so URIs keep any "sub/../" segments that
            // still resolve inside the folder.
            return combinedPath;
        }

        private static readonly Logger Log = LogManager.GetCurrentClassLogger();
        #endregion
    }
}
