/*
 * Contract for a singleton service that uploads, downloads, deletes and shares project folders in
 * a cloud library tied to OwnerId. Upload and invitation acceptance each return a pair holding an
 * ILibraryInfo and the resulting IProjectInfo, while delete returns only an ILibraryInfo and
 * download only a bool. Every transfer method takes an optional multi-level progress reporter and
 * a cancellation token, both defaulted, so callers may omit them.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using RENVETIX.ElsaTia.Common.Interfaces;
using RENVETIX.ElsaTia.Common.Services;

namespace RENVETIX.ElsaTia.Common.ShareCloud.Interfaces
{
    public interface IShareCloudService : ISingletonService
    {
        /// <summary>
        /// Resolves the implementation from the global service registry on each access, because the
        /// property is expression-bodied and stores nothing.
        /// </summary>
        public static IShareCloudService Global => ServiceRegistry.Global.GetSingletonService<IShareCloudService>();
        Guid OwnerId { get; }

        Task<ILibraryInfo> GetLibraryInfoAsync();

        Task<Tuple<ILibraryInfo, IProjectInfo>> UploadAsync(
            string                               projectFolderPath,
            Guid                                 cloudId,
            Guid                                 saveId,
            IDictionary<string, string>          projectMetadata,
            IProgress<IMultiLevelProgress>       progress           = null,
            CancellationToken                    cancellationToken = default
        );

        Task<bool> DownloadAsync(
            IProjectInfo                    projectInfo,
            IProgress<IMultiLevelProgress>       progress = null,
            CancellationToken                    cancellationToken = default
        );

        /// <summary>
        /// Pairs an invitation URI, of the kind IProjectInfo.GenerateInvitationUri returns, with a
        /// local project folder path.
        /// </summary>
        Task<Tuple<ILibraryInfo, IProjectInfo>> AcceptInvitationAsync(
            Uri                           invitationUri,
            string                        projectFolderPath,
            IProgress<IMultiLevelProgress>       progress = null,
            CancellationToken                    cancellationToken = default
        );

        Task<ILibraryInfo> DeleteAsync(
            IProjectInfo                         projectInfo,
            IProgress<IMultiLevelProgress>       progress           = null,
            CancellationToken                    cancellationToken = default
        );
    }
}
