/*
 * Contract for storing shared projects: create, read, delete, list and duplicate. The single-file
 * methods take an owner id, a cloud id and a remote file name and return a Uri. The ProjectInfo
 * methods take one project description and return one. The default DeleteAsync overload turns a
 * ProjectInfo into the id-based overload's arguments.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using RENVETIX.ElsaTia.Common.ShareCloud.Internal.Implementations;

namespace RENVETIX.ElsaTia.Common.ShareCloud.Internal.Interfaces
{
    internal interface IShareStorageProvider
    {
        Task<Uri> SingleCreateAsync(
            Guid ownerId,
            Guid cloudId, 
            string remoteFileName);

        Task<ProjectInfo> CreateAsync(
            ProjectInfo projectInfo,
            CancellationToken cancellationToken = default);
        
        Task<Uri> SingleReadAsync(
            Guid ownerId,
            Guid cloudId,
            string remoteFileName);

        Task<ProjectInfo> ReadAsync(
            ProjectInfo projectInfo,
            CancellationToken cancellationToken = default);

        Task<bool> DeleteAsync(
            Guid ownerId, 
            Guid? cloudId = null, 
            IEnumerable<string> remoteFileNames = null,
            CancellationToken cancellationToken = default);

        /// <summary>
        /// Default method that passes on the remote file names of every entry in FileInfos. A null
        /// projectInfo or FileInfos throws before the other overload is called.
        /// </summary>
        Task<bool> DeleteAsync(
            ProjectInfo projectInfo,
            CancellationToken cancellationToken = default)
            => DeleteAsync(projectInfo.OwnerId, projectInfo.CloudId, projectInfo.FileInfos.Select(x => x.RemoteFileName), cancellationToken);

        /// <summary>
        /// Both filters are optional, and the result is a sequence of names.
        /// </summary>
        Task<IEnumerable<string>> ListAsync(
            Guid? ownerId = null, 
            Guid? cloudId = null,
            CancellationToken cancellationToken = default);

        /// <summary>
        /// Copies a project to newOwnerId and returns the ProjectInfo for the copy.
        /// </summary>
        Task<ProjectInfo> DuplicateAsync(
            ProjectInfo projectInfo,
            Guid newOwnerId,
            CancellationToken cancellationToken = default);
    }
}
