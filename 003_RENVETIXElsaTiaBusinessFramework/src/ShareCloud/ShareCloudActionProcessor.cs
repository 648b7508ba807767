/*
 * Handles share-cloud action requests by building async handlers. Each static factory takes an
 * ActionRequest and returns a delegate that the action framework runs later with an
 * AsyncActionContext. Each handler first checks that the request's oneof case matches its
 * operation. If IShareCloudService.Global is not set, it returns without writing a reply.
 * Otherwise it calls the service, passing a progress reporter and the context's cancellation token
 * where the operation takes them, and writes the result into CoreEvent.ActionReply.ShareCloud
 * after converting it with ShareCloudExtensions. Download, Delete and GenerateInvitationUri find
 * their target project by cloud id in freshly fetched library info.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading.Tasks;
using NLog;
using RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.ShareCloud.Internal;
using RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.ShareCloud.Model;
using RENVETIX.ElsaTia.BusinessFramework.CoreServer.Common;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.ShareCloud;
using RENVETIX.ElsaTia.Common.ShareCloud.Interfaces;
using AssemblyInitializer = RENVETIX.ElsaTia.Common.ShareCloud.AssemblyInitializer;

namespace RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.ShareCloud
{
    public sealed class ShareCloudActionProcessor : AsyncActionProcessor
    {
        public ShareCloudActionProcessor()
        {
            AssemblyInitializer.Load();
        }

        /// <summary>
        /// Replies with the current library info in portable form. If conversion fails, LibraryInfo
        /// in the reply is null.
        /// </summary>
        public static Func<AsyncActionContext, Task> GetLibraryInfo(ActionRequest actionRequest)
        {
            return async actionContext =>
            {
                // Guards that the dispatcher handed this handler the matching oneof case,
                // comparing the enum names as strings.
                Contract.RequiresEqual(ShareCloudRequest.RequestOneofCase.GetLibraryInfo.ToString(), actionRequest.ShareCloud.RequestCase.ToString());

                var p = actionRequest.ShareCloud.GetLibraryInfo;

                var shareCloudService = IShareCloudService.Global;
                // With no global service, ActionReply.ShareCloud is left unset rather than an
                // error being raised.
                if (shareCloudService == null)
                {
                    return;
                }

                var info = await shareCloudService.GetLibraryInfoAsync();
                actionContext.CoreEvent.ActionReply.ShareCloud = new ShareCloudReply
                {
                    GetLibraryInfo = new ShareCloudReply.Types.GetLibraryInfo
                    {
                        LibraryInfo = info.ToPortableLSharedLibraryInfo()
                    }
                };
            };
        }

        public static Func<AsyncActionContext, Task> Upload(ActionRequest actionRequest)
        {
            return async actionContext =>
            {
                Contract.RequiresEqual(ShareCloudRequest.RequestOneofCase.Upload.ToString(), actionRequest.ShareCloud.RequestCase.ToString());

                var p = actionRequest.ShareCloud.Upload;

                var shareCloudService = IShareCloudService.Global;
                if (shareCloudService == null)
                {
                    return;
                }

                // The progress wrapper reports through the action context. Guid.Parse below throws
                // FormatException for a malformed CloudId or SaveId before UploadAsync is called.
                var asyncActionProgress = new AsyncActionProgress(actionContext);

                (var libraryInfo, var projectInfo) = await shareCloudService
                    .UploadAsync(
                        p.ProjectFolderPath, 
                        Guid.Parse(p.CloudId), 
                        Guid.Parse(p.SaveId), 
                        p.Metadata, 
                        asyncActionProgress,
                        actionContext.CancellationToken);

                // The reply carries both the updated library info and the uploaded project's info.
                actionContext.CoreEvent.ActionReply.ShareCloud = new ShareCloudReply
                {
                    Upload = new ShareCloudReply.Types.Upload
                    {
                        LibraryInfo = libraryInfo.ToPortableLSharedLibraryInfo(),
                        ProjectInfo = projectInfo.ToPortableProjectInfo()
                    }
                };
            };
        }

        public static Func<AsyncActionContext, Task> Download(ActionRequest actionRequest)
        {
            return async actionContext =>
            {
                Contract.RequiresEqual(ShareCloudRequest.RequestOneofCase.Download.ToString(), actionRequest.ShareCloud.RequestCase.ToString());

                var request = actionRequest.ShareCloud.Download;

                var shareCloudService = IShareCloudService.Global;
                if (shareCloudService == null)
                {
                    return;
                }

                var asyncActionProgress = new AsyncActionProgress(actionContext);
                // The project must already be listed in the library. Download cannot fetch a cloud
                // id that GetLibraryInfoAsync does not return.
                var libraryInfo = await shareCloudService.GetLibraryInfoAsync();
                var cloudId = Guid.Parse(request.CloudId);
                // If several projects share a cloud id, the first one listed is used.
                var projectInfo = libraryInfo.ProjectInfos.FirstOrDefault(p => p.CloudId == cloudId);

                if (projectInfo == null)
                {
                    throw new ArgumentException($"Could not find project with cloud id {cloudId}");
                }

                // This sets the destination folder on the fetched project object itself, so
                // DownloadAsync receives the requested folder path instead of the one stored in
                // the library.
                projectInfo.ProjectFolderPath = request.ProjectFolderPath;

                var success = await shareCloudService.DownloadAsync(
                    projectInfo, 
                    asyncActionProgress,
                    actionContext.CancellationToken);

                // A Download reply is created even when the download fails. ProjectInfo is filled
                // only on success, so an empty Download message signals failure to the caller.
                actionContext.CoreEvent.ActionReply.ShareCloud = new ShareCloudReply
                {
                    Download = new ShareCloudReply.Types.Download()
                };

                if (success)
                {
                    actionContext.CoreEvent.ActionReply.ShareCloud.Download.ProjectInfo = projectInfo.ToPortableProjectInfo();
                }
            };
        }

        public static Func<AsyncActionContext, Task> AcceptInvitation(ActionRequest actionRequest)
        {
            return async actionContext =>
            {
                Contract.RequiresEqual(ShareCloudRequest.RequestOneofCase.AcceptInvitation.ToString(), actionRequest.ShareCloud.RequestCase.ToString());

                var p = actionRequest.ShareCloud.AcceptInvitation;

                var shareCloudService = IShareCloudService.Global;
                if (shareCloudService == null)
                {
                    return;
                }

                // new Uri below throws UriFormatException for a malformed InvitationUri before the
                // service is called.
                var asyncActionProgress = new AsyncActionProgress(actionContext);

                (var libraryInfo, var projectInfo) = await shareCloudService.AcceptInvitationAsync(
                    new Uri(p.InvitationUri),
                    p.ProjectFolderPath,
                    asyncActionProgress,
                    actionContext.CancellationToken);

                // The reply carries the library info as it stands after accepting, plus the joined
                // project.
                actionContext.CoreEvent.ActionReply.ShareCloud = new ShareCloudReply
                {
                    AcceptInvitation = new ShareCloudReply.Types.AcceptInvitation
                    {
                        LibraryInfo = libraryInfo.ToPortableLSharedLibraryInfo(),
                        ProjectInfo = projectInfo.ToPortableProjectInfo()
                    }
                };
            };
        }

        public static Func<AsyncActionContext, Task> Delete(ActionRequest actionRequest)
        {
            return async actionContext =>
            {
                Contract.RequiresEqual(ShareCloudRequest.RequestOneofCase.Delete.ToString(), actionRequest.ShareCloud.RequestCase.ToString());

                var request = actionRequest.ShareCloud.Delete;

                var shareCloudService = IShareCloudService.Global;
                if (shareCloudService == null)
                {
                    return;
                }

                var asyncActionProgress = new AsyncActionProgress(actionContext);
                // Deletion goes through the same lookup as Download. An unknown cloud id raises
                // ArgumentException instead of calling DeleteAsync.
                var libraryInfo = await shareCloudService.GetLibraryInfoAsync();
                var cloudId = Guid.Parse(request.CloudId);
                var projectInfo = libraryInfo.ProjectInfos.FirstOrDefault(p => p.CloudId == cloudId);

                if (projectInfo == null)
                {
                    throw new ArgumentException($"Could not find project with cloud id {cloudId}");
                }

                var result = await shareCloudService.DeleteAsync(
                    projectInfo,
                    asyncActionProgress,
                    actionContext.CancellationToken);

                // Only the library info returned after the deletion is sent back. No project info
                // is included.
                actionContext.CoreEvent.ActionReply.ShareCloud = new ShareCloudReply
                {
                    Delete = new ShareCloudReply.Types.Delete
                    {
                        LibraryInfo = result.ToPortableLSharedLibraryInfo()
                    }
                };
            };
        }

        public static Func<AsyncActionContext, Task> GenerateInvitationUri(ActionRequest actionRequest)
        {
            return async actionContext =>
            {
                Contract.RequiresEqual(ShareCloudRequest.RequestOneofCase.GenerateInvitationUri.ToString(), actionRequest.ShareCloud.RequestCase.ToString());

                var request = actionRequest.ShareCloud.GenerateInvitationUri;

                var shareCloudService = IShareCloudService.Global;
                if (shareCloudService == null)
                {
                    return;
                }

                // A missing share-cloud service ends the handler silently, but a missing
                // authorized backend throws, because invitations need user validation.
                var backend = RENVETIX.ElsaTia.Common.Licensing.IAuthorizedBackend.Global;
                if (backend == null)
                {
                    throw new ApplicationException("Could not find authorized backend.");
                }

                string inviteUriString = null;

                // The result starts as Success and is downgraded to NotOwner or UserInvalid by the
                // checks below.
                var result = ShareCloudReply.Types.GenerateInvitationUri.Types.Result.Success;

                // The email address is resolved to an owner id string. A null result is treated as
                // an invalid user, and no project lookup is done.
                var ownerId = await backend.ValidateUserAsync(request.EmailAddress);

                if (ownerId != null)
                {
                    var libraryInfo = await shareCloudService.GetLibraryInfoAsync();
                    var cloudId = Guid.Parse(request.CloudId);
                    var projectInfo = libraryInfo.ProjectInfos.FirstOrDefault(p => p.CloudId == cloudId);

                    // A cloud id that is not in this library's projects is reported as NotOwner
                    // rather than thrown.
                    if (projectInfo == null)
                    {
                        result = ShareCloudReply.Types.GenerateInvitationUri.Types.Result.NotOwner;
                    }
                    else
                    {
                        // The owner id string is parsed to a Guid, and the invitation URI is
                        // generated from the project for that user.
                        var inviteUri = projectInfo.GenerateInvitationUri(Guid.Parse(ownerId));
                        inviteUriString = inviteUri.ToString();
                    }
                }
                else
                {
                    result = ShareCloudReply.Types.GenerateInvitationUri.Types.Result.UserInvalid;
                }


                // The reply always carries a result code, so the caller can tell UserInvalid and
                // NotOwner apart from Success.
                actionContext.CoreEvent.ActionReply.ShareCloud = new ShareCloudReply
                {
                    GenerateInvitationUri = new ShareCloudReply.Types.GenerateInvitationUri
                    {
                        Result = result
                    }
                };

                // InvitationUri is only assigned when a URI was generated. In the failure cases it
                // keeps its default value.
                if (inviteUriString != null)
                {
                    actionContext.CoreEvent.ActionReply.ShareCloud.GenerateInvitationUri.InvitationUri = inviteUriString;
                }

                // The debug check avoids the logging call when debug output is off.
                if (Log.IsDebugEnabled)
                {
                    Log.Debug("Replying");
                }
            };
        }

        /// <summary>
        /// The logger is used only by the invitation handler.
        /// </summary>
        private static readonly Logger Log = LogManager.GetCurrentClassLogger();
    }
}
