using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using RENVETIX.ElsaTia.Core.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Data;
using RENVETIX.ElsaTia.UI;
using Application = System.Windows.Application;

namespace RENVETIX.ElsaTia.Mcp
{
    /// <summary>
    /// Production implementation of <see cref="IAtlasMCPContext"/>.
    /// Bridges MCP tool calls to the live ATLAS.ti application via <see cref="ApplicationUiSession"/>.
    /// </summary>
    public sealed partial class AtlasMCPContext : IAtlasMCPContext
    {
        /// <summary>
        /// Build the unfiltered projects page: every project in the local library mapped to a
        /// <see cref="ProjectDto"/>, sorted and paginated. Always returns all projects regardless of state.
        /// </summary>
        private PaginatedResult<ProjectDto> BuildProjectsPage(int offset, int limit, string sortBy, string sortOrder)
        {
            var library = _session.LocalLibrary;
            if (library == null)
                return new PaginatedResult<ProjectDto>();

            // Project infos are refreshed before listing so that the cloud status and timestamps
            // reported here are current.
            RefreshProjectInfoIfStale(library);

            // Only sessions that are fully Opened and have a library count as open. A project
            // still loading is therefore reported as "available".
            var openSessions = CollectOpenSessionsByUuid();
            var focusedProjectId = FindFocusedProjectId(openSessions);

            var projects = new List<ProjectDto>();
            foreach (var info in library.ProjectInfos)
                projects.Add(CreateProjectDto(info, openSessions, focusedProjectId));

            // Names are the default key and ids the tie-break. The dictionary lists the only
            // accepted sort_by values, with "lastopened_at" available only for projects.
            SortList(projects, sortBy, sortOrder,
                (p) => p.Name, (p) => p.Id,
                new Dictionary<string, Func<ProjectDto, string>>
                {
                    ["name"] = (p) => p.Name,
                    ["created_at"] = (p) => p.CreatedAt,
                    ["modified_at"] = (p) => p.ModifiedAt,
                    ["lastopened_at"] = (p) => p.LastOpenedAt
                });

            return Paginate(projects, offset, limit);
        }

        private Dictionary<Guid, ProjectUiSession> CollectOpenSessionsByUuid()
        {
            var map = new Dictionary<Guid, ProjectUiSession>();
            foreach (var session in _session.ProjectUiSessions)
            {
                if (session == null || session.State != SessionState.Opened || session.CurrentLibrary == null)
                    continue;
                // The map is keyed by library UUID, which is the per-instance id. A duplicate UUID
                // keeps the last session seen.
                map[session.CurrentLibrary.Uuid] = session;
            }
            return map;
        }

        /// <summary>
        /// Returns the UUID of the project whose main window is currently in the foreground, or
        /// <see cref="Guid.Empty"/> when no Atlas window holds focus. Mirrors what Windows users
        /// see — the frontmost Atlas window — rather than reporting the last session in iteration
        /// order, which would otherwise mislabel every open project as "focused" when more than
        /// one is open.
        /// </summary>
        private static Guid FindFocusedProjectId(Dictionary<Guid, ProjectUiSession> openSessions)
        {
            foreach (var entry in openSessions)
            {
                // The first active window wins. At most one window can be active at a time, so
                // iteration order does not matter.
                if (entry.Value.MainWindowOrNull?.IsActive() == true)
                    return entry.Key;
            }
            return Guid.Empty;
        }

        private static ProjectDto CreateProjectDto(
            ProjectInfo info, Dictionary<Guid, ProjectUiSession> openSessions, Guid focusedProjectId)
        {
            bool isOpen = openSessions.ContainsKey(info.LibraryUuid);
            string cloudStatus = CloudStatusLabel(info.CloudStatus);

            // A project with an open session is reported as "focused" when its main window is in
            // the foreground and "open" otherwise; every other one as "available".
            string state;
            if (isOpen)
                state = info.LibraryUuid == focusedProjectId ? "focused" : "open";
            else
                state = "available";

            return new ProjectDto
            {
                Id = info.ProjectUuid.ToString(),
                ProjectInstanceId = info.LibraryUuid.ToString(),
                Name = info.Name ?? string.Empty,
                State = state,
                CloudStatus = cloudStatus,
                Url = ProjectUrlOrEmpty(info.ProjectUuid, info.LibraryUuid),
                LastOpenedAt = FormatTimestamp(info.LastOpened),
                CreatedAt = FormatTimestamp(info.Created),
                ModifiedAt = FormatTimestamp(info.LastModified),
            };
        }


        // ==================== Phase 2: Write Operations ====================

        /// <summary>
        /// The open decision and the final open request run on the UI thread; a cloud-only
        /// project is downloaded in between via <c>DownloadProjectAsync</c>.
        /// </summary>
        private async Task<OpenProjectResponse> OpenProjectCore(string ProjectId, CancellationToken cancellationToken)
        {
            // Phase 1 (UI): synchronous lookup + cheap refresh. Early failure results are returned here.
            var decision = await RunOnUiThread(() => DecideOpen(ProjectId), cancellationToken);
            // A non-null ImmediateResult means the project cannot be opened or is already open, so
            // the download and open phases are skipped.
            if (decision.ImmediateResult != null)
                return decision.ImmediateResult;

            // Phase 2: cloud-only projects need their data files first.
            bool didDownload = false;
            var effectiveLibraryUuid = decision.Info.LibraryUuid;
            if (decision.NeedDownload)
            {
                // The download runs off the UI thread, between the two UI-thread phases, so the UI
                // stays responsive during the transfer.
                var downloadResult = await _session.DownloadProjectAsync(decision.Info, decision.IsCloudOnly, decision.UiService);
                // Cancellation is checked before error, so a cancelled download is reported as
                // cancelled even if it also reports an error.
                if (downloadResult.IsCancelled)
                {
                    return new OpenProjectResponse
                    {
                        Status = "failure",
                        Code = "cloud_download_cancelled",
                        Message = string.IsNullOrEmpty(downloadResult.Message) ? "Cloud download was cancelled." : downloadResult.Message,
                        ProjectInstanceId = decision.Info.LibraryUuid.ToString(),
                        ProjectName = decision.Info.Name ?? string.Empty,
                        State = "available",
                        CloudStatus = MapCloudStatus(decision.CloudStatus),
                    };
                }
                if (downloadResult.IsError)
                {
                    return new OpenProjectResponse
                    {
                        Status = "failure",
                        Code = "cloud_download_failed",
                        Message = string.IsNullOrEmpty(downloadResult.Message) ? "Cloud download failed." : downloadResult.Message,
                        ProjectInstanceId = decision.Info.LibraryUuid.ToString(),
                        ProjectName = decision.Info.Name ?? string.Empty,
                        State = "available",
                        CloudStatus = MapCloudStatus(decision.CloudStatus),
                    };
                }
                didDownload = true;
                // The download can return a different library id, so the open step must look the
                // project up by the id it returns.
                effectiveLibraryUuid = downloadResult.LibraryId;
            }

            // Phase 3 (UI): kick off the open and report back.
            var cloudStatus = decision.CloudStatus;
            // These values are copied into locals so the closure captures only what the open phase
            // needs.
            var uiService = decision.UiService;
            var info = decision.Info;
            var downloaded = didDownload;
            return await RunOnUiThread(() =>
            {
                // Re-resolve to get the freshest ProjectInfo after a potential download.
                var refreshed = FindProject(_session.LocalLibrary, effectiveLibraryUuid.ToString()) ?? info;
                var startResult = StartOpeningProject(refreshed, uiService);
                return new OpenProjectResponse
                {
                    Status = startResult.Status,
                    Code = startResult.Code,
                    Message = startResult.Message,
                    ProjectInstanceId = startResult.ProjectInstanceId,
                    ProjectName = startResult.ProjectName,
                    State = startResult.State,
                    CloudStatus = MapCloudStatus(cloudStatus),
                    Downloaded = downloaded,
                    SyncNote = BuildSyncNote(cloudStatus, downloaded),
                };
            }, cancellationToken);
        }

        private OpenDecision DecideOpen(string ProjectId)
        {
            // Checks run in a fixed order: session, library, project, already open, UI service,
            // then sync state. The first failure decides the response code.
            if (_session.State != SessionState.Opened)
                return new OpenDecision
                {
                    ImmediateResult = new OpenProjectResponse
                    {
                        Status = "failure",
                        Code = "service_unavailable",
                        Message = "Application session is not active.",
                        State = "available",
                    },
                };

            var library = _session.LocalLibrary;
            if (library == null)
                return new OpenDecision
                {
                    ImmediateResult = new OpenProjectResponse
                    {
                        Status = "failure",
                        Code = "service_unavailable",
                        Message = "Local library is not available.",
                        State = "available",
                    },
                };

            RefreshProjectInfoIfStale(library);

            var projectInfo = FindProject(library, ProjectId);
            if (projectInfo == null)
                return new OpenDecision
                {
                    ImmediateResult = new OpenProjectResponse
                    {
                        Status = "failure",
                        Code = "not_found",
                        Message = "Project not found: " + ProjectId,
                        State = "available",
                    },
                };

            // An already-open project returns success before any cloud checks, so a syncing or
            // cloud-newer project that is open still reports success.
            var alreadyOpen = BuildAlreadyOpenResultOrNull(projectInfo);
            if (alreadyOpen != null)
                return new OpenDecision { ImmediateResult = alreadyOpen };

            var uiService = FindUiService();
            if (uiService == null)
                return new OpenDecision
                {
                    ImmediateResult = new OpenProjectResponse
                    {
                        Status = "failure",
                        Code = "service_unavailable",
                        Message = "No UI service available to open the project.",
                        State = "available",
                    },
                };

            var cloudStatus = projectInfo.CloudStatus;
            // A project that is mid-sync is refused outright. Opening it during a transfer is not
            // attempted.
            if (cloudStatus == CloudStatusType.Downloading || cloudStatus == CloudStatusType.Uploading)
                return new OpenDecision
                {
                    ImmediateResult = new OpenProjectResponse
                    {
                        Status = "failure",
                        Code = "sync_in_progress",
                        Message = "Project '" + projectInfo.Name + "' is currently syncing with the cloud.",
                        State = "available",
                        CloudStatus = MapCloudStatus(cloudStatus),
                    },
                };

            // When the cloud copy is newer, the open is refused and the user is sent to the
            // desktop app, so no local copy is overwritten from here.
            if (cloudStatus == CloudStatusType.LocalAndCloudWithDiffSaveIDLatestCloud)
                return new OpenDecision
                {
                    ImmediateResult = new OpenProjectResponse
                    {
                        Status = "failure",
                        Code = "cloud_version_newer",
                        Message = "The cloud version of this project is newer than your local copy. Another user may have modified it. Please open ATLAS.ti, review the project, and use ATLAS.ti to download or open the latest version before retrying.",
                        State = "available",
                        CloudStatus = MapCloudStatus(cloudStatus),
                    },
                };

            var isCloudOnly = cloudStatus == CloudStatusType.CloudOnly;
            // Only cloud-only projects are downloaded. A LocalNewer or Synced project opens from
            // its local copy.
            var needsDownload = isCloudOnly;
            return new OpenDecision
            {
                Info = projectInfo,
                CloudStatus = cloudStatus,
                NeedDownload = needsDownload,
                IsCloudOnly = isCloudOnly,
                UiService = uiService,
            };
        }

        private static string MapCloudStatus(CloudStatusType status)
        {
            switch (status)
            {
                case CloudStatusType.CloudOnly: return "cloud_only";
                case CloudStatusType.LocalAndCloudWithDiffSaveIDLatestCloud: return "local_and_cloud_cloud_newer";
                case CloudStatusType.LocalAndCloudWithDiffSaveIDLatestLocal: return "local_and_cloud_local_newer";
                case CloudStatusType.LocalAndCloudWithSameSaveID: return "synced";
                case CloudStatusType.Downloading: return "downloading";
                case CloudStatusType.Uploading: return "uploading";
                // Any status not listed here, including local-only projects, maps to "local_only".
                default: return "local_only";
            }
        }

        private static string BuildSyncNote(CloudStatusType status, bool downloaded)
        {
            if (downloaded && status == CloudStatusType.CloudOnly)
                return "Project was cloud-only; downloaded and opened.";
            // This branch cannot be reached from OpenProjectCore, because DecideOpen refuses
            // CloudNewer projects before any download.
            if (downloaded && status == CloudStatusType.LocalAndCloudWithDiffSaveIDLatestCloud)
                return "Cloud copy was newer; downloaded and opened the cloud version (local copy overwritten).";
            if (status == CloudStatusType.LocalAndCloudWithDiffSaveIDLatestLocal)
                return "Opened local copy; the cloud copy is older.";
            // A null SyncNote means there is nothing about syncing worth reporting.
            return null;
        }

        private OpenProjectResponse BuildAlreadyOpenResultOrNull(ProjectInfo projectInfo)
        {
            foreach (var existingSession in _session.ProjectUiSessions)
            {
                // Every session is matched by library UUID, not only fully Opened ones, so a
                // project that is still opening is also reported as already open.
                if (existingSession.CurrentLibrary?.Uuid == projectInfo.LibraryUuid)
                {
                    var hasFocus = existingSession.MainWindowOrNull?.IsActive() == true;
                    return new OpenProjectResponse
                    {
                        Status = "success",
                        Message = "Project '" + projectInfo.Name + "' is already open.",
                        ProjectInstanceId = projectInfo.LibraryUuid.ToString(),
                        ProjectName = projectInfo.Name ?? string.Empty,
                        State = hasFocus ? "focused" : "open",
                    };
                }
            }
            return null;
        }

        private OpenProjectResponse StartOpeningProject(ProjectInfo projectInfo, IUiService uiService)
        {
            // Fire-and-forget: ATLAS.ti's UI thread runs the async open chain itself.
            // We return once the chain is starting and let callers observe progress via get_status.
            try
            {
                // Nothing is awaited, so a failure later in the open chain is not caught here.
                // Only exceptions thrown synchronously reach the catch below.
                _session.OpenProjectAsync(projectInfo, uiService, true);
                return new OpenProjectResponse
                {
                    Status = "success",
                    Message = "Project '" + projectInfo.Name + "' is opening. Call get_status or list_projects to observe when it becomes open/focused.",
                    ProjectInstanceId = projectInfo.LibraryUuid.ToString(),
                    ProjectName = projectInfo.Name ?? string.Empty,
                    // Optimistic label for the in-flight response; list_projects / get_status
                    // report the actual state once the backend confirms it.
                    State = "open",
                };
            }
            catch (Exception ex)
            {
                _log?.Invoke($"[MCP] Failed to start opening project '{projectInfo.Name}': {ex}");
                return new OpenProjectResponse
                {
                    Status = "failure",
                    Message = "Failed to start opening project: " + projectInfo.Name,
                    ProjectInstanceId = projectInfo.LibraryUuid.ToString(),
                    ProjectName = projectInfo.Name ?? string.Empty,
                    State = "available",
                };
            }
        }


        // ==================== Project Write Operations ====================

        private CloseProjectResponse CloseProjectCore(string ProjectId, bool saveChanges)
        {
            if (_session.State != SessionState.Opened)
                return new CloseProjectResponse { Status = "failure", Message = "Application session is not active." };

            var targetSession = FindOpenProjectSessionByLibraryGuid(ProjectId);
            if (targetSession == null)
                return new CloseProjectResponse { Status = "failure", Message = "No project with library ID '" + ProjectId + "' is currently open." };

            var projectName = targetSession.CurrentLibrary?.Project?.Name ?? string.Empty;
            // Whether the project had changes is captured before the flag may be reset, so the
            // closing message can still say whether changes existed.
            var hadChanges = targetSession.CurrentLibrary?.HadChanges ?? false;

            if (!saveChanges)
            {
                // Clear the HadChanges flag without saving so autosave/close won't write the session.
                targetSession.CurrentLibrary?.ResetHadChanges();
            }

            try
            {
                // Dispose is what closes the project. The success message says the save is "being
                // saved" because Dispose may finish writing asynchronously.
                targetSession.Dispose();
            }
            catch (Exception ex)
            {
                _log?.Invoke($"[MCP] Failed to close project '{projectName}': {ex}");
                return new CloseProjectResponse
                {
                    Status = "failure",
                    Message = "Failed to close project '" + projectName + "': " + ex.Message,
                    ProjectInstanceId = ProjectId,
                    ProjectName = projectName,
                };
            }

            var summary = saveChanges
                ? (hadChanges ? "Project '" + projectName + "' closed. Unsaved changes are being saved." : "Project '" + projectName + "' closed.")
                : (hadChanges ? "Project '" + projectName + "' closed without saving." : "Project '" + projectName + "' closed.");

            return new CloseProjectResponse
            {
                Status = "success",
                Message = summary,
                ProjectInstanceId = ProjectId,
                ProjectName = projectName,
            };
        }


        // ==================== Phase 4: Read Operations ====================

        /// <summary>
        /// Build the memo page for a project from the loaded ProjectSession's in-memory
        /// memo collection, filtered by name, folder and group, then sorted and paginated.
        /// </summary>
        private PaginatedResult<MemoDto> BuildMemosPage(string ProjectId, ListParams query)
        {
            var session = FindOpenProjectSessionByLibraryGuid(ProjectId);
            // An unknown id and a project whose content is not loaded both yield an empty page,
            // not an error.
            if (session?.Project == null)
                return new PaginatedResult<MemoDto>();

            var projectIdString = ProjectId;
            var memoList = new List<MemoDto>();
            foreach (var memo in session.Project.Memos)
            {
                var memoDto = CreateMemoDto(memo, projectIdString, session, _log);
                // The DTO is built before filtering because the folder filter uses its computed
                // folder path. This means a DTO is built even for memos that are then skipped.
                if (!MatchesNameFilter(memoDto.Name, query.Name)) continue;
                if (!MatchesFolderFilter(memoDto.FolderPath, query.FolderPath)) continue;
                if (!MatchesGroupFilter(memo, query.GroupId, session.Project.MemoGroups)) continue;
                memoList.Add(memoDto);
            }

            SortList(memoList, query.SortBy, query.SortOrder,
                (m) => m.Name, (m) => m.Id,
                new Dictionary<string, Func<MemoDto, string>>
                {
                    ["name"] = (m) => m.Name,
                    ["created_at"] = (m) => m.CreatedAt,
                    ["modified_at"] = (m) => m.ModifiedAt,
                    ["quotation_count"] = (m) => m.QuotationCount.ToString("D10"),
                });

            return Paginate(memoList, query.Offset, query.Limit);
        }

        /// <summary>
        /// Build a fully-populated MemoDto from a Memo: URL, comment, folder path,
        /// quotation count and creation / modification info.
        /// </summary>
        private static MemoDto CreateMemoDto(Memo memo, string ProjectId, ProjectSession session, Action<string> _log)
        {
            var memoDto = new MemoDto { Id = memo.Id.ToString(), ProjectInstanceId = ProjectId };
            memoDto.Name = memo.Name ?? string.Empty;
            memoDto.URL = CreateUrl(memo, session);
            memoDto.Comment = GetEntityComment(memo, session, _log);
            // Full folder path of the memo; empty when the memo has no folder.
            memoDto.FolderPath = memo.Folder?.GetFullName() ?? string.Empty;
            memoDto.QuotationCount = CountQuotationsInSource(memo);
            SetCreationAndModification(memo, memoDto);
            return memoDto;
        }

        /// <summary>
        /// Build the code page for a loaded project.
        /// <para>
        /// Collects every code from the loaded ProjectSession.Project.TagFolder tree, then
        /// filters + sorts + paginates in memory.
        /// </para>
        /// </summary>
        private PaginatedResult<CodeListItemDto> BuildCodesPage(string ProjectId, ListParams query)
        {
            var session = FindOpenProjectSessionByLibraryGuid(ProjectId);
            if (session?.Project == null)
                return new PaginatedResult<CodeListItemDto>();

            var projectIdString = ProjectId;
            var allCodes = new List<CodeListItemDto>();
            // Codes are gathered from the whole folder tree before any filtering, because the
            // filters apply to the flattened list.
            CollectCodes(session.Project.TagFolder, allCodes, projectIdString, session, _log);

            // Name and folder_path are substring-filtered; group_id keeps only codes that
            // are members of that group.
            var filtered = new List<CodeListItemDto>();
            foreach (var code in allCodes)
            {
                if (!MatchesNameFilter(code.Name, query.Name)) continue;
                if (!MatchesFolderFilter(code.FolderPath, query.FolderPath)) continue;
                // Group membership is checked only when a group id is given; an empty group id
                // means no group filter.
                if (!string.IsNullOrEmpty(query.GroupId))
                {
                    if (!CodeBelongsToGroup(session.Project, code.Id, query.GroupId))
                        continue;
                }
                filtered.Add(code);
            }

            SortList(filtered, query.SortBy, query.SortOrder,
                (c) => c.Name, (c) => c.Id,
                new Dictionary<string, Func<CodeListItemDto, string>>
                {
                    ["name"] = (c) => c.Name,
                    ["created_at"] = (c) => c.CreatedAt,
                    ["groundedness"] = (c) => c.Groundedness.ToString("D10"),
                });

            return Paginate(filtered, query.Offset, query.Limit);
        }


        /// <summary>
        /// Build the quotation page for a project: all project quotations are filtered,
        /// converted to DTOs, sorted and paginated.
        /// </summary>
        private PaginatedResult<QuotationDto> BuildQuotationsPage(string ProjectId, QuotationListParams query)
        {
            var session = FindOpenProjectSessionByLibraryGuid(ProjectId);
            if (session?.Project == null)
                return new PaginatedResult<QuotationDto>();

            var projectIdString = ProjectId;
            // Filters are applied to the model objects before conversion, so DTOs are built only
            // for quotations that pass.
            var allQuotations = GetAllProjectQuotations(session.Project);

            // Filter (source / code / uncoded / type).
            var filtered = ApplyQuotationFilters(allQuotations, query);

            // Materialise DTOs.
            var quotationList = new List<QuotationDto>();
            foreach (var q in filtered)
                quotationList.Add(ToQuotationDto(q, projectIdString, session, _log));

            SortList(quotationList, query.SortBy, query.SortOrder,
                (q) => q.Source.Name + q.Id,
                (q) => q.Id,
                new Dictionary<string, Func<QuotationDto, string>>
                {
                    ["source"] = (q) => q.Source.Name,
                    ["created_at"] = (q) => q.CreatedAt,
                    ["codes"] = (q) => q.CodesSortTerm,
                });

            // Surveys store every cell answer in one shared document whose quotations mark
            // different questions over the *same* character ranges — so row / column / start
            // merely tie in the project-wide sort. Within each survey cell, re-order by
            // (row, column, start) so cell answers are reported in question / answer order.
            if (query.SortBy == "source")
            {
                // Any sort order other than "desc", including null, counts as ascending. This
                // mirrors the direction used for the main sort.
                OrderSurveyQuotationsByCell(quotationList, query.SortOrder != "desc");
            }

            return Paginate(quotationList, query.Offset, query.Limit);
        }

        /// <summary>
        /// Re-orders survey quotations within each survey cell by (row, column, start),
        /// leaving every other quotation exactly where the type/source/created-at sort put it.
        /// </summary>
        /// <remarks>
        /// A survey cell's answers are all quotations on the cell's one shared document and
        /// carry the cell's (row, column) with distinct start offsets, so sorting the slots
        /// they occupy in place is enough — nothing outside the survey runs is touched.
        /// </remarks>
        private static void OrderSurveyQuotationsByCell(List<QuotationDto> quotations, bool ascending)
        {
            // Group consecutive runs by source id rather than a dictionary: all quotations of a
            // cell are source-adjacent in the list, and dictionary order would perturb the
            // deliberate createdAt/id order *between* cells.
            int runStart = 0;
            while (runStart < quotations.Count)
            {
                string sourceId = quotations[runStart].Source?.Id ?? string.Empty;
                int runEnd = runStart;
                while (runEnd < quotations.Count &&
                       (quotations[runEnd].Source?.Id ?? string.Empty) == sourceId)
                    runEnd++;

                ReorderSurveyRun(quotations, runStart, runEnd, ascending);
                runStart = runEnd;
            }
        }

        private static void ReorderSurveyRun(List<QuotationDto> quotations, int start, int end, bool ascending)
        {
            // Collect only this run's survey slots, leaving any interleaved non-survey
            // quotation untouched.
            var surveySlots = new List<int>();
            for (int i = start; i < end; i++)
            {
                if (quotations[i].Location?.Kind == "survey")
                    surveySlots.Add(i);
            }
            // With fewer than two survey entries there is nothing to reorder, and the list is left
            // untouched.
            if (surveySlots.Count < 2)
                return;

            // Only survey entries are taken from the run; their positions stay fixed and only the
            // occupants change. For example, with slots [2, 3, 5] holding survey answers (row 1,
            // col 2), (row 0, col 1), (row 1, col 0), ascending gives (0,1), (1,0), (1,2) in slots
            // 2, 3, 5. The non-survey entry at slot 4 does not move.
            var ordered = surveySlots.Select(slot => quotations[slot]);
            var sorted = (ascending
                ? ordered.OrderBy(q => q.Location.Row).ThenBy(q => q.Location.Column).ThenBy(q => q.Location.Start)
                : ordered.OrderByDescending(q => q.Location.Row).ThenByDescending(q => q.Location.Column).ThenByDescending(q => q.Location.Start))
                .ToList();

            // The sorted list is materialised first because the lazy source reads from the same
            // slots that this loop overwrites.
            for (int i = 0; i < surveySlots.Count; i++)
                quotations[surveySlots[i]] = sorted[i];
        }

        /// <summary>
        /// Applies the source, code, uncoded and type filters. Equality on the underlying
        /// LibraryObject Id keeps the comparison cheap.
        /// </summary>
        private static IEnumerable<Quotation> ApplyQuotationFilters(IEnumerable<Quotation> quotations, QuotationListParams query)
        {
            // The filters compose lazily and none of them runs until the DTO loop enumerates the
            // result.
            quotations = ApplySourceFilter(quotations, query);
            quotations = ApplyCodeFilter(quotations, query);
            // uncoded=true keeps only quotations that have no applied codes.
            if (query.Uncoded)
            {
                // This is combined with any code filter as a logical AND, so uncoded together with
                // a code id yields nothing.
                quotations = quotations.Where(q => !q.IncomingCodes.Any());
            }
            // type is matched against the derived broad type — see GetQuotationType.
            if (!string.IsNullOrEmpty(query.Type))
            {
                quotations = quotations.Where(q =>
                    string.Equals(GetQuotationType(q), query.Type, StringComparison.OrdinalIgnoreCase));
            }
            return quotations;
        }

        private static IEnumerable<Quotation> ApplySourceFilter(IEnumerable<Quotation> quotations, QuotationListParams query)
        {
            var docFilterGuid = Guid.Empty;
            var memoFilterGuid = Guid.Empty;
            // A document id that is not a valid GUID is ignored rather than matching nothing.
            var hasDoc = !string.IsNullOrEmpty(query.DocumentId)
                         && Guid.TryParse(query.DocumentId, out docFilterGuid);
            var hasMemo = !string.IsNullOrEmpty(query.MemoId)
                          && Guid.TryParse(query.MemoId, out memoFilterGuid);

            // When both a document id and a memo id are given, a quotation matching either one is
            // kept (a union).
            if (hasDoc && hasMemo)
                return quotations.Where(q =>
                    (q.Source is Document d && d.Id == docFilterGuid) ||
                    (q.Source is Memo m && m.Id == memoFilterGuid));
            if (hasDoc)
                return quotations.Where(q => q.Source is Document d && d.Id == docFilterGuid);
            if (hasMemo)
                return quotations.Where(q => q.Source is Memo m && m.Id == memoFilterGuid);
            return quotations;
        }

        private static IEnumerable<Quotation> ApplyCodeFilter(IEnumerable<Quotation> quotations, QuotationListParams query)
        {
            // A missing or unparsable code id disables the code filter entirely.
            if (string.IsNullOrEmpty(query.CodeId)
                || !Guid.TryParse(query.CodeId, out var codeFilterGuid))
                return quotations;

            // A quotation matches when the code is one of its incoming codes (tags applied
            // to the quotation).
            return quotations.Where(q =>
                q.IncomingCodes.Any(t => t.Id == codeFilterGuid));
        }
    }
}
