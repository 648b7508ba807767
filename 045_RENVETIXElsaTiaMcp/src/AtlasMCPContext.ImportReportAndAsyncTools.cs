/*
 * Serves the ATLAS.ti MCP tools by reporting on imports, reading project entities and making small
 * edits, and passes each public call's work to RunOnUiThread as a delegate. Reads follow one path.
 * They find the open project session by its library id, return an empty result when there is none,
 * and hand the project's collection to ResolveEntity with id, name and DTO projections. Writes
 * check their inputs and return a failing response before touching the model. They then run the
 * change in an ExecuteMcpWrite delegate that returns a work-unit outcome and sets a captured
 * local, which the caller reads afterwards to choose between a success and a failure response.
 * Import status comes from the shared _imports registry keyed by a GUID token, and the static
 * helpers at the top shape import errors and warnings.
 */
using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Export;
using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Import;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents;
using RENVETIX.ElsaTia.Model.BusinessModel.Coding;
using RENVETIX.ElsaTia.BusinessFramework.Multimedia;
using RENVETIX.ElsaTia.Model.BusinessModel.Memos;
using RENVETIX.ElsaTia.Model.BusinessModel.Links;
using RENVETIX.ElsaTia.Model.BusinessModel.Tags;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.ProjectTransfer.BundleManagement;
using RENVETIX.ElsaTia.UI;
using Document = RENVETIX.ElsaTia.Model.CoreModel.Document;
using Memo = RENVETIX.ElsaTia.Model.CoreModel.Memo;
using Tag = RENVETIX.ElsaTia.Model.CoreModel.Tag;
using Entity = RENVETIX.ElsaTia.Model.CoreModel.Entity;
using Link = RENVETIX.ElsaTia.Model.CoreModel.Link;
using Quotation = RENVETIX.ElsaTia.Model.CoreModel.Quotation;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace RENVETIX.ElsaTia.Mcp;

public sealed partial class AtlasMCPContext : IAtlasMCPContext
{
    /// <summary>
    /// Import diagnostics are developer-grade strings that can carry
    /// exception type names or an absolute temp path. The message is passed
    /// through only when it carries none of these; otherwise a generic,
    /// stable line is returned.
    /// </summary>
    private static string SanitizeImportError(System.Exception ex)
    {
        // A null exception or a null message becomes the empty string. That counts as blank in the
        // test below and so yields the generic line.
        string raw = ex?.Message ?? string.Empty;
        // safe is true when the message is blank or contains any listed marker. The checks ignore
        // case, except the ":\\" drive-path check, which is ordinal. For example "Could not open
        // C:\Temp\x.qdpx" contains ":\\" and is replaced, while "The file has no documents"
        // matches nothing and passes through unchanged.
        bool safe =
            raw.IndexOf("RENVETIX.ElsaTia", System.StringComparison.OrdinalIgnoreCase) >= 0 ||
            raw.IndexOf("Exception", System.StringComparison.OrdinalIgnoreCase) >= 0 ||
            raw.IndexOf("ExternalContentFileIsNotAvailable", System.StringComparison.OrdinalIgnoreCase) >= 0 ||
            raw.IndexOf("UnsolvedContentIssues", System.StringComparison.OrdinalIgnoreCase) >= 0 ||
            raw.IndexOf("ValidationError", System.StringComparison.OrdinalIgnoreCase) >= 0 ||
            raw.IndexOf("@missing", System.StringComparison.OrdinalIgnoreCase) >= 0 ||
            raw.IndexOf(":\\", System.StringComparison.Ordinal) >= 0 ||   // absolute temp/host path leak
            string.IsNullOrWhiteSpace(raw);
        // When safe is true the fixed generic sentence is returned, so the raw message reaches the
        // caller only when none of the markers matched.
        return safe
            ? "The project could not be imported. Please verify the file is a valid, complete ATLAS.ti or REFI-QDA project."
            : raw;
    }

    /// <summary>
    /// Reason/category taxonomy for a failed project-bundle open, with
    /// caller-safe messages. The schema-version-mismatch codes map to the
    /// "unsupported_schema_version" category; everything else maps to
    /// "corrupt_archive".
    /// </summary>
    private static (string Category, string Message) MapBundleIntegrity(BundleIntegrity integrity) =>
        integrity switch
        {
            BundleIntegrity.InvalidMigrateOldBundleVersion or
            BundleIntegrity.InvalidBundleVersion or
            BundleIntegrity.InvalidWorkbenchFileVersion =>
                ("unsupported_schema_version", "The project's format version is not supported by this ATLAS.ti version."),
            _ =>
                ("corrupt_archive", "The file is not a readable ATLAS.ti project archive (missing or corrupt model).")
        };

    /// <summary>
    /// Projects the engine's import warnings and the missing media entries
    /// into an <see cref="ImportReport"/>. Warnings whose class is on the
    /// named allowlist of entity drops are reported as skipped entities;
    /// every other warning, and each missing media entry, is reported as a
    /// plain warning.
    /// </summary>
    private static ImportReport BuildImportReport(QDPXImportWarning[] warnings, IEnumerable<string> missingMedia)
    {
        // A warning is matched on its runtime class name alone, via GetType().Name, exactly and
        // with the default case-sensitive comparer. A subclass with a different name therefore
        // falls through to the plain warnings list.
        HashSet<string> allowlist = new HashSet<string>
        {
            "QDPXDocumentNotImportedWarning",
            "QDPXTextDocumentNotImportedWarning",
            "QDPXEmptyQuotationsNotImportedWarning",
            "QDPXEmptyGroupNotImportedWarning",
            "QDPXGraphVertexDropped",
            "QDPXMissingLinkMemberWarning",
        };

        // Both lists keep input order. For example, warnings of classes QDPXGraphVertexDropped and
        // X plus missing media "a.mp4" give one skipped entity and two warnings: the text of X,
        // then "a.mp4".
        List<string> inWarnings = new();
        List<string> skippedEntities = new();
        // A null warnings array is treated as empty, so a report can still carry missing media
        // when the engine gave no warnings.
        foreach (var w in warnings ?? Array.Empty<QDPXImportWarning>())
        {
            // Null entries are skipped rather than reported.
            if (w is null) continue;
            // Only the warning's DefaultErrorText, turned into a string, reaches the report; the
            // warning object itself is not kept.
            string text = w.DefaultErrorText.ToString();

            // An allowlisted warning goes only to the skipped entities and never also to the
            // warnings.
            if (allowlist.Contains(w.GetType().Name))
            {
                skippedEntities.Add(text);
                continue;
            }

            inWarnings.Add(text);
        }

        // Missing media entries come after all engine warnings, and null or empty entries are
        // dropped. A null sequence adds nothing.
        foreach (var m in missingMedia ?? Enumerable.Empty<string>())
        {
            if (!string.IsNullOrEmpty(m)) inWarnings.Add(m);
        }

        // Both lists are always non-null, though either may be empty.
        return new ImportReport { Warnings = inWarnings, SkippedEntities = skippedEntities };
    }

    /// <summary>
    /// Returns the registry's current view of an asynchronous import, or
    /// null when the token is malformed or unknown.
    /// </summary>
    public Task<ImportStatusDto?> GetImportStatusAsync(string idOrToken, CancellationToken cancellationToken)
    {
        return RunOnUiThread(delegate
        {
            // The token must parse as a GUID and be a key in _imports. A non-GUID string such as
            // "abc" and an unknown GUID both give null, so the caller cannot tell them apart.
            if (!Guid.TryParse(idOrToken, out Guid token) || !_imports.TryGetValue(token, out ImportState? state))
                return null;

            // Each status maps to a lower-case string. ImportToken echoes the caller's string as
            // given, not the parsed GUID in canonical form.
            switch (state!.Status)
            {
                case ImportStatus.Importing:
                {
                    // While the import is running only the project name is known, so neither
                    // project detail nor an error is set.
                    return new ImportStatusDto
                    {
                        Status = "importing",
                        ImportToken = idOrToken,
                        ProjectName = state.ConformingName
                    };
                }
                case ImportStatus.Failed:
                {
                    // The stored ErrorMessage is returned exactly as the state holds it; this
                    // method does no sanitizing of its own.
                    return new ImportStatusDto
                    {
                        Status = "failed",
                        ImportToken = idOrToken,
                        ProjectName = state.ConformingName,
                        ErrorMessage = state.ErrorMessage
                    };
                }
                // Every status other than Importing and Failed is reported as completed, and
                // CompletedDetail is expected to be set by then.
                default:
                {
                    return new ImportStatusDto
                    {
                        Status = "completed",
                        ImportToken = idOrToken,
                        ProjectName = state.ConformingName,
                        Project = state.CompletedDetail!
                    };
                }
            }
        }, cancellationToken);
    }

    public Task<OpenProjectResponse> OpenProjectAsync(string ProjectId, CancellationToken cancellationToken)
    {
        // Unlike its neighbours, this call hands straight to OpenProjectCore without RunOnUiThread
        // here, so any switch of thread is up to OpenProjectCore.
        return OpenProjectCore(ProjectId, cancellationToken);
    }

    public Task<CloseProjectResponse> CloseProjectAsync(string ProjectId, bool saveChanges, CancellationToken cancellationToken)
    {
        return RunOnUiThread(delegate
        {
            // saveChanges is passed through unchanged; whether unsaved changes are written is
            // decided in CloseProjectCore.
            return CloseProjectCore(ProjectId, saveChanges);
        }, cancellationToken);
    }

    public Task<OpenEntityResponse> OpenEntityAsync(string url, CancellationToken cancellationToken)
    {
        // The url is a deep link; OpenEntity resolves its project and entity and opens it.
        return RunOnUiThread(() => OpenEntity(url), cancellationToken);
    }

    public Task<PaginatedResult<DocumentDto>> ListDocumentsAsync(string ProjectId, ListParams query, CancellationToken cancellationToken)
    {
        return RunOnUiThread(delegate
        {
            // Paging, filtering and the unknown-project case are all handled inside GetDocuments.
            PaginatedResult<DocumentDto> result = GetDocuments(ProjectId, query);
            return result;
        }, cancellationToken);
    }

    public Task<PaginatedResult<FolderDto>> ListFoldersAsync(string projectId, string? entityType, ListParams query, CancellationToken cancellationToken)
    {
        return RunOnUiThread(delegate
        {
            // entityType may be null and is forwarded as is, so GetFolders decides which kinds of
            // folder are listed.
            return GetFolders(projectId, entityType, query);
        }, cancellationToken);
    }

    public Task<FolderDetailDto> GetFolderAsync(string projectId, string folderId, string? entityType, string? folderPath, CancellationToken cancellationToken)
    {
        return RunOnUiThread(delegate
        {
            // folderId and folderPath are both forwarded; GetFolderDetails decides which one
            // identifies the folder.
            return GetFolderDetails(projectId, folderId, entityType, folderPath);
        }, cancellationToken);
    }

    public Task<EntityLookupResult<DocumentDetailDto>> GetDocumentAsync(string ProjectId, EntityLookup lookup, CancellationToken cancellationToken)
    {
        return RunOnUiThread(delegate
        {
            // Only open sessions are searched, by the library GUID string. A project that is not
            // open gives an empty lookup result rather than a failure response.
            ProjectUiSession? session = FindOpenProjectSessionByLibraryGuid(ProjectId);
            if (session?.Project is null)
                return new EntityLookupResult<DocumentDetailDto>();

            // pid is a local copy that the DTO projection lambda captures.
            string pid = ProjectId;
            // ResolveEntity gets the collection and three projections. The id and the display name
            // are matched against the lookup, and the third builds the detail DTO for the match. A
            // null name is matched as the empty string.
            return ResolveEntity<Document, DocumentDetailDto>(
                session.Project.Documents,
                lookup,
                d => d.Id,
                d => d.Name ?? string.Empty,
                d => ToDocumentDetailDto(d, pid, session.Project, session, _log));
        }, cancellationToken);
    }

    public Task<PaginatedResult<MemoDto>> ListMemosAsync(string ProjectId, ListParams query, CancellationToken cancellationToken)
    {
        return RunOnUiThread(delegate
        {
            // BuildMemosPage deals with an unknown project and with paging itself.
            return BuildMemosPage(ProjectId, query);
        }, cancellationToken);
    }

    public Task<EntityLookupResult<MemoDetailDto>> GetMemoAsync(string ProjectId, EntityLookup lookup, CancellationToken cancellationToken)
    {
        return RunOnUiThread(delegate
        {
            // Same lookup path as GetDocumentAsync, applied to the project's memos.
            ProjectUiSession? session = FindOpenProjectSessionByLibraryGuid(ProjectId);
            if (session?.Project is null)
                return new EntityLookupResult<MemoDetailDto>();

            string pid = ProjectId;
            return ResolveEntity<Memo, MemoDetailDto>(
                session.Project.Memos,
                lookup,
                m => m.Id,
                m => m.Name ?? string.Empty,
                m => ToMemoDetailDto(m, pid, session.Project, session, _log));
        }, cancellationToken);
    }

    public Task<LinkMemoResponse> LinkMemoAsync(string ProjectId, string memoId, string entityId, string entityType, CancellationToken cancellationToken)
    {
        return RunOnUiThread(delegate
        {
            // Checks run in a fixed order: project, entity type, memo, entity, then the link
            // itself. The first check that fails decides the message, and all of them share the
            // "linking memo failed" status.
            ProjectUiSession? session = FindOpenProjectSessionByLibraryGuid(ProjectId);
            if (session?.Project is null)
                return CreateFailingLinkMemoResponse("linking memo failed", "The specified project is not known.");

            // DetermineEntityType returns null for a type string it does not recognize, and the
            // string is quoted back in the message.
            EntityType? kind = DetermineEntityType(entityType);
            if (!kind.HasValue)
                return CreateFailingLinkMemoResponse("linking memo failed", "The specified entity type '" + entityType + "' is not recognized.");

            Memo? memo = FindMemoById(session.Project, memoId);
            if (memo is null)
                return CreateFailingLinkMemoResponse("linking memo failed", "The specified memo was not found.");

            // The entity is looked up by id within the given kind, so a valid id given with the
            // wrong type is reported as not found.
            Entity? entity = FindEntityById(session.Project, entityId, kind.Value);
            if (entity is null)
                return CreateFailingLinkMemoResponse("linking memo failed", "The specified entity was not found.");

            // CreateLinkBetweenMemoAndEntity performs the write; a false result gives the failure
            // response, and no URLs are built.
            if (!CreateLinkBetweenMemoAndEntity(session, memo, entity))
                return CreateFailingLinkMemoResponse("linking memo failed", "Failed to create a link between the memo and the entity.");

            // The enum name is reported, except that Tag is presented to the client as "Code". For
            // example EntityType.Document gives "Document" and EntityType.Tag gives "Code".
            string entityTypeName = kind.Value.ToString();
            if (kind.Value == EntityType.Tag)
                entityTypeName = "Code";

            // Both URLs are built with CreateUrl from the same session once the link exists.
            return new LinkMemoResponse
            {
                Status = "success",
                ProjectInstanceId = ProjectId,
                MemoId = memo.Id.ToString(),
                MemoName = memo.Name ?? string.Empty,
                MemoURL = CreateUrl(memo, session),
                EntityId = entity.Id.ToString(),
                EntityName = entity.Name ?? string.Empty,
                EntityType = entityTypeName,
                EntityURL = CreateUrl(entity, session)
            };
        }, cancellationToken);
    }

    public Task<DeleteLinkResponse> DeleteLinkAsync(string ProjectId, string memoId, string entityId, string entityType, CancellationToken cancellationToken)
    {
        return RunOnUiThread(delegate
        {
            // Same validation order as LinkMemoAsync, with the "deleting_link_failed" status.
            ProjectUiSession? session = FindOpenProjectSessionByLibraryGuid(ProjectId);
            if (session?.Project is null)
                return CreateFailingDeleteLinkResponse("deleting_link_failed", "The specified project is not known.");

            EntityType? kind = DetermineEntityType(entityType);
            if (!kind.HasValue)
                return CreateFailingDeleteLinkResponse("deleting_link_failed", "The specified entity type '" + entityType + "' is not recognized.");

            Memo? memo = FindMemoById(session.Project, memoId);
            if (memo is null)
                return CreateFailingDeleteLinkResponse("deleting_link_failed", "The specified memo was not found.");

            Entity? entity = FindEntityById(session.Project, entityId, kind.Value);
            if (entity is null)
                return CreateFailingDeleteLinkResponse("deleting_link_failed", "The specified entity was not found.");

            // Only the memo's outgoing links whose target is this entity are selected, so links
            // pointing the other way are not touched. ToArray takes a snapshot of them before any
            // write starts.
            Link[] linksToRemove = memo.OutgoingLinks.Where(link => link.TargetId == entity.Id).ToArray();

            // linkRemoved is set only inside the work-unit delegate, after the action has
            // executed.
            bool linkRemoved = false;
            // With no matching link no write starts, and the call still succeeds with LinkRemoved
            // false.
            if (linksToRemove.Length != 0)
            {
                // The action is checked against the work unit first; an invalid action returns
                // Rollback and leaves linkRemoved false.
                ExecuteMcpWrite(session, "delete_link", UiStringExtensions.UiString(UiStrings.Global__Delete_Link〳Ellipsis〵), wu =>
                {
                    DeleteLinksAction action = new DeleteLinksAction(session, linksToRemove);
                    if (!action.IsValid(wu))
                        return WorkUnit.WorkOutcome.Rollback;

                    action.Execute(wu);
                    linkRemoved = true;
                    return WorkUnit.WorkOutcome.Commit;
                });
            }

            // Links that matched but were not removed give the failure response instead of
            // success.
            if (linksToRemove.Length != 0 && !linkRemoved)
                return CreateFailingDeleteLinkResponse("delete_link_failed", "The link could not be removed.");

            // The deletion is logged only after a successful removal, with the entity's kind, id
            // and name.
            if (linkRemoved)
                LogMcpDeletion("delete_link", kind.Value.ToString(), entity.Id.ToString(), entity.Name ?? string.Empty, session);

            // Here EntityType is the plain enum name, so a code is reported as "Tag".
            return new DeleteLinkResponse
            {
                Status = "success",
                ProjectInstanceId = ProjectId,
                MemoId = memo.Id.ToString(),
                MemoName = memo.Name ?? string.Empty,
                EntityId = entity.Id.ToString(),
                EntityName = entity.Name ?? string.Empty,
                EntityType = kind.Value.ToString(),
                LinkRemoved = linkRemoved
            };
        }, cancellationToken);
    }

    public Task<PaginatedResult<CodeListItemDto>> ListCodesAsync(string ProjectId, ListParams query, CancellationToken cancellationToken)
    {
        return RunOnUiThread(delegate
        {
            // BuildCodesPage handles paging and the unknown-project case.
            return BuildCodesPage(ProjectId, query);
        }, cancellationToken);
    }

    public Task<EntityLookupResult<CodeDetailDto>> GetCodeAsync(string ProjectId, EntityLookup lookup, CancellationToken cancellationToken)
    {
        return RunOnUiThread(delegate
        {
            ProjectUiSession? session = FindOpenProjectSessionByLibraryGuid(ProjectId);
            if (session?.Project is null)
                return new EntityLookupResult<CodeDetailDto>();

            string pid = ProjectId;
            // Only tags whose EffectiveType is Code, Category or CategoryValue can be found,
            // because other tag types are filtered out before matching. Names are matched against
            // GetFullName(false).
            return ResolveEntity<Tag, CodeDetailDto>(
                session.Project.Tags.Where(t =>
                    t.EffectiveType == EffectiveType.Code ||
                    t.EffectiveType == EffectiveType.Category ||
                    t.EffectiveType == EffectiveType.CategoryValue),
                lookup,
                t => t.Id,
                t => t.GetFullName(false),
                t => ToCodeDetailDto(t, pid, session.Project, session, _log));
        }, cancellationToken);
    }

    public Task<CreateCodeResponse> CreateCodeAsync(string ProjectId, string codeName, string? folderPath, string? parentId, string? comment, CancellationToken cancellationToken)
    {
        return RunOnUiThread(delegate
        {
            ProjectUiSession? session = FindOpenProjectSessionByLibraryGuid(ProjectId);
            if (session?.Project is null)
                return CreateFailingCreateCodeResponse("code_creation_failed", "The specified project is not known.");

            // An empty or null parentId creates a free code placed by folderPath. Otherwise the
            // parent decides where the code goes, and folderPath is not used.
            bool useParent = !string.IsNullOrEmpty(parentId);
            Tag? parentTag = null;
            if (useParent)
            {
                // A parentId that is not a GUID is reported the same way as a GUID with no
                // matching tag.
                if (!Guid.TryParse(parentId, out Guid parentGuid))
                    return CreateFailingCreateCodeResponse("parent_not_found", "The specified parent code could not be found.");

                parentTag = session.Project.Tags.FirstOrDefault(t => t.Id == parentGuid);
                if (parentTag is null)
                    return CreateFailingCreateCodeResponse("parent_not_found", "The specified parent code could not be found.");

                // Parents of these three types are refused before any write starts.
                if (parentTag.EffectiveType == EffectiveType.CategoryValue ||
                    parentTag.EffectiveType == EffectiveType.Variable ||
                    parentTag.EffectiveType == EffectiveType.VariableValue)
                    return CreateFailingCreateCodeResponse("invalid_parent", "Cannot create a code under a category value, variable, or variable value.");

                // A plain code that already codes quotations, for example with Grounding 3, is
                // refused as a parent, because adding a child would make it a category. With
                // Grounding 0 the child is added.
                if (parentTag.EffectiveType == EffectiveType.Code && parentTag.Grounding > 0)
                    return CreateFailingCreateCodeResponse("parent_has_quotations", "The parent code cannot be converted to a category because it already codes quotations.");
            }

            // createdTag is captured by the delegate and set only when an action returned at least
            // one tag; only the first returned tag is used.
            Tag? createdTag = null;
            ExecuteMcpWrite(session, "create_code", UiStringExtensions.UiString(UiStrings.Global__Creating_Code〳Ellipsis〵), wu =>
            {
                if (useParent)
                {
                    // AddCodeAction receives the single name as a one-element array and creates it
                    // below parentTag.
                    AddCodeAction addAction = new AddCodeAction(session, parentTag)
                    {
                        CodeNames = new[] { codeName }
                    };
                    if (!addAction.IsValid(wu))
                        return WorkUnit.WorkOutcome.Rollback;

                    IReadOnlyList<Tag>? added = addAction.Execute(wu);
                    createdTag = added?.FirstOrDefault();
                }
                else
                {
                    // DetermineFolder receives the work unit, so resolving or creating the folder
                    // happens inside the same write.
                    Folder? folder = DetermineFolder(folderPath, session, wu, EntityType.Tag);
                    // The free code is created as EffectiveType.Code and placed in the resolved
                    // folder, which may be null.
                    CreateFreeCodesAction createAction = new CreateFreeCodesAction(session, new[] { codeName }, EffectiveType.Code, null)
                    {
                        Folder = folder
                    };
                    if (!createAction.IsValid(wu))
                        return WorkUnit.WorkOutcome.Rollback;

                    IReadOnlyList<Tag>? created = createAction.Execute(wu);
                    createdTag = created?.FirstOrDefault();
                }

                // Rollback when no tag came back, so nothing partial is committed.
                if (createdTag is null)
                    return WorkUnit.WorkOutcome.Rollback;

                // The comment is added in the same work unit, after the code exists and before
                // commit.
                if (!string.IsNullOrEmpty(comment))
                    AddCommentToEntity(createdTag, comment, session, wu);

                return WorkUnit.WorkOutcome.Commit;
            });

            // createdTag still null after the write, whether validation failed or nothing was
            // created, gives the generic failure.
            if (createdTag is null)
                return CreateFailingCreateCodeResponse("code_creation_failed", "The code could not be created.");

            // FolderPath and URL are read back from the created tag, not taken from the input.
            return new CreateCodeResponse
            {
                Status = "success",
                ProjectInstanceId = ProjectId,
                CodeId = createdTag.Id.ToString(),
                CodeName = createdTag.Name,
                FolderPath = GetTagFolderPath(createdTag),
                URL = CreateUrl(createdTag, session)
            };
        }, cancellationToken);
    }

    public Task<PaginatedResult<QuotationDto>> ListQuotationsAsync(string projectId, QuotationListParams query, CancellationToken cancellationToken)
    {
        // BuildQuotationsPage applies the quotation-specific list parameters and handles the
        // unknown-project case.
        return RunOnUiThread(() => BuildQuotationsPage(projectId, query), cancellationToken);
    }

    public Task<PaginatedResult<NetworkDto>> ListNetworksAsync(string projectId, ListParams query, CancellationToken cancellationToken)
    {
        return RunOnUiThread(() => GetNetworkViews(projectId, query), cancellationToken);
    }

    public Task<PaginatedResult<GroupDto>> ListGroupsAsync(string projectId, string entityType, ListParams query, CancellationToken cancellationToken)
    {
        return RunOnUiThread(() => BuildGroupsPage(projectId, entityType, query), cancellationToken);
    }

    public Task<EntityLookupResult<QuotationDetailDto>> GetQuotationAsync(string projectId, EntityLookup lookup, CancellationToken cancellationToken)
    {
        return RunOnUiThread(() =>
        {
            ProjectUiSession? session = FindOpenProjectSessionByLibraryGuid(projectId);
            if (session?.Project is null)
                return new EntityLookupResult<QuotationDetailDto>();

            string pid = projectId;
            // Quotations are gathered across the whole project through GetAllProjectQuotations,
            // and the detail projection does not need the Project object.
            return ResolveEntity<Quotation, QuotationDetailDto>(
                GetAllProjectQuotations(session.Project),
                lookup,
                q => q.Id,
                q => q.Name ?? string.Empty,
                q => ToQuotationDetailDto(q, pid, session, _log));
        }, cancellationToken);
    }

    public Task<EntityLookupResult<NetworkDetailDto>> GetNetworkAsync(string projectId, EntityLookup lookup, CancellationToken cancellationToken)
    {
        return RunOnUiThread(() =>
        {
            ProjectUiSession? session = FindOpenProjectSessionByLibraryGuid(projectId);
            if (session?.Project is null)
                return new EntityLookupResult<NetworkDetailDto>();

            string pid = projectId;
            // Network views are matched by id or by name, a null name counting as empty.
            return ResolveEntity<NetworkView, NetworkDetailDto>(
                session.Project.NetworkViews,
                lookup,
                n => n.Id,
                n => n.Name ?? string.Empty,
                n => ToNetworkDetailDto(n, pid, session.Project, session, _log));
        }, cancellationToken);
    }

    public Task<EntityLookupResult<GroupDetailDto>> GetDocumentGroupAsync(string projectId, EntityLookup lookup, CancellationToken cancellationToken)
    {
        // Each group getter passes the project's collection of one group kind and the EntityType
        // of its members; here the members are documents.
        return GetGroupAsync(projectId, lookup, project => project.DocumentGroups, EntityType.Document, cancellationToken);
    }

    public Task<EntityLookupResult<GroupDetailDto>> GetCodeGroupAsync(string projectId, EntityLookup lookup, CancellationToken cancellationToken)
    {
        // Code groups are read from TagGroups, with EntityType.Tag for their members.
        return GetGroupAsync(projectId, lookup, project => project.TagGroups, EntityType.Tag, cancellationToken);
    }

    public Task<EntityLookupResult<GroupDetailDto>> GetMemoGroupAsync(string projectId, EntityLookup lookup, CancellationToken cancellationToken)
    {
        return GetGroupAsync(projectId, lookup, project => project.MemoGroups, EntityType.Memo, cancellationToken);
    }

    public Task<EntityLookupResult<GroupDetailDto>> GetNetworkGroupAsync(string projectId, EntityLookup lookup, CancellationToken cancellationToken)
    {
        return GetGroupAsync(projectId, lookup, project => project.NetworkViewGroups, EntityType.NetworkView, cancellationToken);
    }

    /// <summary>
    /// Looks a group up among the project's groups of one kind; <paramref name="memberType"/>
    /// is the type of the group's members.
    /// </summary>
    private Task<EntityLookupResult<GroupDetailDto>> GetGroupAsync<TGroup>(
        string projectId, EntityLookup lookup, Func<Project, IEnumerable<TGroup>> groupsOf, EntityType memberType, CancellationToken cancellationToken)
        where TGroup : Group
    {
        return RunOnUiThread(() =>
        {
            ProjectUiSession? session = FindOpenProjectSessionByLibraryGuid(projectId);
            if (session?.Project is null)
                return new EntityLookupResult<GroupDetailDto>();

            string pid = projectId;
            // groupsOf selects the collection for the requested kind, and memberType is passed on
            // to ToGroupDetailDto for building the member list.
            return ResolveEntity<TGroup, GroupDetailDto>(
                groupsOf(session.Project),
                lookup,
                g => g.Id,
                g => g.Name ?? string.Empty,
                g => ToGroupDetailDto(g, pid, memberType, session, _log));
        }, cancellationToken);
    }

    public Task<ResourceDto?> GetResourceContentAsync(string url, SurveyContentWindow? window, CancellationToken cancellationToken)
    {
        return RunOnUiThread<ResourceDto?>(() =>
        {
            // The url is the deep link of a document or memo; one that names no open project
            // or no existing entity gives the empty resource.
            if (!DeepReference.TryCreate(url, out DeepReference reference) || reference == DeepReference.Empty)
                return CreateEmptyResourceDto(url);

            // The reference's LibraryId, as a string, selects the open session; this is the same
            // key the other methods take as project id.
            ProjectUiSession? session = FindOpenProjectSessionByLibraryGuid(reference.LibraryId.ToString());
            if (session?.Project is null)
                return CreateEmptyResourceDto(url);

            // Any entity other than a memo or a document, including none found, gives the empty
            // resource.
            switch (FindEntityByDeepReference(session.Project, reference))
            {
                case Memo memo:
                    return BuildMemoResourceDto(url, memo, session);

                case Document document:
                    // GetMediaTypeLabel decides how the text is obtained. Surveys are read through
                    // the window, PDF text is extracted, and text documents use their text
                    // document's text, or empty when there is none.
                    switch (GetMediaTypeLabel(document))
                    {
                        case "survey":
                            // The window is passed to BuildSurveyResourceDto to select which
                            // survey content is returned.
                            return BuildSurveyResourceDto(url, document, session, window!);
                        case "pdf":
                            // PDF extraction messages go to _log only when a log delegate is set.
                            return BuildDocumentResourceDto(url, document, session, ExtractPdfTextContent(session, document, message => _log?.Invoke(message)));
                        case "text":
                            return BuildDocumentResourceDto(url, document, session, GetTextDocument(session, document.Medium)?.Text ?? string.Empty);
                        default:
                            // Image, audio, video and geo documents have no text: the client
                            // reads the file at the resource path.
                            return BuildDocumentResourceDto(url, document, session, string.Empty);
                    }

                default:
                    return CreateEmptyResourceDto(url);
            }
        }, cancellationToken);
    }

    /// <summary>
    /// A document's resource: its text (empty for media without text), the path of its source
    /// file, and the ranges of its quotations.
    /// </summary>
    private ResourceDto BuildDocumentResourceDto(string url, Document document, ProjectUiSession session, string content)
    {
        // ResourcePath comes from GetOrCreateResourceLink, so the link may be created by this
        // call, and QuotationRanges lists the ranges of the document's quotations.
        return new ResourceDto
        {
            URL = url,
            ResourceType = "Document",
            MimeType = GetMimeType(document),
            Content = content,
            ResourcePath = GetOrCreateResourceLink(document, session, _log),
            QuotationRanges = BuildQuotationRanges(document, session)
        };
    }

    public Task<CreateTextDocumentResponse> CreateTextDocumentAsync(string projectId, string documentName, string content, string comment, string folderPath, string[] groupIds, QuotationRangeDto[] quotations, CancellationToken cancellationToken)
    {
        return RunOnUiThread(() => CreateTextDocumentFromMcp(projectId, documentName, content, folderPath, comment, groupIds, quotations), cancellationToken);
    }

    public Task<CreateQuotationResponse> CreateQuotationAsync(string projectId, string sourceId, QuotationRangeDto location, string[] codes, string comment, CancellationToken cancellationToken)
    {
        return RunOnUiThread(() => CreateQuotation(projectId, sourceId, location, codes, comment), cancellationToken);
    }

    public Task<NewMemoResponse> CreateMemoAsync(string projectId, string memoName, string folderPath, string content, string comment, string[] groupIds, QuotationRangeDto[] quotations, CancellationToken cancellationToken)
    {
        return RunOnUiThread(() => CreateMemo(projectId, folderPath, memoName, content, quotations, groupIds, comment), cancellationToken);
    }

    public Task<ImportDocumentsResponse> ImportDocumentsAsync(string projectId, ImportFileSpec[] files, bool linked, string folderPath, string[] groupIds, CancellationToken cancellationToken)
    {
        return RunOnUiThread(() => ImportDocuments(projectId, files, linked, folderPath, groupIds), cancellationToken);
    }

    public Task<CreateTranscriptResponse> ImportTranscriptAsync(string projectId, string mediaFilePath, string transcriptFilePath, string documentName, string folderPath, string[] groupIds, bool codeSpeakers, bool linked, CancellationToken cancellationToken)
    {
        // Builds a transcript from a media file path, with the linked flag, in contrast to
        // ConvertToTranscriptAsync, which starts from an existing document id and takes no linked
        // flag.
        return RunOnUiThread(() => CreateTranscript(projectId, mediaFilePath, transcriptFilePath, folderPath, linked, documentName, codeSpeakers, groupIds), cancellationToken);
    }

    public Task<CreateTranscriptResponse> ConvertToTranscriptAsync(string projectId, string documentId, string transcriptFilePath, string documentName, string folderPath, string[] groupIds, bool codeSpeakers, CancellationToken cancellationToken)
    {
        return RunOnUiThread(() => CreateTranscript(projectId, documentId, transcriptFilePath, documentName, codeSpeakers, folderPath, groupIds), cancellationToken);
    }

    public Task<AddCodesToQuotationResponse> AddCodesToQuotationAsync(string projectId, string quotationId, string[] codes, CancellationToken cancellationToken)
    {
        return RunOnUiThread(() =>
        {
            ProjectUiSession? session = FindOpenProjectSessionByLibraryGuid(projectId);
            if (session?.Project is null)
                return CreateFailingCodingQuotationResponse("coding_failed", "The specified project is not known.");

            // A malformed quotation id and an unknown one both give quotation_not_found, and the
            // search covers every quotation in the project.
            Quotation? quotation = Guid.TryParse(quotationId, out Guid quotationGuid)
                ? GetAllProjectQuotations(session.Project).FirstOrDefault(q => q.Id == quotationGuid)
                : null;
            if (quotation is null)
                return CreateFailingCodingQuotationResponse("quotation_not_found", "The specified quotation could not be found.");

            // ignored starts empty and is replaced inside the write with the codes that
            // ApplyCodesToQuotation returned as not applied.
            string[] ignored = Array.Empty<string>();
            ExecuteMcpWrite(session, "add_codes_to_quotation", UiStrings.Global__Adding_Codes_to_Quotation〳Ellipsis〵.UiString(), wu =>
            {
                // Codes that cannot be applied are reported back as IgnoredCodes.
                ignored = ApplyCodesToQuotation(session, wu, quotation, codes).ToArray();
                return WorkUnit.WorkOutcome.Success;
            });

            // The codes are read back from the quotation, so the list holds the codes it
            // actually carries after the call.
            var codeRefs = quotation.IncomingCodes
                .Select(t => new EntityRefDto { Id = t.Id.ToString(), Name = t.Name ?? string.Empty })
                .ToList();

            // Location and Content are recomputed from the quotation after the write.
            return new AddCodesToQuotationResponse
            {
                Status = "success",
                ProjectInstanceId = projectId,
                QuotationId = quotation.Id.ToString(),
                Location = BuildQuotationRange(quotation, session),
                Content = GetQuotationContent(quotation, GetQuotationType(quotation), session),
                Codes = codeRefs,
                IgnoredCodes = ignored
            };
        }, cancellationToken);
    }

    public Task<SetCodeColorResponse> SetCodeColorAsync(string projectId, string codeId, string? colorHex, CancellationToken cancellationToken)
    {
        return RunOnUiThread(() =>
        {
            ProjectUiSession? session = FindOpenProjectSessionByLibraryGuid(projectId);
            if (session?.Project is null)
                return CreateFailingSetCodeColorResponse(projectId, codeId, "not_found", "The specified project is not known.");

            // Any project tag with a matching GUID is accepted; unlike GetCodeAsync, no type
            // filter is applied here.
            Tag? tag = Guid.TryParse(codeId, out Guid codeGuid)
                ? session.Project.Tags.FirstOrDefault(t => t.Id == codeGuid)
                : null;
            if (tag is null)
                return CreateFailingSetCodeColorResponse(projectId, codeId, "not_found", "The specified code could not be found.");

            // A null hex clears the color; any other value must be an RGB hex value.
            RgbColorValue? color = null;
            // FromRgbString throws InvalidColorValueException for a value it cannot parse. That
            // becomes invalid_hex before any write starts.
            if (colorHex != null)
            {
                try
                {
                    color = RgbColorValue.FromRgbString(colorHex);
                }
                catch (InvalidColorValueException)
                {
                    return CreateFailingSetCodeColorResponse(projectId, codeId, "invalid_hex", "The color is not a #RRGGBB value.");
                }
            }

            // changed stays false unless the action executes and reports a change.
            bool changed = false;
            ExecuteMcpWrite(session, "set_code_color", UiStrings.Global__Code_Color_Change.UiString(), wu =>
            {
                // As when a code is split, the code gets a color definition of its own, which
                // is registered with the project before it is assigned.
                ColorDefinition? definition = null;
                if (color.HasValue)
                {
                    // The definition is named after the resolved color name when there is one,
                    // otherwise after the hex string as given, e.g. "#12AB34".
                    string? name = AtlasMcpTools.ResolveColorName(colorHex);
                    definition = new ColorDefinition(string.IsNullOrEmpty(name) ? colorHex! : name, color.Value, session.CurrentUser, session.CurrentUser);
                    // Each call with a color registers a new definition with the project before
                    // the action uses it.
                    session.Project.AddColorDefinition(definition);
                }

                // definition stays null when no hex was given, and the action is applied to this
                // one tag only.
                var action = new ChangeTagsColorAction(session, definition, new[] { tag });
                if (!action.IsValid(wu))
                    return WorkUnit.WorkOutcome.Rollback;

                changed = action.Execute(wu);
                // An action that reports no change returns Rollback, and the caller then answers
                // set_code_color_failed.
                return changed ? WorkUnit.WorkOutcome.Commit : WorkUnit.WorkOutcome.Rollback;
            });

            if (!changed)
                return CreateFailingSetCodeColorResponse(projectId, codeId, "set_code_color_failed", "The color of the code could not be changed.");

            // The returned hex and color name are read back from the tag with FormatColor, not
            // echoed from the input.
            string hex = FormatColor(tag) ?? string.Empty;
            return new SetCodeColorResponse
            {
                Status = "success",
                ProjectInstanceId = projectId,
                CodeId = tag.Id.ToString(),
                CodeName = tag.Name ?? string.Empty,
                ColorHex = hex,
                ColorName = AtlasMcpTools.ResolveColorName(hex) ?? string.Empty
            };
        }, cancellationToken);
    }

    public Task<RemoveCodesFromQuotationResponse> RemoveCodesFromQuotationAsync(string projectId, string quotationId, string[] codes, CancellationToken cancellationToken)
    {
        return RunOnUiThread(() =>
        {
            ProjectUiSession? session = FindOpenProjectSessionByLibraryGuid(projectId);
            if (session?.Project is null)
                return CreateFailingRemovingCodesFromQuotationResponse("removing_codes_failed", "The specified project is not known.");

            // A malformed quotation id and an unknown one both give quotation_not_found.
            Quotation? quotation = Guid.TryParse(quotationId, out Guid quotationGuid)
                ? GetAllProjectQuotations(session.Project).FirstOrDefault(q => q.Id == quotationGuid)
                : null;
            if (quotation is null)
                return CreateFailingRemovingCodesFromQuotationResponse("quotation_not_found", "The specified quotation could not be found.");

            // A code that does not exist or does not code the quotation is ignored, not an
            // error.
            var toRemove = new List<Tag>();
            var ignored = new List<string>();
            // Ids are handled in order, and a null array removes nothing. Only codes currently on
            // the quotation can be removed.
            foreach (string codeId in codes ?? Array.Empty<string>())
            {
                Tag? tag = Guid.TryParse(codeId, out Guid codeGuid)
                    ? quotation.IncomingCodes.FirstOrDefault(t => t.Id == codeGuid)
                    : null;
                // Example: for codes [A, A, X, "bad"], where only A codes the quotation,
                // RemovedCodes is [A] and IgnoredCodes is [A, X, "bad"]; the repeat of A is
                // ignored.
                if (tag is null || toRemove.Contains(tag))
                    ignored.Add(codeId);
                else
                    toRemove.Add(tag);
            }

            bool removed = false;
            // With nothing to remove no write runs, and the call succeeds with empty RemovedCodes.
            if (toRemove.Count > 0)
            {
                ExecuteMcpWrite(session, "remove_codes_from_quotation", UiStrings.Global__Removing_Codes_from_Quotation〳Ellipsis〵.UiString(), wu =>
                {
                    // The quotation stays, even when it has no code left.
                    foreach (Tag tag in toRemove)
                    {
                        // There is one RemoveCodingAction per tag in the same work unit, and the
                        // first invalid one returns Rollback, leaving removed false.
                        var action = new RemoveCodingAction(session, tag, quotation, false);
                        if (!action.IsValid(wu))
                            return WorkUnit.WorkOutcome.Rollback;
                        action.Execute(wu);
                    }
                    // removed is set only after every action in the loop has executed.
                    removed = true;
                    return WorkUnit.WorkOutcome.Commit;
                });

                if (!removed)
                    return CreateFailingRemovingCodesFromQuotationResponse("removing_codes_failed", "The codes could not be removed from the quotation.");
            }

            // RemainingCodes is read from the quotation after the write, so it reflects the codes
            // the quotation still carries.
            return new RemoveCodesFromQuotationResponse
            {
                Status = "success",
                ProjectInstanceId = projectId,
                QuotationId = quotation.Id.ToString(),
                location = BuildQuotationRange(quotation, session),
                Content = GetQuotationContent(quotation, GetQuotationType(quotation), session),
                RemovedCodes = toRemove.Select(t => new EntityRefDto { Id = t.Id.ToString(), Name = t.Name ?? string.Empty }).ToList(),
                RemainingCodes = quotation.IncomingCodes.Select(t => new EntityRefDto { Id = t.Id.ToString(), Name = t.Name ?? string.Empty }).ToList(),
                IgnoredCodes = ignored
            };
        }, cancellationToken);
    }
}
