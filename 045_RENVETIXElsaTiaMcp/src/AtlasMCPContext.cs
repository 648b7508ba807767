using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents;
using RENVETIX.ElsaTia.Model.BusinessModel.Management.Entities;
using RENVETIX.ElsaTia.Model.BusinessModel.Management.Users;
using RENVETIX.ElsaTia.Model.BusinessModel.Projects;
using RENVETIX.ElsaTia.Model.BusinessModel.Text;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Async;
using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Import;
using RENVETIX.ElsaTia.BusinessFramework.Text.Interchange;
using RENVETIX.ElsaTia.ProjectTransfer.BundleManagement;
using RENVETIX.ElsaTia.ProjectTransfer.TransferBundle.Import.ModelProcessing;
using RENVETIX.ElsaTia.ProjectTransfer.TransferBundleArchive;
using RENVETIX.ElsaTia.TransferBundle;
using RENVETIX.ElsaTia.Model.Data;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Security;
using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia.Mcp;

/// <summary>
/// MCP implementation of <see cref="IAtlasMCPContext"/> backed by the currently
/// active ATLAS.ti application session.
/// </summary>
public sealed partial class AtlasMCPContext : IAtlasMCPContext
{
    private const int ContentPreviewMaxLength = 120;

    private readonly ApplicationUiSession _session;
    private readonly System.Windows.Threading.Dispatcher _dispatcher;
    private readonly Action<string>? _log;

    private MediaContentHandle? _cachedSurveyContentHandle;

    private SurveyTable? _cachedSurveyTable;

    private const string McpDocumentsParentFolder = "Cydavio";

    private DateTime _lastProjectRefresh = DateTime.MinValue;

    private readonly Dictionary<Guid, ImportState> _imports = new Dictionary<Guid, ImportState>();

    /// <summary>
    /// Creates an ATLAS.ti MCP context.
    /// </summary>
    /// <param name="session">UI session whose project library and services are exposed over MCP.</param>
    /// <param name="dispatcher">Dispatcher used for all UI-thread-sensitive reads.</param>
    /// <param name="log">Optional diagnostic logger.</param>
    public AtlasMCPContext(ApplicationUiSession session, System.Windows.Threading.Dispatcher dispatcher, Action<string>? log = null)
    {
        _session    = session;
        _dispatcher = dispatcher;
        _log        = log;
    }

    /// <summary>True when a licensed full version with cloud access is active.</summary>
    public bool IsLicensed => ComputeIsLicensed(_session?.License);

    /// <summary>True when the active license is a trial.</summary>
    public bool IsTrialLicense => _session?.License?.IsTrialLicense ?? false;

    internal static bool ComputeIsLicensed(RENVETIX.ElsaTia.Model.Core.Licensing.ILicenseInformation? license)
        => license != null && !license.IsInRestrictedMode;

    /// <summary>
    /// Returns the latest application readiness, open project names, and UTC timestamp.
    /// </summary>
    /// <param name="cancellationToken">Token that cancels the status read.</param>
    /// <returns>A task producing application status.</returns>
    /// <remarks>
    /// Read: project_library (open-state projection). No transaction, no cache, no invalidation.
    /// </remarks>
    public Task<AppStatusDto> GetStatusAsync(CancellationToken cancellationToken)
    {
        return RunOnUiThread<AppStatusDto>(() =>
        {
            var names = new List<string>();
            foreach (var projectSession in _session.ProjectUiSessions)
            {
                if (projectSession?.Project != null)
                {
                    names.Add(projectSession.Project.Name ?? "(unnamed)");
                }
            }

            string version = ApplicationInformation.VersionString;
            return new AppStatusDto
            {
                IsReady = _session.State == SessionState.Ready,
                OpenProjectNames = names,
                ElsatiaVersion = version,
                Platform = "Windows",
                DateAndTime = System.DateTime.Now.ToString("o"),
                IsLicensed = IsLicensed,
                IsTrial = IsTrialLicense
            };
        }, cancellationToken);
    }

    /// <summary>
    /// Resolves a project by ATLAS.ti project content id or local library id without opening it.
    /// </summary>
    /// <param name="ProjectId">Stable project content id or project instance id.</param>
    /// <param name="cancellationToken">Token that cancels resolution.</param>
    /// <returns>Project instance id and display name, or <c>Found</c> false when unknown.</returns>
    /// <remarks>
    /// Read: project_library (registry) + in-flight imports.
    /// No transaction, no cache, no invalidation.
    /// </remarks>
    public Task<ProjectResolutionDto> ResolveProjectAsync(string ProjectId, CancellationToken cancellationToken)
    {
        return RunOnUiThread<ProjectResolutionDto>(() =>
        {
            // A token from ImportProjectAsync is also accepted here: while that import runs, the
            // caller gets the pending conforming name with Found false instead of a plain miss.
            // Completed or failed tokens fall through to the registry lookup.
            if (Guid.TryParse(ProjectId, out var token)
                && _imports.TryGetValue(token, out var pending)
                && pending.Status == ImportStatus.Importing)
            {
                return new ProjectResolutionDto
                {
                    Found = false,
                    IsImporting = true,
                    ProjectName = pending.ConformingName
                };
            }

            var localLibrary = _session.LocalLibrary;
            if (localLibrary == null)
            {
                return new ProjectResolutionDto { Found = false };
            }

            // Registry counts and rows may lag behind saves made elsewhere, so they are refreshed
            // before any lookup.
            RefreshProjectInfoIfStale(localLibrary);

            var info = FindProjectByGuid(localLibrary, ProjectId);
            if (info == null)
            {
                return new ProjectResolutionDto { Found = false };
            }

            // Open state is matched on the library instance id, so two copies sharing one content
            // id are reported separately.
            bool isOpen = FindOpenSessionByLibraryUuid(info.LibraryUuid) != null;
            return new ProjectResolutionDto
            {
                Found = true,
                IsOpen = isOpen,
                ProjectInstanceId = info.LibraryUuid.ToString(),
                ProjectName = info.Name ?? string.Empty
            };
        }, cancellationToken);
    }

    /// <summary>
    /// Looks a project up by content id or name and returns its metadata, or a
    /// <see cref="EntityLookupResult{T}.MatchCount"/> of 0 when no project matches. Answered from
    /// the cached <see cref="ProjectInfo"/> registry — no open session or content read needed.
    /// </summary>
    /// <remarks>Project-library projection (zero transactions).</remarks>
    public Task<EntityLookupResult<ProjectDetailDto>> GetProjectAsync(EntityLookup lookup, CancellationToken cancellationToken)
    {
        return RunOnUiThread<EntityLookupResult<ProjectDetailDto>>(() =>
        {
            var localLibrary = _session.LocalLibrary;
            if (localLibrary == null)
            {
                return new EntityLookupResult<ProjectDetailDto>();
            }

            RefreshProjectInfoIfStale(localLibrary);

            var info = ResolveProjectInfoForLookup(localLibrary, lookup);
            if (info == null)
            {
                return new EntityLookupResult<ProjectDetailDto>();
            }

            // Same check as in ResolveProjectAsync but through the full session map; either way
            // keyed on the library instance id.
            bool isOpen = CollectOpenSessionsByUuid().ContainsKey(info.LibraryUuid);
            return new EntityLookupResult<ProjectDetailDto>
            {
                Value = BuildProjectDetailDtoFromInfo(info, isOpen),
                MatchCount = 1
            };
        }, cancellationToken);
    }

    /// <summary>
    /// Resolves a lookup against the cached project registry: an id takes precedence and must
    /// parse as a GUID, otherwise the name is matched case-insensitively. When several registry
    /// rows share the same content id the most recently opened one wins.
    /// </summary>
    private static ProjectInfo? ResolveProjectInfoForLookup(LocalLibrary localLibrary, EntityLookup lookup)
    {
        if (!string.IsNullOrWhiteSpace(lookup.Id))
        {
            // An id that is present but not a GUID yields no match; it never falls back to the
            // name.
            if (!Guid.TryParse(lookup.Id, out var guid))
            {
                return null;
            }
            // The instance id is tried first; only when it misses is the same GUID treated as a
            // content id.
            var info = localLibrary.GetProjectInfo(guid);
            if (info != null)
            {
                return info;
            }
            ProjectInfo? byContentId = null;
            foreach (var candidate in localLibrary.ProjectInfos)
            {
                // Several local copies can share a content id; the strictly later LastOpened wins,
                // so on a tie the first row seen stays.
                if (candidate.ProjectUuid == guid && (byContentId == null || candidate.LastOpened > byContentId.LastOpened))
                {
                    byContentId = candidate;
                }
            }
            return byContentId;
        }

        ProjectInfo? result = null;
        foreach (var candidate in localLibrary.ProjectInfos)
        {
            // A null lookup name only matches rows whose name is also null.
            if (string.Equals(candidate.Name, lookup.Name, StringComparison.OrdinalIgnoreCase)
                && (result == null || candidate.LastOpened > result.LastOpened))
            {
                result = candidate;
            }
        }
        return result;
    }

    /// <summary>
    /// Metadata payload for a registry row; <paramref name="isOpen"/> says whether
    /// the project currently has a live session.
    /// </summary>
    private static ProjectDetailDto BuildProjectDetailDtoFromInfo(ProjectInfo info, bool isOpen)
    {
        return new ProjectDetailDto
        {
            Id = info.ProjectUuid.ToString(),
            ProjectInstanceId = info.LibraryUuid.ToString(),
            Name = info.Name ?? string.Empty,
            State = isOpen ? "open" : "available",
            CloudStatus = CloudStatusLabel(info.CloudStatus),
            Url = ProjectUrlOrEmpty(info.ProjectUuid, info.LibraryUuid),
            CreatedAt = FormatTimestamp(info.Created),
            ModifiedAt = FormatTimestamp(info.LastModified),
            LastOpenedAt = FormatTimestamp(info.LastOpened),
            DocumentCount = info.NumberOfDocuments,
            MemoCount = info.NumberOfMemos,
            CodeCount = info.NumberOfCodes,
            NetworkCount = info.NumberOfNetworkViews,
            QuotationCount = info.NumberOfQuotations
        };
    }

    private static string CloudStatusLabel(CloudStatusType status)
    {
        switch (status)
        {
            case CloudStatusType.LocalOnly:
                return "Local only";
            case CloudStatusType.CloudOnly:
                return "Cloud only";
            case CloudStatusType.LocalAndCloudWithSameSaveID:
                return "Local and cloud";
            case CloudStatusType.LocalAndCloudWithDiffSaveIDLatestLocal:
                return "Local and cloud - local newer";
            case CloudStatusType.LocalAndCloudWithDiffSaveIDLatestCloud:
                return "Local and cloud - cloud newer";
            case CloudStatusType.Uploading:
                return "Uploading";
            case CloudStatusType.Downloading:
                return "Downloading";
            default:
                // Unknown or future status values map to an empty label instead of throwing.
                return string.Empty;
        }
    }

    /// <summary>
    /// Cross-client deep link for a project, or <see cref="string.Empty"/> when the ids are not known.
    /// </summary>
    private static string ProjectUrlOrEmpty(Guid projectUuid, Guid libraryUuid)
    {
        // Both ids must be non-empty; a half-known pair produces no link rather than a broken one.
        if (!(projectUuid != Guid.Empty) || !(libraryUuid != Guid.Empty))
        {
            return string.Empty;
        }

        return AtlasDeepLink.BuildProjectUrl(projectUuid, libraryUuid);
    }

    /// <summary>
    /// Returns one page of accessible local projects and their open-state projection.
    /// </summary>
    /// <param name="offset">Zero-based page offset.</param>
    /// <param name="limit">Maximum number of projects to return.</param>
    /// <param name="cancellationToken">Token that cancels the listing.</param>
    /// <returns>A paginated project result.</returns>
    /// <remarks>
    /// <para>Read: project_library (open-state projection).
    /// This method has no transaction, no topic cache, and no topic invalidation.</para>
    /// </remarks>
    public Task<PaginatedResult<ProjectDto>> ListProjectsAsync(
        int offset, int limit, string? sortBy, string? sortOrder, CancellationToken cancellationToken)
    {
        return RunOnUiThread<PaginatedResult<ProjectDto>>(() =>
        {
            return BuildProjectsPage(offset, limit, sortBy, sortOrder);
        }, cancellationToken);
    }

    /// <summary>
    /// Creates a new ATLAS.ti project, saves it locally, and opens it for use.
    /// </summary>
    /// <param name="name">User-facing project name. Must not be blank.</param>
    /// <param name="comment">Optional comment text.</param>
    /// <param name="cancellationToken">Token that cancels this MCP request.</param>
    /// <returns>A task producing the create response.</returns>
    public Task<CreateProjectResponse> CreateProjectAsync(
        string name, string? comment, CancellationToken cancellationToken)
    {
        return RunOnUiThread<CreateProjectResponse>(() =>
        {
            if (_session.State != SessionState.Ready)
            {
                return new CreateProjectResponse { Status = "failure", Code = "service_unavailable",
                    Message = "Application session is not active." };
            }

            var uiService = FindUiService();
            if (uiService == null)
            {
                return new CreateProjectResponse { Status = "failure", Code = "service_unavailable",
                    Message = "No UI service available to create the project." };
            }

            var action = new CreateProjectAction(name, _session)
            {
                ProjectComment = comment,
                CreatorPrincipal = SystemPrincipalKind.MCPAssistant
            };

            if (!action.CheckRules())
            {
                return new CreateProjectResponse { Status = "failure", Code = "invalid_parameter",
                    Message = "The project name '" + name + "' is not valid." };
            }

            // Folders are created before Execute; the action's rule check already passed, so a
            // rejected name never leaves a file structure behind.
            action.CreateFileStructure();

            // The new project's library is only known after the work unit runs; the password entry
            // below is keyed by that project id.
            var projectInLibrary = _session.ExecuteWorkSynchronously(UiString.Null, wu => action.Execute(wu));
            // Stores a hash derived from the project id and an empty string, so the project is
            // created without a user-chosen password.
            var protectionSecret = PasswordHelper.GetProjectPasswordHash(projectInLibrary.Id, string.Empty);
            new StoreProjectPasswordAction(projectInLibrary.Library, _session)
                .Execute(WorkUnit.CreateTransactionless(),
                    new StoreProjectPasswordAction.Parameters { PasswordHash = protectionSecret });

            var instanceId = action.LibraryId;
            _log?.Invoke($"[MCP] write tool=create_project project={instanceId} client={McpClientInfo.Current}");

            // Looked up by the instance id from the action, not the content id; the registry row
            // is needed both to open the project and to fill the timestamps below.
            var info = FindProject(_session.LocalLibrary, instanceId.ToString());
            if (info == null)
            {
                return new CreateProjectResponse { Status = "failure", Code = "service_unavailable",
                    Message = "The project was created but could not be reopened." };
            }

            // Opening is started, not awaited, yet the response already reports state "open".
            StartOpeningProject(info, uiService);

            return new CreateProjectResponse
            {
                Status = "success",
                Id = projectInLibrary.Id.ToString(),
                ProjectInstanceId = instanceId.ToString(),
                Name = projectInLibrary.Name ?? string.Empty,
                State = "open",
                CloudStatus = MapCloudStatus(info.CloudStatus),
                CreatedAt = FormatTimestamp(info.Created),
                ModifiedAt = FormatTimestamp(info.LastModified),
                LastOpenedAt = FormatTimestamp(info.LastOpened),
                Url = ProjectUrlOrEmpty(projectInLibrary.Id, instanceId)
            };
        }, cancellationToken);
    }

    /// <summary>
    /// Imports a project from a transfer bundle or a QDPX bundle (<c>.qdpx</c>), migrates it
    /// into the local library under a conforming name, and opens it for use.
    /// </summary>
    /// <param name="path">Local or UNC path of the source bundle.</param>
    /// <param name="name">Optional name override; blank derives it from the bundle.</param>
    /// <param name="comment">Optional comment.</param>
    /// <param name="cancellationToken">Token that cancels this MCP request.</param>
    /// <returns>A task producing the import response.</returns>
    /// <remarks>
    /// The archive read and migration run on a background worker; the outcome is published
    /// for poll_import. No transaction; no topic cache; no invalidation.
    /// </remarks>
    public Task<ImportProjectResponse> ImportProjectAsync(
        string path, string? name, string? comment, CancellationToken cancellationToken)
    {
        return RunOnUiThread<ImportProjectResponse>(() =>
        {
            if (_session.State != SessionState.Ready)
            {
                return new ImportProjectResponse { Status = "failure", Code = "service_unavailable",
                    Message = "Application session is not active." };
            }

            if (FindUiService() == null)
            {
                return new ImportProjectResponse { Status = "failure", Code = "service_unavailable",
                    Message = "No UI service available to open the imported project." };
            }

            // Extension checks are case-insensitive; a path without an extension gives "" and is
            // rejected as unsupported.
            string extension = (Path.GetExtension(path) ?? string.Empty).ToLowerInvariant();
            bool isTransferBundle = Array.IndexOf(BundleExtensions, extension) >= 0;
            bool isQdaBundle = extension == ".qdpx";
            if (!isTransferBundle && !isQdaBundle)
            {
                return new ImportProjectResponse { Status = "failure", Code = "unsupported_extension",
                    Message = "Unsupported file extension '" + extension + "'." };
            }
            // Existence is checked only after the extension, so a wrong extension reports
            // unsupported_extension even for a missing file.
            if (!File.Exists(path))
            {
                return new ImportProjectResponse { Status = "failure", Code = "not_found",
                    Message = "File not found: " + path + "." };
            }

            MigrateTransferBundleProjectAction? bundleAction = null;
            MigrateQDAProjectExchangeBundleAction? qdaAction = null;
            string? defaultName;
            var missingMedia = new List<string>();

            if (isQdaBundle)
            {
                qdaAction =
                    new MigrateQDAProjectExchangeBundleAction(_session, path);
                if (qdaAction.ProjectInfo == null || !qdaAction.ProjectInfo.IsValid)
                {
                    // The invalid bundle info is disposed before returning, since no action will
                    // take ownership of it.
                    qdaAction.ProjectInfo?.Dispose();
                    // A null ProjectInfo is reported as an invalid archive.
                    var (errCode, errMessage) = MapBundleIntegrity(qdaAction.ProjectInfo?.Integrity ?? BundleIntegrity.InvalidArchive);
                    return new ImportProjectResponse { Status = "failure",
                        Code = errCode, Message = errMessage };
                }

                defaultName = qdaAction.DesiredProjectName;
                // Missing media is tolerated; such documents are imported without media.
                qdaAction.ContinueOnMissingContent = true;
            }
            else
            {
                var bundleProject = new TransferBundleProject(path);
                if (!bundleProject.IsValid)
                {
                    var (errCode, errMessage) = MapBundleIntegrity(bundleProject.Integrity);
                    // Integrity is read before Dispose, as the object is not used afterwards.
                    bundleProject.Dispose();
                    return new ImportProjectResponse { Status = "failure",
                        Code = errCode, Message = errMessage };
                }

                // A structurally valid bundle can still carry a format version this build cannot
                // migrate.
                if (!TransferBundleProjectProcessor.IsVersionSupported(bundleProject))
                {
                    bundleProject.Dispose();
                    return new ImportProjectResponse { Status = "failure",
                        Code = "unsupported_schema_version",
                        Message = "The transfer bundle's format version is not supported by this ATLAS.ti version." };
                }

                // From here the action owns bundleProject; it is not disposed on this path.
                bundleAction = new MigrateTransferBundleProjectAction(_session, bundleProject, LinkedMediaSupportRule.DefaultForNotLinked());
                defaultName = bundleProject.Info?.ProjectName;

                // Missing media never blocks an import: accept linkable documents without
                // content and record each absent media file.
                if (bundleProject.ContentValidator != null)
                {
                    bundleProject.ContentValidator.AcceptLinkableDocumentsWithMissingContent();
                    // Transfer-bundle missing media is collected now, before the worker starts;
                    // QDPX missing media is only known after the worker runs and is merged at
                    // completion.
                    foreach (var absentIssue in bundleProject.ContentValidator.GetValidationIssues().OfType<TransferBundleContentContentAbsentIssue>())
                    {
                        missingMedia.Add(absentIssue.ContentLabel + ": media file not found — imported without media (can be re-linked).");
                    }
                }
            }

            // Name precedence: explicit argument, then the bundle's own name, then the file name
            // without extension, e.g. "C:\in\Study.qdpx" gives "Study".
            var wantedName = !string.IsNullOrWhiteSpace(name) ? name!
                : !string.IsNullOrWhiteSpace(defaultName) ? defaultName!
                : Path.GetFileNameWithoutExtension(path);

            // The library rows are read lazily through the delegate, so uniqueness is judged
            // against the registry at the time of the call.
            var nameRule = new ProjectInfoNamingRule(() => _session.LocalLibrary.ProjectInfos)
            {
                Name = wantedName
            };
            nameRule.EnsureNameToBeUnique();
            var conformingName = nameRule.ConformingName;

            if (qdaAction != null)
            {
                // Both actions must receive the conforming name, otherwise the migrated project
                // could collide with an existing one.
                qdaAction.DesiredProjectName = conformingName;
            }
            else
            {
                bundleAction!.DesiredProjectName = conformingName;
            }

            // The state is registered before the worker starts, so a completion or failure can
            // always find its token.
            var token = Guid.NewGuid();
            _imports[token] = new ImportState
            {
                Status = ImportStatus.Importing,
                ConformingName = conformingName,
                IsQdpx = isQdaBundle,
                MissingMedia = missingMedia,
                Cts = new CancellationTokenSource()
            };

            // The response returns at once; the outcome is read later through the token.
            StartBackgroundImport(token, bundleAction, qdaAction, comment);

            return new ImportProjectResponse
            {
                Status = "success",
                ImportToken = token.ToString(),
                ProjectName = conformingName,
                State = "importing",
                CloudStatus = "local_only"
            };
        }, cancellationToken);
    }

    // Archive read + migration on a background worker; completion, cancellation and errors are
    // marshalled to the UI thread, which publishes the outcome for poll_import.
    private void StartBackgroundImport(
        Guid token,
        MigrateTransferBundleProjectAction? bundleAction,
        MigrateQDAProjectExchangeBundleAction? qdaAction,
        string? comment)
    {
        AsyncWorker.ExecuteAsynchronously<ImportWorkerResult>(
            null,
            (worker, workArgs) => RunImportOnWorker(bundleAction, qdaAction, comment),
            (result, worker, doneArgs) => OnImportWorkerDone(token, result),
            (worker, cancelArgs) =>
            {
                // Cancellation and errors finish through FailImportCore on the UI thread because
                // _imports is only touched there.
                RunOnUiThread<int>(() => { FailImportCore(token, "The import was cancelled."); return 0; });
            },
            (worker, errorArgs) =>
            {
                RunOnUiThread<int>(() =>
                {
                    // Without an error message a generic text is recorded.
                    FailImportCore(token, errorArgs?.Error?.Message ?? "The import failed.");
                    return 0;
                });
            });
    }

    // Worker-thread half of the import: runs the migration action, sets the optional comment,
    // saves the new project library and disposes the build session. Opening the project and
    // publishing the outcome happen on the UI thread.
    private ImportWorkerResult RunImportOnWorker(MigrateTransferBundleProjectAction? bundleAction, MigrateQDAProjectExchangeBundleAction? qdaAction, string? comment)
    {
        ProjectSession projectSession;
        try
        {
            // Exactly one action is non-null: the transfer-bundle action is used when present,
            // otherwise the QDPX one.
            projectSession = bundleAction != null
                ? bundleAction.Execute(WorkUnit.CreateTransactionless())
                : qdaAction!.Execute(WorkUnit.CreateTransactionless());
        }
        catch (Exception ex)
        {
            _log?.Invoke($"[MCP] import_project populate failure: {ex}");
            // The full exception goes only to the log; the caller sees the sanitized text.
            return new ImportWorkerResult { Success = false, Error = SanitizeImportError(ex) };
        }

        if (projectSession == null)
        {
            return new ImportWorkerResult { Success = false, Error = "The import produced no project." };
        }

        try
        {
            // Comment is a content edit on this just-imported session; skip when blank.
            if (!string.IsNullOrWhiteSpace(comment) && projectSession.Project != null)
            {
                try
                {
                    // System principals must exist before the session can act as the MCP
                    // assistant.
                    SystemPrincipals.EnsureSystemPrincipals(projectSession.Project);
                    _session.ExecuteWorkSynchronously(UiString.Null, wu =>
                    {
                        using (projectSession.ActingAs(SystemPrincipalKind.MCPAssistant))
                        {
                            return new AddCommentAction(projectSession, projectSession.Project,
                                    new PlainTextContents(comment))
                                .Execute(wu);
                        }
                    });
                }
                catch (Exception ex)
                {
                    // A comment failure does not fail the import; the project is still saved.
                    _log?.Invoke($"[MCP] import_project: failed to set comment: {ex}");
                    // Non-fatal: the import itself succeeded.
                }
            }

            // Saving happens before the build session is disposed, and the ids in the result are
            // read from the session first.
            new SaveProjectLibraryAction(projectSession.CurrentLibrary, _session, saveAs: false)
                .Execute(WorkUnit.CreateTransactionless());

            _log?.Invoke($"[MCP] write tool=import_project project={projectSession.CurrentLibrary.Uuid} client={McpClientInfo.Current}");

            var workerResult = new ImportWorkerResult
            {
                Success = true,
                InstanceId = projectSession.CurrentLibrary.Uuid,
                ContentId = projectSession.Project?.Id ?? Guid.Empty,
                IsQdpx = qdaAction != null,
                Warnings = qdaAction?.ExecuteWarnings ?? Array.Empty<QDPXImportWarning>(),
                MissingMedia = qdaAction?.MissingMediaDescriptions?.ToArray() ?? Array.Empty<string>()
            };

            // A dispose failure is only logged; the project is already saved, so the result stays
            // a success.
            try { projectSession.Dispose(); } catch (Exception ex) { _log?.Invoke($"[MCP] import_project: failed to dispose build session: {ex}"); }

            return workerResult;
        }
        catch (Exception ex)
        {
            _log?.Invoke($"[MCP] import_project save failure: {ex}");
            // On a save failure the session is still disposed, ignoring any further error so the
            // original one is reported.
            try { projectSession.Dispose(); } catch { }
            return new ImportWorkerResult { Success = false, Error = SanitizeImportError(ex) };
        }
    }

    // Worker completion continuation: runs off the original UI context, so it marshals its writes
    // through RunOnUiThread.
    private void OnImportWorkerDone(Guid token, ImportWorkerResult result)
    {
        RunOnUiThread<int>(() =>
        {
            // A null result is treated as a failure with the default message.
            if (result == null || !result.Success)
            {
                FailImportCore(token, result?.Error);
            }
            else
            {
                CompleteImportOnUi(token, result.InstanceId, result.ContentId, result.IsQdpx, result.Warnings, result.MissingMedia);
            }
            return 0;
        });
    }

    // UI-thread completion of a finished background import: opens the project and publishes
    // the outcome for poll_import.
    private void CompleteImportOnUi(
        Guid token,
        Guid instanceId,
        Guid contentId,
        bool isQdpx,
        QDPXImportWarning[]? warnings,
        string[]? qdaMissingMedia)
    {
        // Refresh the registry so the imported project can be found.
        if (_session.LocalLibrary != null)
        {
            // The freshly saved project may not be in the cached registry yet.
            RefreshProjectInfoIfStale(_session.LocalLibrary);
        }

        var info = FindProject(_session.LocalLibrary, instanceId.ToString());
        var uiService = FindUiService();
        // When the registry row or UI service is missing, the import still completes, just without
        // opening the project.
        if (info != null && uiService != null)
        {
            StartOpeningProject(info, uiService);
        }

        // Collect missing media from the QDPX import and from the transfer-bundle pre-scan.
        var allMissing = new List<string>();
        if (qdaMissingMedia != null)
        {
            allMissing.AddRange(qdaMissingMedia);
        }
        if (_imports.TryGetValue(token, out var importState) && importState.MissingMedia != null)
        {
            allMissing.AddRange(importState.MissingMedia);
        }
        var report = BuildImportReport(warnings, allMissing);
        // A report with no warnings and no skipped entities is dropped so the caller sees none.
        if (report != null && report.Warnings.Count == 0 && report.SkippedEntities.Count == 0)
        {
            report = null;
        }

        var url = ProjectUrlOrEmpty(contentId, instanceId);
        var detail = info != null
            ? new ProjectDetailDto
            {
                Id = contentId.ToString(),
                ProjectInstanceId = instanceId.ToString(),
                Name = info.Name ?? string.Empty,
                State = "open",
                CloudStatus = MapCloudStatus(info.CloudStatus),
                Url = url,
                CreatedAt = FormatTimestamp(info.Created),
                ModifiedAt = FormatTimestamp(info.LastModified),
                LastOpenedAt = FormatTimestamp(info.LastOpened),
                DocumentCount = info.NumberOfDocuments,
                MemoCount = info.NumberOfMemos,
                CodeCount = info.NumberOfCodes,
                NetworkCount = info.NumberOfNetworkViews,
                QuotationCount = info.NumberOfQuotations,
                ImportReport = report
            }
            : new ProjectDetailDto
            {
                Id = contentId.ToString(),
                ProjectInstanceId = instanceId.ToString(),
                State = "open",
                CloudStatus = "local_only",
                Url = url,
                ImportReport = report
            };

        // The token may already have been removed; nothing else to record in that case.
        if (_imports.TryGetValue(token, out var state))
        {
            state.Status = ImportStatus.Completed;
            state.InstanceId = instanceId;
            state.ContentId = contentId;
            state.Report = report;
            state.CompletedDetail = detail;
            // An empty name recorded at start is replaced by the registry name.
            if (string.IsNullOrEmpty(state.ConformingName))
            {
                state.ConformingName = detail.Name;
            }
        }

        McpToolTelemetry.EmitImportCompletion("success");
    }

    // Marks an import as failed and records the error message for poll_import.
    private void FailImportCore(Guid token, string? message)
    {
        // An unknown token records nothing, but telemetry is still emitted.
        if (_imports.TryGetValue(token, out var state))
        {
            state.Status = ImportStatus.Failed;
            // An empty message falls back to a generic text so poll_import always has something to
            // show.
            state.ErrorMessage = string.IsNullOrEmpty(message) ? "The import failed." : message!;
        }

        McpToolTelemetry.EmitImportCompletion("error");
    }
}
