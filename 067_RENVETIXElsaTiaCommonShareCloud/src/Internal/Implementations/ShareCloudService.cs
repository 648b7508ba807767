/*
 * Uploads, downloads, shares and deletes project folders on a share cloud, and keeps one library
 * record per owner listing that owner's projects. Storage calls on IShareStorageProvider return
 * per-file URIs, and IShareCloudTransporter moves the bytes, given a secret for each transfer.
 * Each project's files use the project's Secret, and the library file "LibraryInfo.json" under
 * RootCloudId uses a secret derived from the owner id. Every change to the library goes through
 * PersistProjectInfoAsync. That method re-reads the library under a static semaphore, applies one
 * create, update or delete, and writes the library and then the project info back.
 */
using System.Linq;
using System.Text;
using NLog;
using RENVETIX.ElsaTia.Common.Interfaces;
using RENVETIX.ElsaTia.Common.Licensing;
using RENVETIX.ElsaTia.Common.ShareCloud.Internal.Interfaces;
using RENVETIX.ElsaTia.Common.ShareCloud.Interfaces;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Core.I18N;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace RENVETIX.ElsaTia.Common.ShareCloud.Internal.Implementations;

internal sealed class ShareCloudService : IShareCloudService, ISingletonService
{
    private readonly IShareCloudTransporter ShareCloudTransporter;
    internal IShareStorageProvider ShareStorageProvider { get; }

    /// <summary>
    /// Values set through the internal init take precedence; when unset, each getter reads the
    /// global lease again on every access.
    /// </summary>
    private readonly Guid? _OwnerId;
    public Guid OwnerId
    {
        get
        {
            // Throws ApplicationException when no global lease exists and ArgumentException when
            // the lease has no owner id; OwnerName and OwnerEmail below follow the same rule.
            if (_OwnerId != null) return _OwnerId.Value;

            IAuthorizedBackend lease = IAuthorizedBackend.Global ??
                                       throw new ApplicationException(
                                           "You need to instantiate the LicenseManager before using the ShareCloudService.");
            return lease.OwnerId ?? throw new ArgumentException("Could not get the requester id from the lease.");
        }
        internal init => _OwnerId = value;
    }

    private readonly string? _OwnerName;

    public string OwnerName
    {
        get
        {
            if (_OwnerName != null) return _OwnerName;

            IAuthorizedBackend lease = IAuthorizedBackend.Global ??
                                       throw new ApplicationException(
                                           "You need to instantiate the LicenseManager before using the ShareCloudService.");
            return lease.OwnerName ??
                   throw new ArgumentException("Could not get the requester name from the lease.");
        }
        internal init => _OwnerName = value;
    }

    private readonly string? _OwnerEmail;

    public string OwnerEmail
    {
        get
        {
            if (_OwnerEmail != null) return _OwnerEmail;

            IAuthorizedBackend lease = IAuthorizedBackend.Global ??
                                       throw new ApplicationException(
                                           "You need to instantiate the LicenseManager before using the ShareCloudService.");
            return lease.OwnerEmail ??
                   throw new ArgumentException("Could not get the requester email from the lease.");
        }
        internal init => _OwnerEmail = value;
    }

    private readonly PasswordGenerator PasswordGenerator;

    private static readonly Logger Log = LogManager.GetCurrentClassLogger();
    /// <summary>
    /// Static, so the read-modify-write of the library is serialized across all instances in the
    /// process, not just within one service.
    /// </summary>
    private static readonly SemaphoreSlim UpdateLibrarySemaphore = new(1, 1);
    /// <summary>
    /// Builds the library secret from the owner string: its reversal in upper case, then
    /// RootCloudId's text, then the owner string again; for an owner "ab1" it is "1BA" +
    /// RootCloudId + "ab1".
    /// </summary>
    private static string CalculateLibrarySecret(string owner) => (new string(owner.Reverse().ToArray()).ToUpper())+RootCloudId.ToString() + owner;

    /// <summary>
    /// Fixed cloud id under which each owner's LibraryInfo.json is read and written, and part of
    /// the library secret.
    /// </summary>
    internal static readonly Guid RootCloudId = Guid.ParseExact("93e7f1c1-3782-4a60-b655-f1cc8a2fa1df", "D");

    internal ShareCloudService(IShareStorageProvider shareStorageProvider, IShareCloudTransporter shareCloudTransporter)
    {
        ShareStorageProvider = shareStorageProvider;
        ShareCloudTransporter = shareCloudTransporter;

        PasswordGenerator = new PasswordGenerator();
    }

    /// <summary>
    /// Order: validate the folder, build the project and library in memory, check the quota, create
    /// the project remotely, upload the missing files, persist, and only then delete remote files
    /// that were removed locally.
    /// </summary>
    public async Task<Tuple<ILibraryInfo, IProjectInfo>?> UploadAsync(string projectFolderPath, Guid cloudId, Guid saveId, IDictionary<string, string> projectMetadata, IProgress<IMultiLevelProgress>? progress = null, CancellationToken cancellationToken = default)
    {
        if (string.IsNullOrEmpty(projectFolderPath))
        {
            throw new ArgumentException("ProjectFolderPath must be set.");
        }

        if (!Directory.Exists(projectFolderPath))
        {
            throw new ArgumentException($"ProjectFolderPath {projectFolderPath} does not exist.");
        }

        //progress stuff starts here
        IMultiLevelProgress? shareCloudProgress = null;
        if (progress != null)
        {
            // Weights for the two top-level steps: 5% for checking files and 95% for the upload
            // stage.
            List<double> progressStepsShare = [0.05, 0.95];
            shareCloudProgress = new MultiLevelProgress(progress, new DoubleRange(0, 1), progressStepsShare);
        }

        (LibraryInfo libraryInfo, ProjectInfo projectInfo, IList<string> removedFiles) = await ReadOrCreateLibraryInfoAsync(projectFolderPath, cloudId, saveId, projectMetadata);

        shareCloudProgress?.Step("Checking files for upload...");
        // Sums the sizes of all local files in the project, including files that are already
        // uploaded.
        ulong localProjectSize = (ulong) projectInfo.FileInfos.Select(
                fileInfo => fileInfo.Size)
            .Sum();
        Log.Info("Local project size is {ProjectSize} bytes", localProjectSize);
        // Adds the whole local size to what the library already uses; with a 10 GB quota, 9 GB
        // used and a 2 GB project, 11 > 10 throws, and the message reports 1 GB left.
        if (libraryInfo.SizeBytes + localProjectSize > libraryInfo.QuotaSizeBytes)
        {
            throw new ShareCloudException(string.Format(UiStrings.ShareCloudService__You_cannot_upload_this_project_because_you_only_have.UiString(), (libraryInfo.QuotaSizeBytes - libraryInfo.SizeBytes).ToHumanReadableByteSize(), localProjectSize.ToHumanReadableByteSize(), libraryInfo.QuotaSizeBytes.ToHumanReadableByteSize()), ShareStorageError.FileQuotaExceeded);
        }

        // The storage result replaces the local project info, so the upload URIs and
        // RemoteFileExists flags used below come from the provider.
        ProjectInfo? projectInfoStorage = await ShareStorageProvider.CreateAsync(projectInfo, cancellationToken);
        if (projectInfoStorage == null)
        {
            throw new ApplicationException("Could not create project on share cloud.");
        }
        //we are sure that storage project info has all files
        projectInfo = projectInfoStorage;

        // Only files that are not yet stored remotely, have an upload URI and a local path are
        // sent; if none remain, the upload step is skipped.
        List<FileInfo> fileInfosToProcess = projectInfo.FileInfos.Where(fileInfo =>
            fileInfo is
            {
                RemoteFileExists: false, UploadUri: not null,
                LocalPath: not null
            }).ToList();

        if (fileInfosToProcess.Count > 0)
        {
            // Sub-progress is weighted by file size, so files of 100 and 300 bytes advance it by
            // 25% and 75%.
            List<double> progressSteps = fileInfosToProcess.Select(fileInfo => (double)fileInfo.Size).ToList();

            //uploading files
            var shareCloudSubProgress = shareCloudProgress?.CreateSubProgressWithValues(progressSteps);

            bool uploadSucceeded = true;
            foreach (var fileInfo in fileInfosToProcess)
            {
                string localProjectFile = Path.Combine(projectFolderPath,fileInfo.LocalPath!);
                // The stream is disposed at the end of each iteration, so only one local file is
                // open at a time.
                await using FileStream input = new FileStream(localProjectFile, FileMode.Open, FileAccess.Read);
                FileInfo fileInfoResult = fileInfo;
                fileInfoResult.RemoteSize = await ShareCloudTransporter.UploadAsync(fileInfo.UploadUri!, input, projectInfo.Secret, shareCloudSubProgress, cancellationToken);
                // A remote size of zero or a cancellation stops the loop, and the
                // ShareCloudException after the loop reports the upload as failed; files already
                // sent stay on the cloud.
                if(fileInfo.RemoteSize == 0)
                {
                    uploadSucceeded = false;
                    break;        
                }
                if (cancellationToken.IsCancellationRequested)
                {
                    uploadSucceeded = false;
                    break;
                }

                shareCloudSubProgress?.Step($"File {fileInfo.LocalPath} compressed, encrypted & uploaded.");
            }
            if (uploadSucceeded)
                shareCloudProgress?.Step($"Uploaded {fileInfosToProcess.Count} files.");
            else
                throw new ShareCloudException("Could not upload all files.", ShareStorageError.UploadFailed);
        }
        else
        {
            shareCloudProgress?.Step("All files already uploaded.");
        }

        // Passing saveId makes the Update branch record a new update on the project before it is
        // saved.
        ILibraryInfo? updatedLibraryInfo = await PersistProjectInfoAsync(projectInfo, ProjectInfoCRUD.Update, saveId);

        if (removedFiles.Count > 0)
        {
            // Runs after the library is saved, so a failed persist throws first and leaves the
            // removed remote files in place.
            await ShareStorageProvider.DeleteAsync(OwnerId, cloudId, removedFiles, cancellationToken);
        }

        shareCloudProgress?.Complete();
        return updatedLibraryInfo != null
            ? new Tuple<ILibraryInfo, IProjectInfo>(updatedLibraryInfo, projectInfo)
            : throw new ShareCloudException("Could not save updated LibraryInfo",ShareStorageError.UnknownCause);
    }

    /// <summary>
    /// Returns true or throws; it never returns false.
    /// </summary>
    public async Task<bool> DownloadAsync(IProjectInfo projectInfoInterface, IProgress<IMultiLevelProgress>? progress = null,
        CancellationToken cancellationToken = default)
    {
        if (string.IsNullOrEmpty(projectInfoInterface.ProjectFolderPath))
        {
            throw new ArgumentException("ProjectFolderPath must be set.");
        }

        if (!Directory.Exists(projectInfoInterface.ProjectFolderPath))
        {
            throw new ArgumentException($"ProjectFolderPath {projectInfoInterface.ProjectFolderPath} does not exist.");
        }

        ProjectInfo? projectInfo = projectInfoInterface as ProjectInfo ?? throw new ArgumentException("Invalid project info","projectInfoInterface");
        // Only projects whose OwnerId matches the current owner can be downloaded; invitations are
        // duplicated to the current owner before they reach this check.
        if (projectInfo.OwnerId != OwnerId)
        {
            throw new ShareCloudException("You are not allowed to download this project.",ShareStorageError.UnknownCause);
        }

        //progress stuff starts here
        IMultiLevelProgress? shareCloudProgress = null;
        if (progress != null)
        {
            // Three top-level steps: reading (weight 0), listing (15%) and the file downloads
            // (85%).
            List<double> progressStepsShare = [0,0.15, 0.85];
            shareCloudProgress = new MultiLevelProgress(progress, new DoubleRange(0, 1),progressStepsShare);
        }

        shareCloudProgress?.Step("Reading project...");
        // Re-reads the project from storage to get fresh download URIs; the stored info, including
        // its ProjectFolderPath, replaces the argument from here on.
        ProjectInfo? projectInfoStorage = await ShareStorageProvider.ReadAsync(projectInfo, cancellationToken);
        if (projectInfoStorage == null)
        {
            throw new ShareCloudException(
                $"Could not get download URIs for project {projectInfoInterface.CloudId} from share cloud.",ShareStorageError.UnknownCause);
        }
        projectInfo = projectInfoStorage;

        List<FileInfo> fileInfosToProcess = projectInfo.FileInfos.Where(fileInfo =>
            fileInfo is { DownloadUri: not null, LocalPath: not null }).ToList();

        List<double> progressSteps = fileInfosToProcess.Select(fileInfo => (double) fileInfo.Size).ToList();
        shareCloudProgress?.Step($"Downloading {progressSteps.Count} files...");
        //downloading files
        var shareCloudSubProgress = shareCloudProgress?.CreateSubProgressWithValues(progressSteps);

        foreach (FileInfo fileInfo in fileInfosToProcess)
        {
            // LocalPath is combined with the project folder, and missing subdirectories are
            // created; a path with no directory part is skipped without writing or failing.
            string localFilePath = Path.Combine(projectInfo.ProjectFolderPath, fileInfo.LocalPath!);
            string? dirPath = Path.GetDirectoryName(localFilePath);
            if (dirPath != null)
            {
                if (!Directory.Exists(dirPath))
                {
                    Directory.CreateDirectory(dirPath);
                }  

                await using FileStream outputStream = File.Create(localFilePath);
                // RemoteSize is passed to the transporter, but the written file is checked against
                // Size after the stream is closed, so a length mismatch throws and leaves the
                // partial file on disk.
                await ShareCloudTransporter.DownloadAsync(fileInfo.DownloadUri!, fileInfo.RemoteSize, outputStream, projectInfo.Secret,
                    shareCloudSubProgress, cancellationToken);
                outputStream.Close();
                var localFile = new System.IO.FileInfo(localFilePath);
                if(localFile.Length != fileInfo.Size)
                {
                    throw new ShareCloudException(
                        $"Downloaded file {localFilePath} has wrong size {localFile.Length} bytes. Expected {fileInfo.Size} bytes.",ShareStorageError.UnknownCause);
                }

                shareCloudSubProgress?.Step($"File {localFilePath} downloaded, decrypted & decompressed.");
            }           
        }

        shareCloudProgress?.Step($"Downloaded {fileInfosToProcess.Count} files.");
        shareCloudProgress?.Complete();
        return true;
    }

    public async Task<Tuple<ILibraryInfo, IProjectInfo>?> AcceptInvitationAsync(Uri invitationUri, string projectFolderPath, IProgress<IMultiLevelProgress>? progress = null,
        CancellationToken cancellationToken = default)
    {
        //progress stuff starts here
        IMultiLevelProgress? shareCloudProgress = null;
        if (progress != null)
        {
            // Two equal steps, duplicating and finishing; DownloadAsync is given the caller's
            // progress directly, not this one.
            List<double> progressStepsShare = [0.5, 0.5];
            shareCloudProgress = new MultiLevelProgress(progress, new DoubleRange(0, 1), progressStepsShare);
        }
        
        // Fails early if the owner's library cannot be read as a LibraryInfo.
        LibraryInfo? libraryInfo = await GetLibraryInfoAsync() as LibraryInfo;
        if (libraryInfo == null)
        {
            throw new ApplicationException($"Library info should always be of type {nameof(LibraryInfo)}");
        }
        // Builds a partial project info from the invitation URI for the current owner;
        // GetProjectInfoAsync then reads the full ProjectInfo.json using that info's owner, cloud
        // id and Secret.
        ProjectInfo? projectInfo = ProjectInfo.FromInvitationUri(invitationUri, OwnerId,projectFolderPath);
        if (projectInfo == null)
        {
            throw new ShareCloudException("Could not create project info from invitation URI.",ShareStorageError.UnknownCause);
        }

        ProjectInfo? completeProjectInfo = await GetProjectInfoAsync(projectInfo);
        if (completeProjectInfo == null)
        {
            throw new ShareCloudException("Could not get project info.",ShareStorageError.UnknownCause);
        }

        shareCloudProgress?.Step("Duplicating project...");
        // Copies the shared project into the current owner's space, and the download below works
        // on that copy.
        ProjectInfo? duplicatedProjectInfo = await ShareStorageProvider.DuplicateAsync(completeProjectInfo, OwnerId, cancellationToken);

        if (duplicatedProjectInfo == null)
        {
            throw new ShareCloudException("Could not get download URIs for project from share cloud.",ShareStorageError.UnknownCause);
        }

        duplicatedProjectInfo.ProjectFolderPath = projectFolderPath;

        bool downloadSucceeded = await DownloadAsync(duplicatedProjectInfo, progress, cancellationToken);
        if (!downloadSucceeded)
        {
            throw new ShareCloudException($"Could not download project.",ShareStorageError.UnknownCause);
        }

        // Create adds the duplicated project to the current owner's library and writes its
        // ProjectInfo.json.
        var updatedLibraryInfo = await PersistProjectInfoAsync(duplicatedProjectInfo, ProjectInfoCRUD.Create);
        shareCloudProgress?.Step("Duplicated and downloaded files.");
        shareCloudProgress?.Complete();
        return updatedLibraryInfo != null
            ? new Tuple<ILibraryInfo, IProjectInfo>(updatedLibraryInfo,duplicatedProjectInfo)
            : throw new ShareCloudException("Could not crud library info!",ShareStorageError.UnknownCause);
    }

    public async Task<ILibraryInfo> DeleteAsync(IProjectInfo projectInfoInterface, IProgress<IMultiLevelProgress>? progress = null,
        CancellationToken cancellationToken = default)
    {
        LibraryInfo? libraryInfo = await GetLibraryInfoAsync() as LibraryInfo;
        if (libraryInfo == null)
        {
            throw new ApplicationException($"Library info should always be of type {nameof(LibraryInfo)}");
        }

        ProjectInfo projectInfo;
        // The project to delete is looked up in the stored library by cloud id, so only the
        // argument's CloudId is used.
        if(libraryInfo.CloudId2ProjectInfo.ContainsKey(projectInfoInterface.CloudId))
        {
            projectInfo = libraryInfo.CloudId2ProjectInfo[projectInfoInterface.CloudId];
        }
        else
        {
            throw new ArgumentException($"Project {projectInfoInterface.CloudId} not found in library.");
        }
        bool deleteSucceeded = await ShareStorageProvider.DeleteAsync(projectInfo, cancellationToken);
        if (!deleteSucceeded)
        {
            throw new ShareCloudException(
                $"Could not get download URIs for project {projectInfo.CloudId} from share cloud",ShareStorageError.UnknownCause);
        }

        var updatedLibraryInfo = await PersistProjectInfoAsync(projectInfo, ProjectInfoCRUD.Delete);

        return updatedLibraryInfo ?? throw new ShareCloudException("Could not crud library info!",ShareStorageError.UnknownCause);
    }

    /// <summary>
    /// Returns the library as read, the project to upload and the paths removed since the last
    /// known file list. Changes made here exist only in memory; PersistProjectInfoAsync later
    /// re-reads the library, so only the quota check and the project lookup depend on this copy.
    /// </summary>
    private async Task<Tuple<LibraryInfo, ProjectInfo, IList<string>>> ReadOrCreateLibraryInfoAsync(
        string projectFolderPath, Guid cloudId, Guid? saveId, IDictionary<string, string> projectMetadata)
    {
        LibraryInfo? libraryInfo = await GetLibraryInfoAsync() as LibraryInfo;
        if (libraryInfo == null)
        {
            throw new ApplicationException($"Library info should always be of type {nameof(LibraryInfo)}");
        }

        ProjectInfo projectInfo;
        IList<string> removedFiles;
        if (libraryInfo.CloudId2ProjectInfo.ContainsKey(cloudId))
        {
            projectInfo = libraryInfo.CloudId2ProjectInfo[cloudId];
            projectInfo.ProjectFolderPath = projectFolderPath;
            // Compares metadata regardless of key order, so {b:2, a:1} equals {a:1, b:2}; the
            // metadata is replaced only when a key or value differs.
            if (!projectInfo.Metadata.OrderBy(kvp => kvp.Key).SequenceEqual(projectMetadata.OrderBy(kvp => kvp.Key)))
            {
                projectInfo.Metadata = projectMetadata;
            }
        }
        else
        {
            // A new project gets a freshly generated password, and the same UpdateInfo is used as
            // both its created and updated record; without a saveId a random id is used.
            string password = PasswordGenerator.Generate();
            UpdateInfo firstUpdate = new(saveId ?? Guid.NewGuid(), DateTime.UtcNow);
            projectInfo = new ProjectInfo(OwnerId,cloudId , projectMetadata, password, firstUpdate, firstUpdate)
                { ProjectFolderPath = projectFolderPath };
            libraryInfo.CloudId2ProjectInfo[cloudId] = projectInfo;
        }

        // Refreshes the project's file list from the folder and returns the paths that are no
        // longer present.
        removedFiles = projectInfo.UpdateFileInfos();
        return new Tuple<LibraryInfo, ProjectInfo, IList<string>>(libraryInfo, projectInfo, removedFiles);
    }

    public async Task<ILibraryInfo?> GetLibraryInfoAsync()
    {
        return await GetLibraryInfoAsync(OwnerId);
    }

    /// <summary>
    /// If the storage provider reports FileNotFound, returns a new empty library that is not saved
    /// until the first persist. Any other ShareCloudException is swallowed and ends in the "Could
    /// not get library info URI" exception.
    /// </summary>
    internal async Task<ILibraryInfo?> GetLibraryInfoAsync(Guid ownerId)
    {
        Uri? libraryInfoUri = null;

        try
        {
            var libraryInfoReadUri = await ShareStorageProvider.SingleReadAsync(ownerId, RootCloudId, "LibraryInfo.json");
            if (libraryInfoReadUri != null)
            {
                libraryInfoUri = libraryInfoReadUri;
            }
        }
        catch (ShareCloudException ex)
        {
            if (ex.Error == ShareStorageError.FileNotFound)
            {
                UpdateInfo firstUpdate = new(Guid.NewGuid(), DateTime.UtcNow);
                // The new library takes the name and email of the current owner, not of the
                // ownerId argument.
                return new LibraryInfo(
                    firstUpdate, 
                    firstUpdate, 
                    new Dictionary<Guid, ProjectInfo>(), 
                    OwnerName, 
                    OwnerEmail);
            }
        }

        if (libraryInfoUri == null)
        {
            throw new ShareCloudException("Could not get library info URI.",ShareStorageError.UnknownCause);
        }

        using MemoryStream memoryStream = new();
        var libraryInfoSecret = CalculateLibrarySecret(ownerId.ToString());
        // Downloads the JSON into memory with a size of 0 and the library secret derived from
        // ownerId, then rewinds the stream before reading it.
        await ShareCloudTransporter.DownloadAsync(libraryInfoUri, 0, memoryStream, libraryInfoSecret);
        memoryStream.Position = 0;
        using StreamReader reader = new(memoryStream);

        LibraryInfo? libraryInfo =
            Newtonsoft.Json.JsonConvert.DeserializeObject<LibraryInfo>(await reader.ReadToEndAsync());

        return libraryInfo ?? throw new ShareCloudException("Could not deserialize library info from share cloud",ShareStorageError.UnknownCause);
    }

    private async Task<ProjectInfo?> GetProjectInfoAsync(ProjectInfo shallowProjectInfo)
    {
        Uri? projectInfoUri = await ShareStorageProvider.SingleReadAsync(shallowProjectInfo.OwnerId, shallowProjectInfo.CloudId,
            "ProjectInfo.json");


        if (projectInfoUri == null)
        {
            throw new ShareCloudException("Could not get project info URI from share cloud.",ShareStorageError.UnknownCause);
        }

        using MemoryStream memoryStream = new();
        // The shallow info's Secret is used to read the remote project file, so the secret in the
        // invitation must match the one the project was uploaded with.
        await ShareCloudTransporter.DownloadAsync(projectInfoUri, 0, memoryStream, shallowProjectInfo.Secret);
        memoryStream.Position = 0;
        using StreamReader reader = new(memoryStream);

        ProjectInfo? projectInfo =
            Newtonsoft.Json.JsonConvert.DeserializeObject<ProjectInfo>(await reader.ReadToEndAsync());

        return projectInfo ?? throw new ShareCloudException("Could not deserialize project info from share cloud",ShareStorageError.UnknownCause);
    }

    private enum ProjectInfoCRUD
    {
        Create,
        Update,
        Delete
    }

    /// <summary>
    /// Fetches the library inside the lock so that changes persisted by other calls in the meantime
    /// are kept. On Update the project is put into the library before Updated(saveId) is called on
    /// it; both steps act on the object that is then serialized.
    /// </summary>
    private async Task<ILibraryInfo?> PersistProjectInfoAsync(ProjectInfo projectInfo, ProjectInfoCRUD crud, Guid? saveId = null)
    {
        await UpdateLibrarySemaphore.WaitAsync();
        try
        {
            ILibraryInfo? abstractLibraryInfo = await GetLibraryInfoAsync();
            if (abstractLibraryInfo is not LibraryInfo libraryInfo)
            {
                // Returns null when the library is not a LibraryInfo; callers turn null into a
                // ShareCloudException.
                return null;
            }

            switch (crud)
            {
                case ProjectInfoCRUD.Create:
                    libraryInfo.CloudId2ProjectInfo[projectInfo.CloudId] = projectInfo;
                    break;
                case ProjectInfoCRUD.Update:
                    libraryInfo.CloudId2ProjectInfo[projectInfo.CloudId] = projectInfo;
                    if (saveId != null)
                    {
                        projectInfo.Updated(saveId.Value);
                    }
                    break;
                case ProjectInfoCRUD.Delete:
                    libraryInfo.CloudId2ProjectInfo.Remove(projectInfo.CloudId);
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(crud), crud, null);
            }
            libraryInfo.Updated();
            // The library is saved before the project info, so a failure in SaveProjectInfoAsync
            // leaves a library that already lists the change.
            bool libraryInfoSucceeded = await SaveLibraryInfoAsync(libraryInfo);
            if (!libraryInfoSucceeded)
            {
                throw new ShareCloudException("Could not save library info.",ShareStorageError.UnknownCause);
            }

            // Delete writes no ProjectInfo.json; removing the project's remote data is done by the
            // caller through the storage provider.
            if (crud != ProjectInfoCRUD.Delete)
            {
                bool projectInfoSucceeded = await SaveProjectInfoAsync(projectInfo);
                if (!projectInfoSucceeded)
                {
                    throw new ShareCloudException("Could not save project info.",ShareStorageError.UnknownCause);
                }
            }

            Log.Info("Persisted library.");
            return libraryInfo;
        }
        finally
        {
            // Released in finally, so an exception in any step does not leave later persists
            // waiting forever.
            UpdateLibrarySemaphore.Release();
        }
    }

    /// <summary>
    /// Saves LibraryInfo to share cloud. Is not guarded by semaphore.
    /// </summary>
    /// <param name="libraryInfo">Library info to save.</param>
    /// <returns>True if successful.</returns>
    private async Task<bool> SaveLibraryInfoAsync(LibraryInfo libraryInfo)
    {
        // Gets a write URI for the fixed library path under RootCloudId; null counts as failure,
        // while transporter errors propagate as exceptions.
        Uri? libraryInfoUri = await ShareStorageProvider.SingleCreateAsync(OwnerId, RootCloudId, "LibraryInfo.json");
        if (libraryInfoUri == null)
        {
            return false;
        }

        string libraryInfoJson =
            Newtonsoft.Json.JsonConvert.SerializeObject(libraryInfo);

        using MemoryStream memoryStream = new(Encoding.UTF8.GetBytes(libraryInfoJson));
        // Must use the same derivation as GetLibraryInfoAsync, or the saved library could not be
        // read back.
        var secret = CalculateLibrarySecret(OwnerId.ToString());
        await ShareCloudTransporter.UploadAsync(libraryInfoUri, memoryStream, secret);

        return true;
    }

    /// <summary>
    /// Saves ProjectInfo to share cloud. Is not guarded by semaphore.
    /// </summary>
    /// <param name="projectInfo">Project to save.</param>
    /// <returns>True if successful.</returns>
    private async Task<bool> SaveProjectInfoAsync(ProjectInfo projectInfo)
    {
        // Written under the project's own owner and cloud id with the project's Secret, the same
        // location and secret GetProjectInfoAsync reads from.
        Uri? projectInfoUri =
            await ShareStorageProvider.SingleCreateAsync(projectInfo.OwnerId, projectInfo.CloudId, "ProjectInfo.json");
        if (projectInfoUri == null)
        {
            return false;
        }

        string projectInfoJson =
            Newtonsoft.Json.JsonConvert.SerializeObject(projectInfo);
        if (Log.IsDebugEnabled)
        {
            Log.Debug("Saving project info {CloudId} ({Length} characters).", projectInfo.CloudId, projectInfoJson.Length);
        }

        await using MemoryStream memoryStream = new(Encoding.UTF8.GetBytes(projectInfoJson));
        await ShareCloudTransporter.UploadAsync(projectInfoUri, memoryStream, projectInfo.Secret);

        return true;
    }
}
