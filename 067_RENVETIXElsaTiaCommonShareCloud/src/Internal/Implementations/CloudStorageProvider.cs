/*
 * Wraps a REST file-storage backend for projects and their files. Each file operation builds a
 * RestRequest for one endpoint and a request record, then sends it through the shared RequestAsync
 * helper. That helper uses the process-wide IAuthorizedBackend.Global, picks the host from the
 * backend's stage, and turns every failure into a ShareCloudException. The batch methods match the
 * returned entries to FileInfo objects by remote file name and write addresses or flags onto them.
 * DeleteAsync calls ListAsync to find clouds and files when the caller does not name them.
 */
using System.Net;
using NLog;
using RestSharp;
using RENVETIX.ElsaTia.Common.Licensing;
using RENVETIX.ElsaTia.Common.ShareCloud.Internal.Interfaces;
using Method = RestSharp.Method;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace RENVETIX.ElsaTia.Common.ShareCloud.Internal.Implementations;

/// <summary>
/// Handles all communication with the ShareCloud backend API for file management operations.
/// </summary>
/// <remarks>
/// The single file overloads always await asynchronously without cancellation, while the collection methods pass
/// on a cancellation token to support cancelling while processing e.g., the entire library.
/// </remarks>
internal sealed class CloudStorageProvider : IShareStorageProvider
{
    #region Model Records

    /// <summary>
    /// SingleCreateAsync sends Force true and CreateAsync sends Force false; in the batch case an
    /// entry with an empty upload address is read as a file already present remotely.
    /// </summary>
    [Serializable]
    internal sealed record CreateRequestModel(string OwnerId, string CloudId, List<string> FileNames, bool Force);

    /// <summary>
    /// One entry per requested name; CreateAsync turns a non-empty UploadUrl into the matching
    /// FileInfo's absolute UploadUri.
    /// </summary>
    [Serializable]
    internal sealed record CreateResponseModelEntry(string FileName, string UploadUrl);

    /// <summary>
    /// Expected body of non-OK responses; only DisplayMessage ends up in the thrown exception's
    /// message.
    /// </summary>
    [Serializable]
    internal sealed record ErrorResponseModel(string Message, string DisplayMessage);

    [Serializable]
    internal sealed record ReadRequestModel(string OwnerId, string CloudId, List<string> FileNames);

    /// <summary>
    /// A null DownloadUrl makes SingleReadAsync report FileNotFound, while ReadAsync just leaves
    /// that file's DownloadUri as it was.
    /// </summary>
    [Serializable]
    internal sealed record ReadResponseModelEntry(string FileName, string DownloadUrl);

    /// <summary>
    /// FileNames is an IEnumerable so the lazily filtered result of ListAsync can be passed in
    /// directly.
    /// </summary>
    [Serializable]
    internal sealed record DeleteRequestModel(string OwnerId, string CloudId, IEnumerable<string> FileNames);

    [Serializable]
    internal sealed record DuplicateRequestModel(string OriginalOwnerId, string CloudId, string NewOwnerId);

    /// <summary>
    /// FilePath is compared against FileInfo.RemoteFileName in DuplicateAsync.
    /// </summary>
    [Serializable]
    internal sealed record DuplicateResponseModelEntry(string FilePath, string DownloadUrl);

    /// <summary>
    /// ListAsync projects only one of the three fields, chosen by the scope it queried, and drops
    /// entries where that field is null.
    /// </summary>
    [Serializable]
    internal sealed record ListResponseModelEntry(string OwnerId, string CloudId, string FileName);

    #endregion

    /// <summary>
    /// Used only to report response entries that match no FileInfo; such entries are skipped rather
    /// than thrown.
    /// </summary>
    private static readonly NLog.Logger Log = LogManager.GetCurrentClassLogger();

    /// <summary>
    /// An unknown stage throws ArgumentOutOfRangeException; when called from RequestAsync this
    /// happens inside its try block and is wrapped into a ShareCloudException.
    /// </summary>
    public static string BaseUrl(BackendStage backendStage)
    {
        return backendStage switch
        {
            BackendStage.Testing => "https://files-testing.fileshare.example",
            BackendStage.Staging => "https://files-staging.fileshare.example",
            BackendStage.Production => "https://files.fileshare.example",
            _ => throw new ArgumentOutOfRangeException(nameof(backendStage), backendStage, "Unsupported backend stage")
        };
    }

    /// <summary>
    /// requestModel defaults to null so bodiless GET calls can omit it; TRequestModel then only has
    /// to be some reference type, which is why ListAsync passes string.
    /// </summary>
    private static async Task<TResponseModel> RequestAsync<TRequestModel, TResponseModel>(RestRequest restRequest, TRequestModel requestModel = null!)
        where TRequestModel : class
    {
        // Read fresh on every call rather than cached, so each request uses whatever backend is
        // current at that moment.
        IAuthorizedBackend backend = IAuthorizedBackend.Global;

        if (backend == null!)
        {
            throw new ShareCloudException("Unauthorized", ShareStorageError.AuthorizationFailed);
        }

        try
        {
            // Only a non-null model adds a JSON body, which lets the list GET request go out
            // without one.
            if (requestModel != null!)
            {
                restRequest.AddJsonBody(requestModel);
            }

            RestResponse? response = await backend.ExecuteAuthorizedRequestAsync(restRequest, BaseUrl(backend.BackendStage));

            if (response == null!)
            {
                throw new ShareCloudException($"Failed to execute authorized request {restRequest}", ShareStorageError.AuthorizedRequestFailed);
            }

            // A 204 yields null for the array and bool? result types used here, so the callers'
            // null checks turn an empty reply into an exception; only DeleteAsync ignores the
            // result.
            if (response.StatusCode == HttpStatusCode.NoContent)
            {
                return default(TResponseModel)!;
            }

            // A 200 with null content, or with a body that deserializes to null, leaves this
            // branch and reaches the final throw below.
            if (response.StatusCode == HttpStatusCode.OK)
            {
                if (response.Content != null!)
                {
                    TResponseModel? responseObject = response.Content.DeserializeObject<TResponseModel>();

                    if (responseObject != null!)
                    {
                        return responseObject!;
                    }
                }
            }
            else
            {
                // For any other status the error model's DisplayMessage is preferred; if that
                // cannot be read, the raw content goes into the message instead.
                if (response.Content != null!)
                {
                    ErrorResponseModel? errorResponseModel = response.Content.DeserializeObject<ErrorResponseModel>();

                    if (errorResponseModel != null!)
                    {
                        throw new ShareCloudException("Error response from ShareCloud: " + errorResponseModel.DisplayMessage, ShareStorageError.UnknownCause);
                    }
                }

                throw new ShareCloudException("Error response from ShareCloud: " + response.Content, ShareStorageError.UnknownCause);
            }
        }
        catch (ShareCloudException)
        {
            // Rethrowing keeps the specific ShareStorageError codes set above; without this clause
            // the general catch below would rewrap them as generic errors.
            throw;
        }
        catch (Exception exception)
        {
            // Wraps exceptions from the backend call, BaseUrl or deserialization, keeping the
            // original as the inner exception.
            throw new ShareCloudException("Error while reading from ShareCloud.", exception);
        }

        // Reached only on a 200 response without a usable body.
        throw new ShareCloudException("Error while reading from ShareCloud.", ShareStorageError.UnknownCause);
    }

    /// <summary>
    /// Sends Force true and expects exactly one entry back; zero or several entries raise
    /// UnknownCause.
    /// </summary>
    public async Task<Uri> SingleCreateAsync(Guid ownerId, Guid cloudId, string remoteFileName)
    {
        RestRequest restRequest = new RestRequest("v1/files/upload", Method.Post);
        CreateRequestModel requestModel = new CreateRequestModel(ownerId.ToString(), cloudId.ToString(), [remoteFileName], Force: true);

        CreateResponseModelEntry[]? response = await RequestAsync<CreateRequestModel, CreateResponseModelEntry[]>(restRequest, requestModel);

        if (response == null!)
        {
            throw new ShareCloudException("Error while reading from ShareCloud.", ShareStorageError.UnknownCause);
        }

        if (response.Length == 1)
        {
            return new Uri(response[0].UploadUrl);
        }

        throw new ShareCloudException("Error while reading from ShareCloud.", ShareStorageError.UnknownCause);
    }

    /// <summary>
    /// Updates and returns the same projectInfo instance. For files a and b with a response of a
    /// with an empty address and b with an address, a gets RemoteFileExists true and b gets an
    /// UploadUri and RemoteFileExists false.
    /// </summary>
    public async Task<ProjectInfo> CreateAsync(ProjectInfo projectInfo, CancellationToken cancellationToken = default)
    {
        List<string> remoteFileNames = projectInfo.FileInfos.Select(entry => entry.RemoteFileName).ToList();

        RestRequest restRequest = new RestRequest("v1/files/upload", Method.Post);
        CreateRequestModel request = new CreateRequestModel(projectInfo.OwnerId.ToString(), projectInfo.CloudId.ToString(), remoteFileNames,
            Force: false);

        CreateResponseModelEntry[]? response = await RequestAsync<CreateRequestModel, CreateResponseModelEntry[]>(restRequest, request);

        if (response == null!)
        {
            throw new ShareCloudException("Error while reading from ShareCloud.", ShareStorageError.UnknownCause);
        }

        // The token is checked before each entry; after cancellation the remaining FileInfos stay
        // untouched and no exception is thrown, so the caller gets a partly updated project.
        foreach (CreateResponseModelEntry entry in response.TakeWhile(entry => !cancellationToken.IsCancellationRequested))
        {
            // Matching uses ordinal string equality; if several FileInfos share a remote name,
            // only the first is updated.
            FileInfo? info = projectInfo.FileInfos.FirstOrDefault(info => info.RemoteFileName == entry.FileName);

            if (info == null!)
            {
                Log.Fatal("File info for {EntryFileName} not found.", entry.FileName);
                continue;
            }
            
            // No UploadUri is assigned here, so any UploadUri left from an earlier call stays on
            // the FileInfo.
            if (string.IsNullOrEmpty(entry.UploadUrl))
            {
                info.RemoteFileExists = true;
                continue;
            }

            info.UploadUri = new Uri(entry.UploadUrl, UriKind.Absolute);
            info.RemoteFileExists = false;
        }

        return projectInfo;
    }

    public async Task<Uri> SingleReadAsync(Guid ownerId, Guid cloudId, string remoteFileName)
    {
        // Posts a single-name list; exactly one entry is required, otherwise UnknownCause is
        // thrown.
        RestRequest restRequest = new RestRequest("v1/files/download", Method.Post);
        ReadRequestModel requestModel = new ReadRequestModel(ownerId.ToString(), cloudId.ToString(), [remoteFileName]);

        ReadResponseModelEntry[]? response = await RequestAsync<ReadRequestModel, ReadResponseModelEntry[]>(restRequest, requestModel);

        if (response == null!)
        {
            throw new ShareCloudException("Error while reading from ShareCloud.", ShareStorageError.UnknownCause);
        }

        if (response.Length == 1)
        {
            string? downloadUrl = response[0].DownloadUrl;

            // Only a null address is reported as FileNotFound; an empty string passes this check
            // and goes to the Uri constructor.
            if (downloadUrl != null!)
            {
                return new Uri(downloadUrl, UriKind.Absolute);
            }

            throw new ShareCloudException("File does not exist " + remoteFileName, ShareStorageError.FileNotFound);
        }

        throw new ShareCloudException("Error while reading from ShareCloud.", ShareStorageError.UnknownCause);
    }

    /// <summary>
    /// Follows the same matching and cancellation pattern as CreateAsync but only sets DownloadUri;
    /// a missing file shows up only as an unchanged DownloadUri, not as an error.
    /// </summary>
    public async Task<ProjectInfo> ReadAsync(ProjectInfo projectInfo, CancellationToken cancellationToken = default)
    {
        List<string> remoteFileNames = projectInfo.FileInfos.Select(entry => entry.RemoteFileName).ToList();

        RestRequest restRequest = new RestRequest("v1/files/download", Method.Post);
        ReadRequestModel requestModel = new ReadRequestModel(projectInfo.OwnerId.ToString(), projectInfo.CloudId.ToString(), remoteFileNames);

        ReadResponseModelEntry[]? response = await RequestAsync<ReadRequestModel, ReadResponseModelEntry[]>(restRequest, requestModel);

        if (response == null!)
        {
            throw new ShareCloudException("Error while reading from ShareCloud.", ShareStorageError.UnknownCause);
        }

        foreach (ReadResponseModelEntry entry in response.TakeWhile(entry => !cancellationToken.IsCancellationRequested))
        {
            FileInfo? info = projectInfo.FileInfos.FirstOrDefault(info => info.RemoteFileName == entry.FileName);

            if (info == null!)
            {
                Log.Fatal("File info for {EntryFileName} not found.", entry.FileName);
                continue;
            }

            if (string.IsNullOrEmpty(entry.DownloadUrl))
            {
                continue;
            }

            info.DownloadUri = new Uri(entry.DownloadUrl, UriKind.Absolute);
        }

        return projectInfo;
    }

    /// <summary>
    /// With no cloudId, every cloud of the owner is emptied and remoteFileNames is ignored; with a
    /// cloudId but no names, every listed file in that cloud is deleted; with both, exactly the
    /// given names are sent. Returns true whenever no exception occurs, since the backend's reply
    /// is ignored.
    /// </summary>
    public async Task<bool> DeleteAsync(Guid ownerId, Guid? cloudId, IEnumerable<string>? remoteFileNames, CancellationToken cancellationToken = default)
    {
        // ReSharper disable once AssignNullToNotNullAttribute
        RestRequest restRequest = new RestRequest("v1/files/delete", Method.Post);

        if (cloudId == null)
        {
            // ListAsync with only an owner returns cloud ids as strings; each one is parsed back
            // to a Guid for the per-cloud file listing, and a non-Guid id makes Guid.Parse throw
            // outside RequestAsync's wrapping.
            foreach (string cloudIdString in await ListAsync(ownerId, cancellationToken: cancellationToken))
            {
                IEnumerable<string>? cloudRemoteFileNames = await ListAsync(ownerId, Guid.Parse(cloudIdString), cancellationToken);

                DeleteRequestModel request = new DeleteRequestModel(ownerId.ToString(), cloudIdString, cloudRemoteFileNames);
                // A fresh RestRequest is used on every pass, since RequestAsync adds a JSON body
                // to it.
                await RequestAsync<DeleteRequestModel, bool?>(new RestRequest("v1/files/delete", Method.Post), request);
            }

            return true;
        }

        DeleteRequestModel cloudRequest;

        if (remoteFileNames == null)
        {
            IEnumerable<string>? cloudRemoteFileNames = await ListAsync(ownerId, cloudId, cancellationToken);
            cloudRequest = new DeleteRequestModel(ownerId.ToString(), cloudId.ToString()!, cloudRemoteFileNames);
        }
        else
        {
            cloudRequest = new DeleteRequestModel(ownerId.ToString(), cloudId.ToString()!, remoteFileNames);
        }

        await RequestAsync<DeleteRequestModel, bool?>(restRequest, cloudRequest);
        return true;
    }

    public async Task<IEnumerable<string>> ListAsync(Guid? ownerId = null, Guid? cloudId = null, CancellationToken cancellationToken = default)
    {
        // The route is built from segments: without an owner it lists owners, with an owner it
        // lists that owner's clouds, and with both it lists file names; a cloudId given without an
        // ownerId is ignored.
        string listScope = "v1";

        if (ownerId != null)
        {
            listScope = Path.Combine(listScope, "files", ownerId.ToString()!);

            if (cloudId != null)
            {
                listScope = Path.Combine(listScope, cloudId.ToString()!);
            }
        }
        else
        {
            listScope = Path.Combine(listScope, "owners");
        }

        RestRequest restRequest = new RestRequest(listScope, Method.Get);
        // A GET request with no body; string only satisfies the helper's class constraint.
        ListResponseModelEntry[] response = await RequestAsync<string, ListResponseModelEntry[]>(restRequest);

        if (response == null!)
        {
            throw new ShareCloudException("Error while reading from ShareCloud.", ShareStorageError.UnknownCause);
        }

        // The result is a lazy query over the response array, so enumerating it again sends no new
        // request. For example, an owner with entries for clouds c1 and c2 yields "c1" and "c2".
        if (ownerId != null)
        {
            return cloudId != null
                ? response.Where(entry => entry.FileName != null!).Select(entry => entry.FileName)
                : response.Where(entry => entry.CloudId != null!).Select(entry => entry.CloudId);
        }

        return response.Where(entry => entry.OwnerId != null!).Select(entry => entry.OwnerId);
    }

    public async Task<ProjectInfo> DuplicateAsync(ProjectInfo projectInfo, Guid newOwnerId, CancellationToken cancellationToken = default)
    {
        RestRequest restRequest = new RestRequest("v1/files/duplicate", Method.Post);
        DuplicateRequestModel duplicateRequestModel = new DuplicateRequestModel(projectInfo.OwnerId.ToString(), projectInfo.CloudId.ToString(), newOwnerId.ToString());

        IAuthorizedBackend? authorizedBackend = IAuthorizedBackend.Global;

        if (authorizedBackend == null!)
        {
            throw new ShareCloudException("Unauthorized", ShareStorageError.AuthorizationFailed);
        }

        DuplicateResponseModelEntry[]? response = await RequestAsync<DuplicateRequestModel, DuplicateResponseModelEntry[]>(restRequest, duplicateRequestModel);

        if (response == null!)
        {
            throw new ShareCloudException("Error while reading from ShareCloud.", ShareStorageError.UnknownCause);
        }

        // The matched FileInfos come from the original project and are added to the new one, so
        // both projects hold the same objects and the original ones also get the new DownloadUri.
        ProjectInfo newProjectInfo = projectInfo.Duplicate(newOwnerId);
        
        foreach (DuplicateResponseModelEntry entry in response.TakeWhile(entry => !cancellationToken.IsCancellationRequested))
        {
            FileInfo? info = projectInfo.FileInfos.FirstOrDefault(info => info.RemoteFileName == entry.FilePath);

            if (info == null!)
            {
                Log.Fatal("File info for {EntryFileName} not found.", entry.FilePath);
                continue;
            }

            // Entries without an address are neither updated nor added to the new project.
            if (string.IsNullOrEmpty(entry.DownloadUrl))
            {
                continue;
            }

            info.DownloadUri = new Uri(entry.DownloadUrl, UriKind.Absolute);
            newProjectInfo.FileInfos.Add(info);
        }

        return newProjectInfo;
    }
}
