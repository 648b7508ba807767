/*
 * Private helpers behind the MCP context's tool calls. They turn an open project's groups into a
 * filtered, sorted and paged list, and they move work onto the WPF dispatcher thread and wait for
 * it. They also log writes and deletions, and resolve sessions, projects, entities and folders
 * from string or GUID identifiers. Most lookups scan open project UI sessions or a project's
 * collections in a fixed order, and they return null when nothing matches. Writes go through
 * ExecuteMcpWrite, which logs first and then runs the work inside the UI service's work unit while
 * the session acts as the MCP principal.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Threading;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Data;
using RENVETIX.ElsaTia.Model.Query;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.CoreFramework.Model;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.Model.BusinessModel.Management.Users;

namespace RENVETIX.ElsaTia.Mcp {
    public sealed partial class AtlasMCPContext : IAtlasMCPContext {

        // =============================================
        //  GROUP HELPERS
        // =============================================

        private PaginatedResult<GroupDto> BuildGroupsPage(string ProjectId, string entityType, ListParams query) {
            // The id is parsed as a library GUID. An unparsable id, or a project not open in any
            // session, yields an empty page rather than an error.
            var openSession = FindOpenProjectSessionByLibraryGuid(ProjectId);
            if (openSession?.Project == null)
                return new PaginatedResult<GroupDto>();

            string projectId = ProjectId;
            var allGroups = CollectGroupsByType(openSession, entityType, projectId, _log);

            // Filtering happens before sorting and paging, so offset and limit count only the
            // groups that passed the name filter.
            if (!string.IsNullOrEmpty(query.Name))
                allGroups = allGroups.Where(g => MatchesNameFilter(g.Name, query.Name)).ToList();

            // Member counts are sorted as ten-digit zero-padded strings so that string order
            // matches numeric order. For example, 9 becomes "0000000009" and sorts before
            // "0000000010", whereas plain "9" would sort after "10". Equal keys are ordered by
            // group id.
            SortList(allGroups, query.SortBy, query.SortOrder,
                defaultKey: g => g.Name,
                tiebreaker: g => g.Id,
                selectors: new Dictionary<string, Func<GroupDto, string>> {
                    ["name"]         = g => g.Name,
                    ["created_at"]   = g => g.CreatedAt,
                    ["member_count"] = g => g.MemberCount.ToString("D10")
                });

            // Paging is applied last, after the full list has been filtered and sorted.
            return Paginate(allGroups, query.Offset, query.Limit);
        }

        private static List<GroupDto> CollectGroupsByType(
            ProjectSession session, string entityType,
            string ProjectId, Action<string> log) {

            var result = new List<GroupDto>();
            var project = session.Project;

            // The entity type is matched case-sensitively against four lowercase labels, and
            // "code" reads the project's TagGroups. Any other value, including null, matches no
            // case and returns an empty list.
            switch (entityType) {
                case "document":
                    foreach (var group in project.DocumentGroups)
                        result.Add(ToGroupDto(group, ProjectId, entityType, session, log));
                    break;
                case "memo":
                    foreach (var group in project.MemoGroups)
                        result.Add(ToGroupDto(group, ProjectId, entityType, session, log));
                    break;
                case "code":
                    foreach (var group in project.TagGroups)
                        result.Add(ToGroupDto(group, ProjectId, entityType, session, log));
                    break;
                case "network":
                    foreach (var group in project.NetworkViewGroups)
                        result.Add(ToGroupDto(group, ProjectId, entityType, session, log));
                    break;
            }
            return result;
        }

        private void RefreshProjectInfoIfStale(LocalLibrary localLibrary) {
            // The library is refreshed at most once per ProjectCacheTTL. The timestamp is set only
            // after the update returns, so an update that throws leaves it unchanged and the next
            // call tries again.
            if (DateTime.UtcNow - _lastProjectRefresh > ProjectCacheTTL) {
                localLibrary.UpdateLocalProjectInfoRepository();
                _lastProjectRefresh = DateTime.UtcNow;
            }
        }

        // =============================================
        //  THREADING HELPERS
        // =============================================

        private Task<T> RunOnUiThread<T>(Func<T> work) {
            // RunContinuationsAsynchronously keeps the awaiting code from running inline on the UI
            // thread inside the dispatcher callback when SetResult is called.
            var tcs = new TaskCompletionSource<T>(TaskCreationOptions.RunContinuationsAsynchronously);
            // Background priority queues the work behind input and rendering. The returned task
            // completes only once the dispatcher reaches this item.
            _dispatcher.BeginInvoke(DispatcherPriority.Background, () => {
                try {
                    tcs.SetResult(work());
                }
                catch (Exception ex) {
                    // The exception is logged and then stored in the task, so whoever awaits it
                    // sees the original exception rather than a generic failure.
                    _log?.Invoke($"[MCP] Error executing on UI thread: {ex}");
                    tcs.SetException(ex);
                }
            });
            return tcs.Task;
        }

        private async Task<T> RunOnUiThread<T>(Func<T> work, CancellationToken cancellationToken) {
            // Cancellation is checked only before queuing and after completion. Once queued, the
            // work runs to the end, and a later cancellation only discards its result by throwing
            // here.
            cancellationToken.ThrowIfCancellationRequested();
            var result = await RunOnUiThread(work).ConfigureAwait(false);
            cancellationToken.ThrowIfCancellationRequested();
            return result;
        }

        /// <summary>
        /// Runs the work on the UI thread and waits for its result: in place when called there
        /// (as the interface's calls do, through <see cref="RunOnUiThread{T}(Func{T}, CancellationToken)"/>),
        /// else queued and waited for at most <see cref="UiWorkTimeout"/>, after which a
        /// <see cref="TimeoutException"/> is thrown (the queued work still runs).
        /// </summary>
        private T WaitOrTimeout<T>(Func<T> work) {
            // On the UI thread the work runs inline, because queuing it and then blocking that
            // same thread would wait on itself until the timeout.
            if (_dispatcher.CheckAccess())
                return work();
            var task = RunOnUiThread(work);
            // WaitAny, unlike Wait, does not throw for a failed work: its own exception is rethrown below.
            if (Task.WaitAny(new Task[] { task }, UiWorkTimeout) < 0)
                throw new TimeoutException($"[MCP] The UI thread did not finish the work within {UiWorkTimeout.TotalSeconds:F0} s.");
            // GetAwaiter().GetResult() rethrows the work's exception directly rather than wrapped
            // in an AggregateException.
            return task.GetAwaiter().GetResult();
        }

        /// <summary>
        /// How long <see cref="WaitOrTimeout{T}"/> waits for the UI thread: the time an MCP client
        /// waits for a tool call's answer by default (60 s), after which nobody reads the result.
        /// </summary>
        private static readonly TimeSpan UiWorkTimeout = TimeSpan.FromSeconds(60);

        private AsyncWorkUnit ExecuteMcpWrite(
            ProjectUiSession session,
            string toolName,
            UiString undoTitle,
            Func<AsyncWorkUnit, WorkUnit.WorkOutcome> work) {

            // The write is logged before the work runs, so an attempt appears in the log even when
            // the work fails or is rolled back.
            LogMcpWrite(toolName, session);
            // The work runs inside a using block, so the acting-as scope ends whether the work
            // returns an outcome or throws.
            return session.UiService.ExecuteWork(false, undoTitle,
                wu => {
                    using (session.ActingAs(SystemPrincipalKind.Mcp)) {
                        return work(wu);
                    }
                });
        }

        private void LogMcpWrite(string toolName, ProjectUiSession session) {
            // The session may be null; the null-conditional chain then leaves the project field
            // empty instead of throwing.
            var clientInfo = McpClientInfo.Current;
            _log?.Invoke(
                $"[MCP] write tool={toolName} "
              + $"project={session?.CurrentLibrary?.Uuid} "
              + $"client={clientInfo}");
        }

        private void LogMcpDeletion(string toolName, string entityType, string entityId, string entityName, ProjectUiSession session) {
            var clientInfo = McpClientInfo.Current;
            // Quotes are escaped after sanitizing so the name stays inside its quoted field; a
            // name like a"b is written as a\"b.
            var safeName = McpLogText.Sanitize(entityName, 200).Replace("\"", "\\\"");
            _log?.Invoke(
                $"[MCP] delete tool={toolName} type={entityType} id={entityId} name=\"{safeName}\" "
              + $"project={session?.CurrentLibrary?.Uuid} "
              + $"client={clientInfo}");
        }

        // =============================================
        //  SESSION / UI LOOKUP HELPERS
        // =============================================

        private ProjectUiSession FindOpenSessionByLibraryUuid(Guid libraryUuid) {
            // The first open session whose current library UUID matches is returned. Null entries
            // and sessions in any other state are skipped.
            foreach (var uiSession in _session.ProjectUiSessions) {
                if (uiSession == null) continue;
                if (uiSession.State != SessionState.Open) continue;
                if (uiSession.CurrentLibrary?.Uuid == libraryUuid)
                    return uiSession;
            }
            return null;
        }

        private ProjectUiSession FindOpenProjectSessionByLibraryGuid(string ProjectId) {
            // An unparsable id yields null without throwing, the same as an id with no open
            // session.
            return Guid.TryParse(ProjectId, out var libraryUuid)
                ? FindOpenSessionByLibraryUuid(libraryUuid) : null;
        }

        private ProjectUiSession FindOpenSessionByProjectUuid(Guid projectId) {
            // An empty GUID never matches any session.
            if (projectId == Guid.Empty)
                return null;
            foreach (var uiSession in _session.ProjectUiSessions) {
                if (uiSession == null) continue;
                if (uiSession.State != SessionState.Open) continue;
                // This lookup matches on the loaded project's Id, not on the library UUID used by
                // FindOpenSessionByLibraryUuid.
                if (uiSession.Project?.Id == projectId)
                    return uiSession;
            }
            return null;
        }

        /// <summary>
        /// Three lookups are tried in order, and the first hit wins. First, ProjectLibraryId is
        /// matched as a library UUID. Next, ProjectId is matched as a project id. Last,
        /// ProjectLibraryId is matched as a project id. Null is returned if all three fail.
        /// </summary>
        private ProjectUiSession FindOpenProjectSessionForContent(ContentInformation information) {
            var openSession = FindOpenProjectSessionByLibraryGuid(information.ProjectLibraryId);
            if (openSession != null)
                return openSession;

            if (Guid.TryParse(information.ProjectId, out var projectId)) {
                openSession = FindOpenSessionByProjectUuid(projectId);
                if (openSession != null)
                    return openSession;
            }

            if (Guid.TryParse(information.ProjectLibraryId, out var libraryId))
                openSession = FindOpenSessionByProjectUuid(libraryId);

            return openSession;
        }

        // =============================================
        //  PROJECT / LIBRARY LOOKUP HELPERS
        // =============================================

        private static ProjectInfo FindProjectByGuid(LocalLibrary localLibrary, string ProjectId) {
            // GetProjectInfo is tried first. If it finds nothing, the GUID is compared with each
            // project's LibraryUuid, so either kind of GUID resolves.
            if (!Guid.TryParse(ProjectId, out var guid)) return null;
            var projectInfo = localLibrary.GetProjectInfo(guid);
            if (projectInfo != null) return projectInfo;
            foreach (var pi in localLibrary.ProjectInfos) {
                if (pi.LibraryUuid == guid) return pi;
            }
            return null;
        }

        /// <summary>
        /// Four passes run in order, and each pass returns its first hit: GUID lookup, exact
        /// case-insensitive name, then case-insensitive substring of the name. With projects "Pilot
        /// Survey" and "Survey Notes" and the identifier "survey", no name matches exactly. The
        /// substring pass then returns whichever of the two the library lists first.
        /// </summary>
        private static ProjectInfo FindProject(LocalLibrary localLibrary, string identifier) {
            if (Guid.TryParse(identifier, out var guid)) {
                var projectInfo = localLibrary.GetProjectInfo(guid);
                if (projectInfo != null) return projectInfo;
                foreach (var pi in localLibrary.ProjectInfos) {
                    if (pi.LibraryUuid == guid) return pi;
                }
            }
            foreach (var projectInfo in localLibrary.ProjectInfos) {
                if (string.Equals(projectInfo.Name, identifier, StringComparison.OrdinalIgnoreCase))
                    return projectInfo;
            }
            // In this pass an empty identifier matches the first project with a non-null name,
            // since every string contains the empty string.
            foreach (var projectInfo in localLibrary.ProjectInfos) {
                if (projectInfo.Name != null &&
                    projectInfo.Name.IndexOf(identifier, StringComparison.OrdinalIgnoreCase) >= 0)
                    return projectInfo;
            }
            return null;
        }

        /// <summary>
        /// The welcome window's UI service is preferred. Otherwise the service of the first open
        /// session that has a main window is used, and null is returned when neither exists.
        /// </summary>
        private IUiService FindUiService() {
            var welcomeWindow = _session.WelcomeWindow;
            if (welcomeWindow != null)
                return welcomeWindow.UiService;

            foreach (var uiSession in _session.ProjectUiSessions) {
                if (uiSession == null) continue;
                if (uiSession.State != SessionState.Open) continue;
                var mainWindow = uiSession.MainWindowOrNull;
                if (mainWindow != null)
                    return mainWindow.UiService;
            }
            return null;
        }

        // =============================================
        //  ENTITY LOOKUP HELPERS
        // =============================================

        private Memo FindMemoById(Project project, string memoId) {
            // An unparsable id or a null project gives null.
            if (!Guid.TryParse(memoId, out var guid)) return null;
            var memo = project?.Memos.FirstOrDefault(m => m.Id == guid);
            if (memo != null) return memo;
            return null;
        }

        /// <summary>
        /// Each entity type is searched only in its own collection of the project, and an
        /// unparsable id gives null.
        /// </summary>
        private Entity FindEntityById(Project project, string entityId, EntityType type) {
            if (!Guid.TryParse(entityId, out var guid)) return null;
            switch (type) {
                case EntityType.Document: return project.Documents.FirstOrDefault(d => d.Id == guid);
                case EntityType.Code:     return project.Tags.FirstOrDefault(t => t.Id == guid);
                case EntityType.Network:  return project.NetworkViews.FirstOrDefault(nv => nv.Id == guid);
                case EntityType.Memo:     return project.Memos.FirstOrDefault(m => m.Id == guid);
                case EntityType.Quotation:
                    return GetAllProjectQuotations(project).FirstOrDefault(q => q.Id == guid);
                // Groups of all four kinds are searched in the order document, code, memo,
                // network, and the first group with the GUID is returned.
                case EntityType.Groups:
                    Entity groupResult;
                    groupResult = project.DocumentGroups.FirstOrDefault(g => g.Id == guid);
                    if (groupResult != null) return groupResult;
                    groupResult = project.TagGroups.FirstOrDefault(g => g.Id == guid);
                    if (groupResult != null) return groupResult;
                    groupResult = project.MemoGroups.FirstOrDefault(g => g.Id == guid);
                    if (groupResult != null) return groupResult;
                    groupResult = project.NetworkViewGroups.FirstOrDefault(g => g.Id == guid);
                    if (groupResult != null) return groupResult;
                    return null;
                // Any other EntityType value yields null.
                default: return null;
            }
        }

        private static Entity FindEntityByDeepReference(Project project, DeepReference reference) {
            // The reference already carries a GUID, so no parsing is needed. Quotations are the
            // exception: they are matched on QuotationId rather than EntityId, through the
            // project's IQueryContext<Quotation> view.
            switch (reference.EntityType) {
                case DeepLinkEntityType.Document:
                    return project.Documents.FirstOrDefault(e => e.Id == reference.EntityId);
                case DeepLinkEntityType.Memo:
                    return project.Memos.FirstOrDefault(e => e.Id == reference.EntityId);
                case DeepLinkEntityType.Code:
                    return project.Tags.FirstOrDefault(e => e.Id == reference.EntityId);
                case DeepLinkEntityType.Network:
                    return project.NetworkViews.FirstOrDefault(e => e.Id == reference.EntityId);
                case DeepLinkEntityType.Folder:
                    return FindFolderById(project, reference.EntityId);
                case DeepLinkEntityType.Quotation:
                    return ((IQueryContext<Quotation>)project).AllQueryElements.FirstOrDefault(e => e.Id == reference.QuotationId);
                case DeepLinkEntityType.GroupDocument:
                    return project.DocumentGroups.FirstOrDefault(e => e.Id == reference.EntityId);
                case DeepLinkEntityType.GroupMemo:
                    return project.MemoGroups.FirstOrDefault(e => e.Id == reference.EntityId);
                case DeepLinkEntityType.GroupCode:
                    return project.TagGroups.FirstOrDefault(e => e.Id == reference.EntityId);
                case DeepLinkEntityType.GroupNetwork:
                    return project.NetworkViewGroups.FirstOrDefault(e => e.Id == reference.EntityId);
                default:
                    return null;
            }
        }

        // =============================================
        //  FOLDER HELPERS
        // =============================================

        private static Folder FindFolderById(Project project, Guid folderId) {
            // The four root folders are searched in the order listed, and a null root is skipped.
            // The first folder found with the id is returned.
            var roots = new[] {
                project.DocumentFolder,
                project.MemoFolder,
                project.TagFolder,
                project.NetworkFolder
            };
            foreach (var root in roots) {
                if (root == null) continue;
                var folder = FindFolderInTree(root, folderId);
                if (folder != null) return folder;
            }
            return null;
        }

        /// <summary>
        /// The search is depth-first and pre-order, and it includes the starting folder itself.
        /// Only entries that are folders are descended into.
        /// </summary>
        private static Folder FindFolderInTree(Folder folder, Guid folderId) {
            if (folder.Id == folderId) return folder;
            foreach (var child in folder.Entries.OfType<Folder>()) {
                var found = FindFolderInTree(child, folderId);
                if (found != null) return found;
            }
            return null;
        }

        /// <summary>
        /// True only for the four fixed root-folder ids, whatever the folder's name or position.
        /// </summary>
        private static bool IsRootSentinel(Folder f) =>
            f.Id == RENVETIX.ElsaTia.Model.CoreModel.Folders.Folder.DocumentFolderId ||
            f.Id == RENVETIX.ElsaTia.Model.CoreModel.Folders.Folder.TagFolderId ||
            f.Id == RENVETIX.ElsaTia.Model.CoreModel.Folders.Folder.MemoFolderId ||
            f.Id == RENVETIX.ElsaTia.Model.CoreModel.Folders.Folder.NetworkFolderId;

        /// <summary>
        /// The root itself is never compared, only its descendants, and full names are compared
        /// case-insensitively. Each child is checked before its own subtree is searched, and that
        /// subtree is searched before the next sibling.
        /// </summary>
        private static Folder FindFolderByPath(Folder root, string fullPath) {
            if (string.IsNullOrEmpty(fullPath)) return null;
            foreach (var child in root.Entries.OfType<Folder>()) {
                if (child.GetFullName(false).Equals(fullPath, StringComparison.OrdinalIgnoreCase))
                    return child;
                var found = FindFolderByPath(child, fullPath);
                if (found != null) return found;
            }
            return null;
        }

        private static string ResolveFolderEntityTypeLabel(Folder f) {
            // This produces the same lowercase labels that CollectGroupsByType accepts. Any other
            // content type gives an empty string.
            switch (f.ContentType) {
                case EntityType.Document: return "document";
                case EntityType.Memo:     return "memo";
                case EntityType.Code:     return "code";
                case EntityType.Network:  return "network";
                default:                  return string.Empty;
            }
        }

        // =============================================
        //  CHANGE LOG HELPERS
        // =============================================

        private static void SetCreationAndModification(Entity entity, EntityDto dto) {
            // Every field on the DTO is overwritten on each path, so no value survives from
            // earlier use. Without a change log all four fields are set to empty strings.
            var log = entity.ChangeLog;
            if (log == null) {
                dto.Creator = string.Empty;
                dto.CreatedAt = string.Empty;
                dto.Modifier = string.Empty;
                dto.ModifiedAt = string.Empty;
                return;
            }

            // Creation and modification are handled independently, so a DTO can have a creator but
            // an empty modifier, or the reverse. A null author name becomes an empty string.
            var creationEntry = log.CreationEntry;
            if (creationEntry != null) {
                dto.Creator = creationEntry.Author.Name ?? string.Empty;
                dto.CreatedAt = FormatTimestamp(creationEntry.Timestamp);
            }
            else {
                dto.Creator = string.Empty;
                dto.CreatedAt = string.Empty;
            }

            var modificationEntry = log.LastModificationEntry;
            if (modificationEntry != null) {
                dto.Modifier = modificationEntry.Author.Name ?? string.Empty;
                dto.ModifiedAt = FormatTimestamp(modificationEntry.Timestamp);
            }
            else {
                dto.Modifier = string.Empty;
                dto.ModifiedAt = string.Empty;
            }
        }
    }
}
