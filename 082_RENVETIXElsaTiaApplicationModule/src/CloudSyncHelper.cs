/*
 * Keeps local projects in step with a shared cloud store: an upload turns a project into a folder
 * bundle and sends it, and a download fetches a folder and imports it as a new local library.
 * Upload and download each run on the thread pool, register a cancellation source under the
 * project's CloudId in a static map, and report progress into info.SyncProgressValue as two
 * weighted phases. Each one writes the final cloud status back to the local library in its finally
 * block. ListProjectsAsync compares the cloud listing with the local project infos, adjusts their
 * statuses, then starts pending transfers one after another. The invitation helpers parse invite
 * links, ask the user, download the shared project and open it, while smaller helpers query quota,
 * delete cloud projects and check bundles.
 */
using RENVETIX.ElsaTia.ApplicationModules.Common.Lists.ViewModel;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Content;
using RENVETIX.ElsaTia.Common.Interfaces;
using RENVETIX.ElsaTia.Common.Licensing;
using RENVETIX.ElsaTia.Common.ShareCloud;
using RENVETIX.ElsaTia.Common.ShareCloud.Interfaces;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents;
using RENVETIX.ElsaTia.Model.BusinessModel.Projects;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Data;
using RENVETIX.ElsaTia.ProjectTransfer.BundleManagement;
using RENVETIX.ElsaTia.ProjectTransfer.TransferBundle.Export;
using RENVETIX.ElsaTia.ProjectTransfer.TransferBundle.Import.ModelProcessing;
using RENVETIX.ElsaTia.TransferBundle;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace RENVETIX.ElsaTia.ApplicationModules.Common;

/// <summary>
/// Static helper; every member is static and works on the shared cancellation map, the global cloud
/// service and the session passed in.
/// </summary>
public class CloudSyncHelper
{
    /// <summary>
    /// Maps a project's CloudId to the token source of its running upload or download. An entry
    /// exists only while a transfer runs, because each transfer's finally block removes it.
    /// CheckIfTaskRunningAndPromptUser uses the map to cancel transfers on close, and
    /// ListProjectsAsync uses it to skip projects that already have one running.
    /// </summary>
    public static Dictionary<Guid, CancellationTokenSource> CloudCancellationTokens = new Dictionary<Guid, CancellationTokenSource>();

    /// <summary>
    /// Writes the project into the cloud staging folder as a file-system bundle and reports 0..1
    /// progress. When existingProjectSession is null it opens a temporary read session from
    /// info.LibraryUuid and disposes it afterwards. A session passed in by the caller stays open.
    /// Errors become CloudSyncOutput values instead of exceptions.
    /// </summary>
    private static async Task<CloudSyncOutput> ExportProjectToFolderAsync(ApplicationSession session, ProjectInfo info, bool excludeMissingDocuments, 
        ProjectSession? existingProjectSession, IProgress<double>? progress = null, CancellationToken cancellationToken = default)
    {
        // Bundle creation is synchronous, so it runs on a pool thread and the awaiting caller is
        // not blocked.
        return await Task.Run(() =>
            {
                ProjectSession? temporaryProjectSession = null;

                try
                {
                    // A caller that already has the project open passes its session in, which
                    // skips loading the library a second time.
                    if (existingProjectSession == null)
                    {
                        var library = LoadProjectLibraryAction.LoadForRead(info.LibraryUuid, session);
                        progress?.Report(0.2);
                        if (library == null)
                        {
                            return CloudSyncOutput.Error(UiStrings.Global__Project_Library_not_found.UiString());
                        }
                        // Cancellation is checked only at these explicit points. Once Execute
                        // starts below, it runs to completion.
                        cancellationToken.ThrowIfCancellationRequested();
                        temporaryProjectSession = session.CreateProjectSession(library);
                    }

                    progress?.Report(0.3);
                    // The license check runs against whichever session is in use. Only the generic
                    // invalid-license text is returned to the caller.
                    if (!CheckLicense(session, existingProjectSession ?? temporaryProjectSession, out var licenseError))
                    {
                        return CloudSyncOutput.Error(UiStrings.Global__Invalid_License.UiString());
                    }

                    // The "N" format gives 32 hex digits with no hyphens. Upload, download, delete
                    // and invitation all derive the same folder name from CloudId, so they share
                    // one staging folder per project.
                    var projectFolderName = info.CloudId.ToString("N");
                    var projectFolderPath = Path.Combine(FolderManager.Current.SpecialFolderATLASLibraryCloudStorage(), projectFolderName);
                    // Any earlier contents are removed first, so the bundle is written into an
                    // empty folder and leaves no stale files from an earlier sync.
                    if (Directory.Exists(projectFolderPath))
                    {
                        Directory.Delete(projectFolderPath, true);
                    }
                    Directory.CreateDirectory(projectFolderPath);
                    var bundleBuilder = new CreateFileSystemBasedProjectArchiveAction(existingProjectSession ?? temporaryProjectSession!, projectFolderPath);
                    progress?.Report(0.4);

                    // Runs each excludable document through RetrieveDocumentInfo, keeps those
                    // whose third tuple item is false, and excludes them from the bundle by their
                    // first tuple item. A null list from GetExcludableDocuments becomes an empty
                    // list, so nothing is excluded.
                    if (excludeMissingDocuments)
                    {
                        var results = bundleBuilder.ProjectBundleInfo.ExcludedContentHandler
                            .GetExcludableDocuments(existingProjectSession?.CurrentLibrary.Project ?? temporaryProjectSession!.CurrentLibrary.Project)?
                            .Select(doc => ExportDocumentViewModel.RetrieveDocumentInfo(doc))
                            .Where(m => !m.Item3)
                            .ToList() ?? [];
                        bundleBuilder.ProjectBundleInfo.ExcludedContentHandler.ExcludeDocuments(results.Select(m => m.Item1));
                    }

                    // When validation fails, only the first validation error's default text is
                    // reported.
                    if (!bundleBuilder.IsValid())
                    {
                        return CloudSyncOutput.Error(bundleBuilder.GetValidationErrors().FirstOrDefault().DefaultErrorText);
                    }

                    cancellationToken.ThrowIfCancellationRequested();
                    progress?.Report(0.6);
                    // Runs without a transaction. A false result falls through to the
                    // bundle-creation error below.
                    var result = bundleBuilder.Execute(WorkUnit.CreateTransactionless());
                    progress?.Report(0.8);
                    if (result)
                    {
                        progress?.Report(1.0);
                        return result ? CloudSyncOutput.Success() : CloudSyncOutput.Error(UiStrings.Global__Project_Bundle_Creation_Failed.UiString());
                    }

                    progress?.Report(1.0);
                    return CloudSyncOutput.Error(UiStrings.Global__Project_Bundle_Creation_Failed.UiString());
                }
                catch (OperationCanceledException)
                {
                    return CloudSyncOutput.Cancelled();
                }
                catch
                {
                    return CloudSyncOutput.Error(UiStrings.Global__Project_Bundle_Creation_Failed.UiString());
                }
                finally
                {
                    // Only the session opened here is disposed. A session passed in by the caller
                    // is left alone.
                    temporaryProjectSession?.Dispose();
                }
            });
    }

    /// <summary>
    /// Imports the bundle folder left by a download into a new local library. With isCloudOnly it
    /// returns the new library's Uuid in the output so a caller can open it. Otherwise it replaces
    /// the project's previous local library folder. Progress runs from 0 to 1, and the imported
    /// project session is always disposed before returning.
    /// </summary>
    private static async Task<CloudSyncOutput> ImportFolderToProjectAsync(ApplicationSession session, ProjectInfo info, bool isCloudOnly, IProgress<double>? progress = null, CancellationToken cancellationToken = default)
    {
        return await Task.Run(() => 
            {
                ProjectSession? temporaryProjectSession = null;

                try
                {
                    // The folder must already exist; DownloadProjectAsync and
                    // ProcessInvitationLink fill it before calling here.
                    var projectFolderPath = Path.Combine(FolderManager.Current.SpecialFolderATLASLibraryCloudStorage(), info.CloudId.ToString("N"));
                    if (!Directory.Exists(projectFolderPath))
                    {
                        return CloudSyncOutput.Error(UiStrings.Global__Could_not_find_Cloud_Project_Folder.UiString());
                    }
                    progress?.Report(0.2);

                    cancellationToken.ThrowIfCancellationRequested();
                    var transferBundleInfo = TransferBundleProject.ForImportFromFolder(projectFolderPath);
                    // The bundle is accepted even when linkable documents lack their content, so
                    // such documents do not fail the integrity check below.
                    transferBundleInfo.ContentValidator.AcceptLinkableDocumentsWithMissingContent();
                    // An empty text means the bundle passed; the bundle handle is released before
                    // the error is returned.
                    var errorText = CheckTransferBundleInfo(transferBundleInfo);
                    if (!string.IsNullOrEmpty(errorText))
                    {
                        ReleaseProjectInfo(transferBundleInfo);
                        return CloudSyncOutput.Error(errorText);
                    }
                    progress?.Report(0.3);

                    cancellationToken.ThrowIfCancellationRequested();
                    // RegisterProject is false and the cloud-sync ignore setting is added. The
                    // project keeps the name stored in the bundle, not the local info's name.
                    var action = new MigrateTransferBundleProjectAction(session, transferBundleInfo, LinkedMediaSupportRule.DefaultForNotLinked());
                    action.RegisterProject = false;
                    action.AddCloudSyncProjectIgnoreSetting = true;
                    action.DesiredProjectName = transferBundleInfo.Info.ProjectName;
                    cancellationToken.ThrowIfCancellationRequested();
                    temporaryProjectSession = action.Execute(WorkUnit.CreateTransactionless());
                    progress?.Report(0.7);
                    // The bundle handle is released as soon as migration finishes, whether or not
                    // a session came back.
                    ReleaseProjectInfo(transferBundleInfo);
                    if (temporaryProjectSession == null)
                    {
                        return CloudSyncOutput.Error(UiStrings.Global__Project_Import_Failed.UiString());
                    }

                    cancellationToken.ThrowIfCancellationRequested();
                    // Cloud-only projects had no local library before, so there is nothing old to
                    // delete. The output carries the new library Uuid, which ProcessInvitationLink
                    // uses to open the project.
                    if (isCloudOnly)
                    {
                        progress?.Report(0.8);
                        UpdateProjectInfoAction.UpdateCloudProjectInfo(session, temporaryProjectSession, info);
                        progress?.Report(0.9);
                        progress?.Report(1.0);
                        return new CloudSyncOutput(UiString.Empty, true, temporaryProjectSession.CurrentLibrary.Uuid);
                    }
                    else
                    {
                        // Captured before UpdateCloudProjectInfo runs, so the deleted folder is
                        // the library the info referred to on entry, whatever the update writes
                        // into info.
                        var oldLibraryUuid = info.LibraryUuid;
                        progress?.Report(0.8);
                        UpdateProjectInfoAction.UpdateCloudProjectInfo(session, temporaryProjectSession, info);
                        progress?.Report(0.9);
                        // Removes the previous local library only after the new one is in place
                        // and the info has been updated.
                        DeleteProjectAction.DeleteProjectFolder(session, oldLibraryUuid);
                        progress?.Report(1.0);
                        return CloudSyncOutput.Success();
                    }
                }
                catch (OperationCanceledException)
                {
                    return CloudSyncOutput.Cancelled();
                }
                catch
                {
                    return CloudSyncOutput.Error(UiStrings.Global__Error_importing_project.UiString());
                }
                finally
                {
                    temporaryProjectSession?.Dispose();
                }
            });
    }

    /// <summary>
    /// Exports the project and uploads the folder with descriptive metadata; this is the entry
    /// point for starting an upload. Progress goes to info.SyncProgressValue on a 0..100 scale:
    /// export fills 0..20 and upload fills 20..100. The optional callback receives the cloud
    /// library's used size and quota in bytes after a successful upload.
    /// </summary>
    public static async Task<CloudSyncOutput> UploadProjectAsync(ApplicationSession session, ProjectInfo info, bool excludeMissingDocuments = false, Action<ulong, ulong>? updateCloudStorageInfo = null, 
        ProjectSession? existingProjectSession = null)
    {
        // The whole sequence runs on a pool thread. The Progress objects are created there, so
        // their handlers run on the thread pool and not on a UI context.
        return await Task.Run(async () =>
            {
                CloudSyncOutput result = null!;
                var cancellationTokenSource = new CancellationTokenSource();
                // Keyed by CloudId, so a later transfer for the same project replaces the stored
                // source. The finally block removes the key whatever source it holds at that time.
                if (CloudCancellationTokens.ContainsKey(info.CloudId))
                {
                    CloudCancellationTokens[info.CloudId] = cancellationTokenSource;
                }
                else
                {
                    CloudCancellationTokens.Add(info.CloudId, cancellationTokenSource);
                }

                try
                {
                    var projectCreation = new Progress<double>();
                    projectCreation.ProgressChanged += (sender, eventargs) =>
                    {
                        // Export reports 0..1, which is scaled into the first fifth; for example,
                        // 0.6 becomes 12.
                        info.SyncProgressValue = eventargs * 100 * 0.2;
                    };
                    result = await ExportProjectToFolderAsync(session, info, excludeMissingDocuments, existingProjectSession, projectCreation, cancellationTokenSource.Token);
                    if (result.IsError || result.IsCancelled)
                    {
                        return result;
                    }

                    var cloudService = IShareCloudService.Global;
                    if (cloudService == null)
                    {
                        result = CloudSyncOutput.Error(UiStrings.Global__Could_not_find_ShareCloud_service〳Period〵.UiString());
                        return result;
                    }

                    var projectFolderPath = Path.Combine(FolderManager.Current.SpecialFolderATLASLibraryCloudStorage(), info.CloudId.ToString("N"));
                    // ListProjectsAsync and ProcessInvitationLink read the "ProjectId", "Name" and
                    // "LastModified" entries back. The dates are written in UTC with the invariant
                    // culture, and ListProjectsAsync parses them with the same format.
                    var metadata = new Dictionary<string, string> { { "Name", info.Name }, { "ProjectId", info.ProjectUuid.ToString() }, { "Comment", info.CommentExtract }, { "NumberOfDocuments", info.NumberOfDocuments.ToString() }, { "NumberOfQuotations", info.NumberOfQuotations.ToString() },
                        { "NumberOfCodes", info.NumberOfCodes.ToString() }, { "NumberOfMemos", info.NumberOfMemos.ToString() }, { "NumberOfNetworkViews", info.NumberOfNetworkViews.ToString() }, { "Created", info.Created.ToUniversalTime().ToString("yyyy-MM-ddTHH:mm:ssZ", CultureInfo.InvariantCulture) }, { "LastModified", info.LastModified.ToUniversalTime().ToString("yyyy-MM-ddTHH:mm:ssZ", CultureInfo.InvariantCulture) }
                    };
                    var upload = new Progress<IMultiLevelProgress>();
                    upload.ProgressChanged += (sender, eventargs) =>
                    {
                        // Upload progress is scaled into the remaining 80 points after the 20 used
                        // by export; a ProgressPercentage of 0.5 gives 20 + 40 = 60.
                        info.SyncProgressValue = 20 + (eventargs.ProgressPercentage * 100 * 0.8);
                    };
                    // info.SaveId goes with the upload, and ListProjectsAsync later compares
                    // SaveIds to decide whether local and cloud copies match.
                    var uploadResult = await cloudService.UploadAsync(projectFolderPath, info.CloudId, info.SaveId, metadata, upload, cancellationTokenSource.Token);
                    if (uploadResult != null)
                    {
                        var (libraryInfo, projectInfo) = uploadResult;
                        // Success needs both the library info and the project info from the
                        // service; a null in either is treated as a failed upload.
                        if (libraryInfo != null && projectInfo != null)
                        {
                            result = CloudSyncOutput.Success();
                            // The storage callback runs only on success and receives used bytes,
                            // then quota bytes.
                            updateCloudStorageInfo?.Invoke(libraryInfo.SizeBytes, libraryInfo.QuotaSizeBytes);
                        }
                        else
                        {
                            result = CloudSyncOutput.Error(UiStrings.Global__Project_upload_failed.UiString());
                        }
                        return result;
                    }

                    result = CloudSyncOutput.Error(UiStrings.Global__Project_upload_failed.UiString());
                    return result;
                }
                catch (OperationCanceledException)
                {
                    result = CloudSyncOutput.Cancelled();
                    return result;
                }
                catch (ShareCloudException sce)
                {
                    if (sce.Error == ShareStorageError.FileQuotaExceeded)
                    {
                        result = CloudSyncOutput.Error(UiStrings.Global__Project_upload_failed〳Colon〵_Required_space_exceeds_cloud_storage_space.UiString());
                    }
                    else
                    {
                        result = CloudSyncOutput.Error(UiStrings.Global__Project_upload_failed.UiString());
                    }
                    return result;
                }
                catch
                {
                    result = CloudSyncOutput.Error(UiStrings.Global__Project_upload_failed.UiString());
                    return result;
                }
                finally
                {
                    // The source is disposed before its key is removed. A concurrent Cancel on it
                    // then raises ObjectDisposedException, which CheckIfTaskRunningAndPromptUser
                    // catches.
                    cancellationTokenSource.Dispose();
                    CloudCancellationTokens.Remove(info.CloudId);
                    // Success marks local and cloud as matching. Error or cancellation restores
                    // info.PreviousCloudStatus, and when that is None no status is written. The
                    // output message is stored with the status.
                    var newStatus = CloudStatusType.None;
                    if (result.IsSuccess)
                    {
                        newStatus = CloudStatusType.LocalAndCloudWithSameSaveID;
                    }
                    else if (result.IsError || result.IsCancelled)
                    {
                        newStatus = info.PreviousCloudStatus;
                    }
                    if (newStatus != CloudStatusType.None)
                    {
                        session.LocalLibrary.UpdateCloudStatus(info, newStatus, CloudStatusType.None, result.Message);
                    }
                }
            });
    }

    /// <summary>
    /// Downloads the cloud copy into the staging folder and imports it. It reports 0..60 for the
    /// download and 60..100 for the import into info.SyncProgressValue, and shares its
    /// cancellation-map and final-status handling with UploadProjectAsync. isCloudOnly is passed
    /// through to ImportFolderToProjectAsync.
    /// </summary>
    public static async Task<CloudSyncOutput> DownloadProjectAsync(ApplicationSession session, ProjectInfo info, bool isCloudOnly)
    {
        return await Task.Run(async () =>
            {
                CloudSyncOutput result = null!;
                var cancellationTokenSource = new CancellationTokenSource();
                if (CloudCancellationTokens.ContainsKey(info.CloudId))
                {
                    CloudCancellationTokens[info.CloudId] = cancellationTokenSource;
                }
                else
                {
                    CloudCancellationTokens.Add(info.CloudId, cancellationTokenSource);
                }

                try
                {
                    var cloudService = IShareCloudService.Global;
                    if (cloudService == null)
                    {
                        result = CloudSyncOutput.Error(UiStrings.Global__Could_not_find_ShareCloud_service〳Period〵.UiString());
                        return result;
                    }
                    var libraryInfo = await cloudService.GetLibraryInfoAsync();
                    if (libraryInfo == null)
                    {
                        result = CloudSyncOutput.Error(UiStrings.Global__Could_not_find_Library_Info.UiString());
                        return result;
                    }
                    // The local info is matched to the cloud listing by CloudId only. A project
                    // missing from the listing fails before any folder is touched.
                    var projectInfo = libraryInfo.ProjectInfos.Where(p => p.CloudId == info.CloudId).FirstOrDefault();
                    if (projectInfo == null)
                    {
                        result = CloudSyncOutput.Error(UiStrings.Global__Could_not_find_Project_Info.UiString());
                        return result;
                    }

                    var projectFolderPath = Path.Combine(FolderManager.Current.SpecialFolderATLASLibraryCloudStorage(), info.CloudId.ToString("N"));
                    // Setting ProjectFolderPath on the cloud project info makes it carry the
                    // staging folder that ImportFolderToProjectAsync reads from.
                    projectInfo.ProjectFolderPath = projectFolderPath;
                    // Clears the staging folder so the import sees only the files of this
                    // download.
                    if (Directory.Exists(projectFolderPath))
                    {
                        Directory.Delete(projectFolderPath, true);
                    }
                    Directory.CreateDirectory(projectFolderPath);
                    
                    var download = new Progress<IMultiLevelProgress>();
                    download.ProgressChanged += (sender, eventargs) =>
                    {
                        // Download progress fills the first 60 points; for example, a
                        // ProgressPercentage of 0.25 gives 15.
                        info.SyncProgressValue = eventargs.ProgressPercentage * 100 * 0.6;
                    };
                    if (!await cloudService.DownloadAsync(projectInfo, download, cancellationTokenSource.Token))
                    {
                        result = CloudSyncOutput.Error(UiStrings.Global__Download_Project_Failed.UiString());
                        return result;
                    }

                    var projectCreation = new Progress<double>();
                    projectCreation.ProgressChanged += (sender, eventargs) =>
                    {
                        // Import progress is offset by 60 and scaled to 40 points; an import value
                        // of 0.7 gives 60 + 28 = 88.
                        info.SyncProgressValue = 60 + (eventargs * 100 * 0.4);
                    };
                    // The same token goes to the import, so cancelling during import also ends as
                    // Cancelled.
                    result = await ImportFolderToProjectAsync(session, info, isCloudOnly, projectCreation, cancellationTokenSource.Token);
                    return result;
                }
                catch (OperationCanceledException)
                {
                    result = CloudSyncOutput.Cancelled();
                    return result;
                }
                catch
                {
                    result = CloudSyncOutput.Error(UiStrings.Global__Download_Project_Failed.UiString());
                    return result;
                }
                finally
                {
                    cancellationTokenSource.Dispose();
                    CloudCancellationTokens.Remove(info.CloudId);
                    var newStatus = CloudStatusType.None;
                    if (result.IsSuccess)
                    {
                        newStatus = CloudStatusType.LocalAndCloudWithSameSaveID;
                    }
                    else if (result.IsError || result.IsCancelled)
                    {
                        newStatus = info.PreviousCloudStatus;
                    }
                    if (newStatus != CloudStatusType.None)
                    {
                        session.LocalLibrary.UpdateCloudStatus(info, newStatus, CloudStatusType.None, result.Message);
                    }
                }
            });
    }

    /// <summary>
    /// Reconciles local project infos with the cloud library listing in five passes, then starts
    /// pending transfers. The output from the inner task is discarded. A missing service, a missing
    /// listing or an exception in any pass ends the listing silently; only per-project transfer
    /// errors in the last pass reach the user through service.Error. The storage callback receives
    /// used and quota bytes whenever the listing loads.
    /// </summary>
    public static async Task ListProjectsAsync(ApplicationSession session, IUiService? service, Action<ulong, ulong>? updateCloudStorageInfo)
    {
        _ = await Task.Run(async () =>
            {
                try
                {
                    var cloudService = IShareCloudService.Global;
                    if (cloudService == null)
                    {
                        return CloudSyncOutput.Error(UiStrings.Global__Could_not_find_ShareCloud_service〳Period〵.UiString());
                    }
                    var libraryInfo = await cloudService.GetLibraryInfoAsync();
                    if (libraryInfo == null)
                    {
                        return CloudSyncOutput.Error(UiStrings.Global__Could_not_find_Library_Info.UiString());
                    }
                    if (updateCloudStorageInfo != null)
                    {
                        updateCloudStorageInfo(libraryInfo.SizeBytes, libraryInfo.QuotaSizeBytes);
                    }

                    // bring the local project infos in line with the cloud projects that are not being processed
                    var ignoreList = session.LocalLibrary.ProjectInfos.Where(m => m.CloudStatus == CloudStatusType.Uploading || m.CloudStatus == CloudStatusType.Downloading || m.CloudStatus == CloudStatusType.CloudOnly).Select(m => m.CloudId).ToArray();
                    foreach(var info in libraryInfo.ProjectInfos.Where(m => !ignoreList.Contains(m.CloudId)))
                    {
                        var localInfo = session.LocalLibrary.ProjectInfos.FirstOrDefault(p => p.CloudId == info.CloudId);
                        if (localInfo == null) // create local project
                        {
                            // A cloud project with no local info gets a new local entry from its
                            // metadata. A metadata entry that is missing or a "ProjectId" that
                            // does not parse as a Guid throws, and the outer catch ends the whole
                            // listing.
                            UpdateProjectInfoAction.CreateCloudProjectInfo(session, Guid.Parse(info.Metadata["ProjectId"]), info.CloudId, info.SaveId,
                                info.Metadata["Name"], info.Metadata);
                        }
                        else if (localInfo.SaveId == info.SaveId && localInfo.CloudStatus != CloudStatusType.LocalAndCloudWithSameSaveID) // local and cloud versions are the same
                        {
                            session.LocalLibrary.UpdateCloudStatus(localInfo, CloudStatusType.LocalAndCloudWithSameSaveID, CloudStatusType.None, "");
                        }
                        else if (localInfo.SaveId != info.SaveId && localInfo.CloudStatus != CloudStatusType.LocalAndCloudWithDiffSaveIDLatestLocal && localInfo.CloudStatus != CloudStatusType.LocalAndCloudWithDiffSaveIDLatestCloud) // we still need to update the cloud status
                        {
                            // If parsing fails, cloudLastModified stays at DateTime.MinValue,
                            // which is never later than the local time, so the project is marked
                            // as latest-local.
                            DateTime.TryParseExact(info.Metadata["LastModified"], "yyyy-MM-ddTHH:mm:ssZ", CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal, out DateTime cloudLastModified);
                            // Equal timestamps count as latest-local; only a strictly newer cloud
                            // time makes the cloud copy the one to download.
                            if (cloudLastModified <= localInfo.LastModified.ToUniversalTime())
                            {
                                session.LocalLibrary.UpdateCloudStatus(localInfo, CloudStatusType.LocalAndCloudWithDiffSaveIDLatestLocal, CloudStatusType.None, "");
                            }
                            else
                            {
                                session.LocalLibrary.UpdateCloudStatus(localInfo, CloudStatusType.LocalAndCloudWithDiffSaveIDLatestCloud, CloudStatusType.None, "");
                            }
                        }
                    }

                    // update cloud only projects, delete those that are not in the library info
                    foreach (var info in session.LocalLibrary.ProjectInfos.Where(m => m.CloudStatus == CloudStatusType.CloudOnly).ToList())
                    {
                        var result = libraryInfo.ProjectInfos.FirstOrDefault(m => m.CloudId == info.CloudId);
                        if (result != null)
                        {
                            // The cloud-only entry keeps its own SaveId while the name and
                            // metadata are refreshed from the cloud listing.
                            UpdateProjectInfoAction.UpdateCloudProjectInfo(session, Guid.Parse(result.Metadata["ProjectId"]), info.CloudId, info.SaveId,
                                result.Metadata["Name"], result.Metadata);
                        }
                        else
                        {
                            session.LocalLibrary.DeleteProject(info);
                        }
                    }

                    // change cloud status if resume is not possible because cloud document is not available (local only)
                    foreach (var info in session.LocalLibrary.ProjectInfos.Where(m => m.CloudStatus == CloudStatusType.LocalAndCloudWithDiffSaveIDLatestLocal || m.CloudStatus == CloudStatusType.LocalAndCloudWithDiffSaveIDLatestCloud || 
                        m.CloudStatus == CloudStatusType.LocalAndCloudWithSameSaveID).ToList())
                    {
                        if (!libraryInfo.ProjectInfos.Any(m => m.CloudId == info.CloudId))
                        {
                            session.LocalLibrary.UpdateCloudStatus(info, CloudStatusType.LocalOnly, CloudStatusType.None, "");
                        }
                    }

                    // set cloud last modified of projects with an available download
                    foreach (var info in session.LocalLibrary.ProjectInfos.Where(m => m.CloudStatus == CloudStatusType.LocalAndCloudWithDiffSaveIDLatestCloud).ToList())
                    {
                        var result = libraryInfo.ProjectInfos.FirstOrDefault(m => m.CloudId == info.CloudId);
                        if (result != null)
                        {
                            DateTime.TryParseExact(result.Metadata["LastModified"], "yyyy-MM-ddTHH:mm:ssZ", CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal, out DateTime cloudLastModified);
                            // A null CloudLastModified counts as DateTime.MinValue, so the first
                            // listing always stores the cloud time. The cloud time is stored
                            // converted to local time.
                            if ((info.CloudLastModified ?? DateTime.MinValue).ToUniversalTime() != cloudLastModified)
                            {
                                session.LocalLibrary.UpdateCloudLastModifiedDate(info, cloudLastModified.ToLocalTime());
                            }
                        }
                    }

                    // trigger upload/download
                    foreach (var info in session.LocalLibrary.ProjectInfos.Where(m => (m.CloudStatus == CloudStatusType.Uploading || m.CloudStatus == CloudStatusType.Downloading) && !CloudCancellationTokens.ContainsKey(m.CloudId)).ToList())
                    {
                        if (info.CloudStatus == CloudStatusType.Uploading)
                        {
                            var result = await CloudSyncHelper.UploadProjectAsync(session, info);
                            if (result.IsError)
                            {
                                var title = string.Format((string)UiStrings.Global__Project_Upload_〳Hyphen〵_〳0〵.UiString(), info.Name).UiString();
                                service?.Error(result.Message, title);
                            }
                        }
                        else if (info.CloudStatus == CloudStatusType.Downloading)
                        {
                            // A download whose previous status was CloudOnly is imported as
                            // cloud-only, so no earlier local library folder is deleted.
                            var result = await CloudSyncHelper.DownloadProjectAsync(session, info, info.PreviousCloudStatus == CloudStatusType.CloudOnly);
                            if (result.IsError)
                            {
                                var title = string.Format((string)UiStrings.Global__Project_Download_〳Hyphen〵_〳0〵.UiString(), info.Name).UiString();
                                service?.Error(result.Message, title);
                            }
                        }
                    }
                    return CloudSyncOutput.Success();
                }
                catch
                {
                    return CloudSyncOutput.Error(UiStrings.Global__Project_List_Failed.UiString());
                }
            });
    }

    [SuppressMessage("CodeQuality", "IDE0079:Remove unnecessary suppression", Justification = "<Pending>")]
    [SuppressMessage("Usage", "VSTHRD200:Use \"Async\" suffix for async methods", Justification = "<Pending>")]
    public static async Task<IProjectInfo?> ReadCloudProjectInfo(Guid cloudId)
    {
        try
        {
            var cloudService = IShareCloudService.Global;
            if (cloudService == null)
            {
                return null;
            }
            var libraryInfo = await cloudService.GetLibraryInfoAsync();
            if (libraryInfo == null)
            {
                return null;
            }
            var projectInfo = libraryInfo.ProjectInfos.FirstOrDefault(p => p.CloudId == cloudId);
            if (projectInfo == null)
            {
                return null;
            }

            return projectInfo;
        }
        catch
        {
            return null;
        }
    }

    [SuppressMessage("CodeQuality", "IDE0079:Remove unnecessary suppression", Justification = "<Pending>")]
    [SuppressMessage("Usage", "VSTHRD200:Use \"Async\" suffix for async methods", Justification = "<Pending>")]
    public static async Task<bool> CheckCloudStorageExceedsQuota()
    {
        try
        {
            var cloudService = IShareCloudService.Global;
            if (cloudService == null)
            {
                return false;
            }
            var storageInfo = await cloudService.GetLibraryInfoAsync();
            if (storageInfo == null)
            {
                return false;
            }

            return storageInfo.SizeBytes >= storageInfo.QuotaSizeBytes;
        }
        catch
        {
            return false;
        }
    }

    /// <summary>
    /// Deletes the cloud copy of the project and returns the library's used bytes and quota
    /// afterwards as a tuple. It returns null when the service or the project is not found or any
    /// step throws; a null listing also ends in the catch and returns null. The local staging
    /// folder path is set on the cloud info before deletion, in the same way as for download.
    /// </summary>
    public static async Task<Tuple<ulong, ulong>?> DeleteProjectAsync(ProjectInfo info)
    {
        try
        {
            var cloudService = IShareCloudService.Global;
            if (cloudService == null)
            {
                return null;
            }
            var libraryInfo = await cloudService.GetLibraryInfoAsync();
            var projectInfo = libraryInfo!.ProjectInfos.FirstOrDefault(p => p.CloudId == info.CloudId);
            if (projectInfo == null)
            {
                return null;
            }
            var projectFolderPath = Path.Combine(FolderManager.Current.SpecialFolderATLASLibraryCloudStorage(), info.CloudId.ToString("N"));
            projectInfo.ProjectFolderPath = projectFolderPath;
            libraryInfo = await cloudService.DeleteAsync(projectInfo, null, default);
            return new Tuple<ulong, ulong>(libraryInfo.SizeBytes, libraryInfo.QuotaSizeBytes);
        }
        catch
        {
            return null;
        }
    }

    /// <summary>
    /// Returns true when the app may close: either nothing is syncing or the user agreed to stop.
    /// Answering No returns false and leaves the transfers running. Cancel only signals the tokens
    /// and does not wait, so each transfer still writes its own cancelled status in its finally
    /// block.
    /// </summary>
    public static bool CheckIfTaskRunningAndPromptUser(IUiService uiService)
    {
        if (CloudCancellationTokens.Any())
        {
            if (uiService.Ask(UiStrings.Global__One_or_more_projects_are_still_syncing_with_the.UiString(), UiStrings.Global__Close.UiString(), MessageButtons.YesNo) == MessageResult.No)
            {
                return false;
            }

            // A snapshot is iterated because finishing transfers remove their entries from the map
            // at the same time.
            foreach (var source in CloudCancellationTokens.Values.ToList())
            {
                try
                {
                    source.Cancel();
                }
                catch (ObjectDisposedException)
                {
                    // The transfer already finished and released its token source.
                }
            }
        }
        return true;
    }

    /// <summary>
    /// Produces an invitation link for the project with cloudId and reports failure through error.
    /// An email that is unknown to the backend, or that maps to Guid.Empty, sets the email message
    /// and returns null. A known email with no link sets the link-generation message. On success
    /// error stays UiString.Null.
    /// </summary>
    public static Uri? ValidateAndGenerateMemberInvitation(Guid cloudId, string email, out UiString error)
    {
        error = UiString.Null;
        Uri? invitation = null;
        var invitedOwner = ValidateMemberEmail(email);
        if (invitedOwner != null && invitedOwner != Guid.Empty)
        {
            invitation = GetMemberInviteURL(cloudId, invitedOwner.Value);
            if (invitation == null)
            {
                error = UiStrings.Global__The_invitation_link_could_not_be_generated〳Period〵.UiString();
            }
        }
        else
        {
            error = UiStrings.Global__The_email_address_must_be_associated_with_the_valid.UiString();
        }
        return invitation;
    }

    /// <summary>
    /// Handles an opened invitation link end to end. It extracts the cloud id, asks the user to
    /// accept, asks again before overwriting a local project with the same cloud id, and downloads
    /// and imports inside a UI work unit. It opens the imported library only when the import
    /// returned a library id. Every failure shows an error dialog and returns; none throws to the
    /// caller.
    /// </summary>
    public static void ProcessInvitationLink(string invitationURL, IUiService uiService, ApplicationUiSession session)
    {
        var successTitle = UiStrings.Global__Download_Project.UiString();
        var errorTitle = UiStrings.Global__Download_Project_Failed.UiString();

        try
        {
            var cloudId = ProcessURL(invitationURL);
            // ProcessURL returns Guid.Empty for a malformed link or a cloud id that does not
            // parse, so both show the invalid-link error.
            if (cloudId == Guid.Empty)
            {
                uiService.Error(UiStrings.Global__Invalid_Invitation_Link.UiString(), successTitle);
                return;
            }

            var buttonsConfiguration = new ButtonsViewModel(new ButtonsConfiguration
            {
                IsModal = true,
                ButtonsType = MessageButtons.OKCancel,
                OKButtonContent = UiStrings.Global__Accept.UiString(),
                CancelButtonContent = UiStrings.Global__Cancel.UiString()
            });
            var dialog = AtlasDialog.ModalDialog(UiStrings.Global__Do_you_wish_to_accept_the_invitation_and_download.UiString(), successTitle, buttonsConfiguration);
            // A dialog result of null, as well as false, counts as declining.
            if (!(uiService.ShowDialog(dialog) ?? false))
            {
                return;
            }

            // A local entry with the same cloud id is reused instead of creating a duplicate,
            // after the user agrees to overwrite it.
            var existingProjectInfo = session.LocalLibrary.ProjectInfos.FirstOrDefault(p => p.CloudId == cloudId);
            if (existingProjectInfo != null)
            {
                var overwriteButtonsConfiguration = new ButtonsViewModel(new ButtonsConfiguration
                {
                    IsModal = true,
                    ButtonsType = MessageButtons.OKCancel,
                    OKButtonContent = UiStrings.Global__Overwrite.UiString(),
                    CancelButtonContent = UiStrings.Global__Cancel.UiString()
                });
                var overwriteContent = string.Format((string)UiStrings.Global__There_already_is_a_version_of_the_project_〳QuotOpen〵〳0〵〳QuotClose〵〳Period〵.UiString(), existingProjectInfo.Name);
                var overwriteDialog = AtlasDialog.ModalDialog(new TextBlock { TextWrapping = TextWrapping.Wrap, Text = overwriteContent }, successTitle, overwriteButtonsConfiguration);
                if (!(uiService.ShowDialog(overwriteDialog) ?? false))
                {
                    return;
                }
            }

            var cloudProjectFolder = Path.Combine(FolderManager.Current.SpecialFolderATLASLibraryCloudStorage(), cloudId.ToString("N"));
            if (!Directory.Exists(cloudProjectFolder))
            {
                Directory.CreateDirectory(cloudProjectFolder);
            }

            CloudSyncOutput? output = null;

            // The lambda runs inside a work unit and blocks on each async call with .Result. The
            // import output is written to the captured output variable, because the work unit
            // itself reports only an outcome.
            var workUnit = uiService.ExecuteWorkTransactionless(false, successTitle, workUnit =>
            {

                try
                {
                    var progressClient = workUnit?.AsyncClient;
                    if (progressClient != null)
                    {
                        progressClient.IsProgressVisible = true;
                    }
                    var cloudService = IShareCloudService.Global;
                    if (cloudService == null)
                    {
                        return WorkUnit.WorkOutcome.Error;
                    }
                    var libraryInfo = cloudService.GetLibraryInfoAsync().Result;
                    if (libraryInfo == null)
                    {
                        return WorkUnit.WorkOutcome.Error;
                    }

                    var progress = new Progress<IMultiLevelProgress>();
                    progress.ProgressChanged += (sender, eventargs) =>
                    {
                        // Invitation download fills 0..60 of the work unit's progress bar; for
                        // example, a ProgressPercentage of 0.5 shows 30.
                        progressClient?.SetProgress(eventargs.ProgressPercentage * 100 * 0.6);
                    };
                    // The service accepts the invitation and downloads the project into the
                    // staging folder in one call; a null result ends the work unit as an error.
                    var downloadResult = cloudService.AcceptInvitationAsync(new Uri(invitationURL), cloudProjectFolder, progress).Result;
                    ILibraryInfo? cloudLibraryInfo;
                    IProjectInfo? cloudProjectInfo;
                    if (downloadResult != null)
                    {
                        (cloudLibraryInfo, cloudProjectInfo) = downloadResult;
                    }
                    else
                    {
                        return WorkUnit.WorkOutcome.Error;
                    }
                    ProjectInfo? info = null;
                    bool created = false;
                    // A new local entry is built from the downloaded metadata, and created stays
                    // true, so the import below runs in cloud-only mode and returns the library id
                    // to open.
                    if (existingProjectInfo == null)
                    {
                        info = UpdateProjectInfoAction.CreateCloudProjectInfo(session, Guid.Parse(cloudProjectInfo.Metadata["ProjectId"]), cloudId,
                            cloudProjectInfo.SaveId, cloudProjectInfo.Metadata["Name"], cloudProjectInfo.Metadata);
                        created = true;
                    }
                    else
                    {
                        info = existingProjectInfo;
                    }

                    try
                    {
                        // The status is set to Downloading with the current status passed as the
                        // third argument. On failure, the finally block falls back to
                        // info.PreviousCloudStatus.
                        session.LocalLibrary.UpdateCloudStatus(info, CloudStatusType.Downloading, info.CloudStatus, "");
                        var projectCreation = new Progress<double>();
                        projectCreation.ProgressChanged += (sender, eventargs) =>
                        {
                            progressClient?.SetProgress(60 + (eventargs * 100 * 0.4));
                        };
                        // The outcome is Success whenever this call returns, whatever the output
                        // says; the decision to open the project checks output separately below.
                        output = ImportFolderToProjectAsync(session, info, created, projectCreation).Result;
                        return WorkUnit.WorkOutcome.Success;
                    }
                    catch
                    {
                        return WorkUnit.WorkOutcome.Error;
                    }
                    finally
                    {
                        // The status is written as in the other transfers: success marks the
                        // copies as matching, while an error, a cancellation or a missing output
                        // restores the previous status. Nothing is written when that previous
                        // status is None.
                        var newStatus = CloudStatusType.None;
                        if (output != null)
                        {
                            if (output.IsSuccess)
                            {
                                newStatus = CloudStatusType.LocalAndCloudWithSameSaveID;
                            }
                            else if (output.IsError || output.IsCancelled)
                            {
                                newStatus = info.PreviousCloudStatus;
                            }
                        }
                        else
                        {
                            newStatus = info.PreviousCloudStatus;
                        }
                        if (newStatus != CloudStatusType.None)
                        {
                            session.LocalLibrary.UpdateCloudStatus(info, newStatus, CloudStatusType.None, output.Message);
                        }
                    }

                }
                catch
                {
                    return WorkUnit.WorkOutcome.Error;
                }
            });

            if (workUnit == null || workUnit.Outcome != WorkUnit.WorkOutcome.Success)
            {
                uiService.Error(errorTitle, successTitle);
                return;
            }

            // Only cloud-only imports carry a library id, so overwriting an existing project
            // updates it without opening it here.
            if (output != null && output.IsSuccess && output.ImportLibraryId != null && output.ImportLibraryId != Guid.Empty)
            {
                session.OpenProjectAsync((Guid)output.ImportLibraryId, uiService, false);
            }
        }
        catch
        {
            uiService.Error(errorTitle, successTitle);
        }
    }

    /// <summary>
    /// Returns the cloud id from an invitation link, or Guid.Empty when the text is empty, does not
    /// match, or has a segment that does not parse. The pattern is anchored, case-sensitive and
    /// needs three non-empty segments after the fixed prefix. Because ownerId is greedy, the cloud
    /// id is always the second-to-last segment: for ".../invite/o/x/c/p" ownerId is "o/x", cloudId
    /// is "c" and payload is "p".
    /// </summary>
    internal static Guid ProcessURL(string url)
    {
        if (!string.IsNullOrWhiteSpace(url))
        {
            var expression = @"^atlasti:\/\/sharecloud\/invite\/(?<ownerId>.+)\/(?<cloudId>.+)\/(?<payload>.+)$";
            var match = Regex.Match(url, expression);
            if (!match.Success || !match.Groups.TryGetValue("cloudId", out var group))
            {
                return Guid.Empty;
            }
            // Guid.TryParse accepts several Guid text forms. A segment that parses to the all-zero
            // Guid is returned as Guid.Empty and so counts as invalid to callers.
            return !Guid.TryParse(group.Value, out var cloudId) ? Guid.Empty : cloudId;
        }
        return Guid.Empty;
    }

    [SuppressMessage("CodeQuality", "IDE0079:Remove unnecessary suppression", Justification = "<Pending>")]
    [SuppressMessage("Usage", "VSTHRD200:Use \"Async\" suffix for async methods", Justification = "<Pending>")]
    private static Guid? ValidateMemberEmail(string email)
    {
        try
        {
            var authService = IAuthorizedBackend.Global;
            if (authService == null)
            {
                return null;
            }

            if (!Guid.TryParse(authService.ValidateUserAsync(email).Result, out var cloudId))
            {
                return null;
            }

            return cloudId;
        }
        catch
        {
            return null;
        }
    }

    [SuppressMessage("CodeQuality", "IDE0079:Remove unnecessary suppression", Justification = "<Pending>")]
    [SuppressMessage("Usage", "VSTHRD200:Use \"Async\" suffix for async methods", Justification = "<Pending>")]
    private static Uri? GetMemberInviteURL(Guid cloudId, Guid invitedOwner)
    {
        try
        {
            var cloudService = IShareCloudService.Global;
            if (cloudService == null)
            {
                return null;
            }
            var libraryInfo = cloudService.GetLibraryInfoAsync().Result;
            if (libraryInfo == null)
            {
                return null;
            }
            var projectInfo = libraryInfo.ProjectInfos.FirstOrDefault(p => p.CloudId == cloudId);
            if (projectInfo == null)
            {
                return null;
            }

            return projectInfo.GenerateInvitationUri(invitedOwner);
        }
        catch
        {
            return null;
        }
    }

    /// <summary>
    /// Deletes every file under folder, searched recursively, whose path is not exactly one of
    /// locations, comparing path strings as GetFiles returns them. After each deletion, the file's
    /// own directory is removed if it is now empty. Parent directories above it are not checked,
    /// though the root folder itself can be removed. A folder that does not exist is a no-op.
    /// </summary>
    private static void DeleteFilesFolders(string folder, string[] locations)
    {
        if (!Directory.Exists(folder))
        {
            return;
        }
        var files = Directory.GetFiles(folder, "*.*", SearchOption.AllDirectories).ToArray();
        foreach (var file in files)
        {
            if (!locations.Contains(file))
            {
                var info = new DirectoryInfo(Path.GetDirectoryName(file)!);
                File.Delete(file);
                if (info.GetDirectories().Length == 0 && info.GetFiles().Length == 0)
                {
                    Directory.Delete(info.FullName);
                }
            }
        }
    }

    /// <summary>
    /// Returns true when the license allows exporting a transfer bundle for the session's project.
    /// On failure, error combines the fixed export message with the validator's explanation on a
    /// new line.
    /// </summary>
    private static bool CheckLicense(ApplicationSession appSession, ProjectSession? projectSession, out string error)
    {
        error = string.Empty;
        var validationResult = appSession.License.ValidateTransferBundleExport(projectSession!.Project);
        if (validationResult.Succeeded)
        {
            return true;
        }
        error = $"{UiStrings.ExportControl__Cannot_Export_Project_Bundle_without_a_Valid_License.UiString()}{Environment.NewLine}{validationResult.GetExplanation()}";
        return false;
    }

    /// <summary>
    /// Disposes the bundle if there is one, releasing what it holds on the import folder; null is
    /// ignored.
    /// </summary>
    private static void ReleaseProjectInfo(TransferBundleProject? bundleInfo)
    {
        bundleInfo?.Dispose();
    }

    /// <summary>
    /// Maps a bundle's integrity and version to a user-facing error, where UiString.Null means the
    /// bundle is acceptable. Integrity is checked before version: a bundle that is NotABundle,
    /// Corrupted, CriticalContentMissing or CriticalValidationError fails at once, and Corrupted
    /// and CriticalValidationError share one message. A null bundle also gives UiString.Null.
    /// </summary>
    private static UiString CheckTransferBundleInfo(TransferBundleProject? transferBundleInfo)
    {
        if (transferBundleInfo == null)
        {
            return UiString.Null;
        }

        if (transferBundleInfo.Integrity == BundleIntegrity.NotABundle)
        {
            return global::RENVETIX.ElsaTia.I18N.UiStrings.TransferBundleChooserControl__The_file_is_not_a_valid_ElsaTia_transfer_bundle.UiString();
        }

        if (transferBundleInfo.Integrity == BundleIntegrity.Corrupted)
        {
            return UiStrings.TransferBundleChooserControl__This_bundle_appears_to_be_broken_or_corrupted〳Period〵.UiString();
        }

        if (transferBundleInfo.Integrity == BundleIntegrity.CriticalContentMissing)
        {
            return UiStrings.TransferBundleChooserControl__The_model_component_cannot_be_found〳Period〵_The_version_may.UiString();
        }

        if (transferBundleInfo.Integrity == BundleIntegrity.CriticalValidationError)
        {
            return UiStrings.TransferBundleChooserControl__This_bundle_appears_to_be_broken_or_corrupted〳Period〵.UiString();
        }

        // An unsupported version gets a message only for the four listed version types. Any other
        // type reaches the default branch and returns UiString.Null, so the caller goes on with
        // the import.
        if (!TransferBundleProjectProcessor.IsVersionSupported(transferBundleInfo))
        {
            switch (TransferBundleProjectProcessor.GetBundleVersionType(transferBundleInfo))
            {
                case BundleVersionType.CurrentMacWithAHtml1:
                    return UiStrings.TransferBundleChooserControl__This_Mac_bundle_contains_unsupported_contents〳Period〵.UiString();

                case BundleVersionType.A7WithAHtml2:
                    return UiStrings.TransferBundleChooserControl__To_import_this_bundle〳Comma〵_you_will_need_to_update.UiString();

                case BundleVersionType.OlderMacVersion:
                    return UiStrings.TransferBundleChooserControl__The_version_of_this_Mac_bundle_is_too_old.UiString();

                case BundleVersionType.HigherVersion:
                    return UiStrings.TransferBundleChooserControl__This_bundle_version_is_not_supported〳Period〵.UiString();

                default:
                    break;
            }
        }
        return UiString.Null;
    }
}

/// <summary>
/// String helpers for cloud invitation links.
/// </summary>
public static class CloudSyncHelperExtensions
{
    /// <summary>
    /// True when the text is an invitation link that carries a valid cloud id.
    /// </summary>
    public static bool IsInvitationURL(this string url) => CloudSyncHelper.ProcessURL(url) != Guid.Empty;
}
