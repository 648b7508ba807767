/*
 * Implements the write and list operations that remove documents, memos, codes (tags) or network
 * views from a group, list network views, create a quotation and rename photo, audio or video
 * documents in a project that is already open. Each public method first finds the open session
 * with FindOpenProjectSessionByLibraryGuid. It then parses and resolves every id against the
 * session's project collections, using the shared helpers ResolveEntityRefs and
 * FindLibraryObjectByGuid. Only when every check passes does it hand a delegate to
 * ExecuteMcpWrite, which gives that delegate a work unit. The delegate stores its results in
 * locals that the method reads after ExecuteMcpWrite returns, and builds the response from them.
 * Validation failures come back as response objects that carry a status, an error code and a
 * message.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.BusinessFramework.Text;
using RENVETIX.ElsaTia.BusinessFramework.Text.Interchange;
using Quotation = RENVETIX.ElsaTia.Model.CoreModel.Quotation;
using DocumentGroup = RENVETIX.ElsaTia.Model.CoreModel.Groups.DocumentGroup;
using RENVETIX.ElsaTia.Native;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Quotations;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.TextualContentIteration;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.Common;
using WorkOutcome = RENVETIX.ElsaTia.Model.Core.WorkUnit.WorkOutcome;

namespace RENVETIX.ElsaTia.Mcp
{
    /// <summary>
    /// Provides ATLAS.ti-backed MCP context operations.
    /// </summary>
    public sealed partial class AtlasMCPContext : IAtlasMCPContext
    {
        /// <summary>
        /// Removes the specified documents from a document group using a write operation.
        /// </summary>
        /// <param name="ProjectId">The project instance identifier.</param>
        /// <param name="groupId">The document group identifier.</param>
        /// <param name="items">The document references to remove.</param>
        /// <returns>The removal response containing removed item references.</returns>
        public RemoveItemsFromGroupResponse RemoveItemsFromDocumentGroup(string ProjectId, string groupId, IReadOnlyList<EntityRefDto> items)
        {
            // An unknown or closed project is reported with the code "item_not_found", not a group
            // error code, so callers cannot tell it apart from an unresolved document by code
            // alone.
            RENVETIX.ElsaTia.UI.ProjectUiSession session = FindOpenProjectSessionByLibraryGuid(ProjectId);
            if (session?.Project == null)
                return new RemoveItemsFromGroupResponse
                {
                    Status = "failed",
                    ProjectInstanceId = ProjectId,
                    ErrorCode = "item_not_found",
                    ErrorMessage = "The specified project is not known."
                };

            // Item references are resolved before the group id is checked, so a request with both
            // bad items and a bad group reports only the item violations.
            var violations = new List<ConstraintViolation>();
            // Any unresolved reference fails the whole request, and nothing is removed: with three
            // references where one is not a GUID, violations holds one entry and the method
            // returns before any write.
            var resolvedItems = ResolveEntityRefs<Document>(ProjectId, items, UiStrings.Global__Document.UiString(), session.Project.Documents, violations, (d, r) => d.Id == r.guid);
            if (violations.Any())
                return new RemoveItemsFromGroupResponse { Status = "failed", ProjectInstanceId = ProjectId, ErrorCode = "item_not_found", ErrorMessage = "One or more document references could not be resolved.", ConstraintViolations = violations.ToArray() };

            // A group id that is not a GUID gets the same "group_not_found" response as a
            // well-formed id that matches no document group.
            if (!Guid.TryParse(groupId, out Guid gGuid))
                return new RemoveItemsFromGroupResponse { Status = "failed", ProjectInstanceId = ProjectId, ErrorCode = "group_not_found", ErrorMessage = $"Group '{groupId}' not found." };

            DocumentGroup grp = FindLibraryObjectByGuid(session.Project.DocumentGroups, gGuid);
            if (grp == null)
                return new RemoveItemsFromGroupResponse { Status = "failed", ProjectInstanceId = ProjectId, ErrorCode = "group_not_found", ErrorMessage = $"Group '{groupId}' not found." };

            // These stay at 0 and null unless the action inside the delegate both validates and
            // executes; the response below maps the null list to an empty array.
            int removedCount = 0;
            List<EntityRefDto> removedMembers = null;

            ExecuteMcpWrite(session, "remove_documents_from_document_group", UiStrings.Global__Removing_Documents_from_Document_Group.UiString(),
                wu =>
                {
                    var act = new RENVETIX.ElsaTia.Model.BusinessModel.Groups.Documents.RemoveDocumentsFromDocumentGroupAction(session, grp)
                    {
                        Items = resolvedItems
                    };
                    // When the action is not valid the delegate still returns Success, so the
                    // method reports "success" with RemovedCount 0 and no removed items.
                    if (act.IsValid(wu))
                    {
                        // The counts and names in the response come from what Execute returns, not
                        // from the resolved request list.
                        var removed = act.Execute(wu);
                        removedCount = removed.Count();
                        removedMembers = removed.Select(e => new EntityRefDto { Id = e.Id.ToString(), Name = e.Name ?? string.Empty }).ToList();
                    }
                    return WorkOutcome.Success;
                });

            // RequestedCount is the size of the raw input list (0 when it is null), and the status
            // is "success" whatever ExecuteMcpWrite did, because its outcome is not inspected.
            return new RemoveItemsFromGroupResponse { Status = "success", ProjectInstanceId = ProjectId, RequestedCount = items?.Count ?? 0, RemovedCount = removedCount, RemovedItems = removedMembers?.ToArray() ?? Array.Empty<EntityRefDto>() };
        }
        /// <summary>
        /// Removes the specified memos from a memo group.
        /// </summary>
        /// <param name="ProjectId">The project instance identifier.</param>
        /// <param name="groupId">The memo group identifier.</param>
        /// <param name="items">The memo references to remove.</param>
        /// <returns>The removal response containing removed item references.</returns>
        public RemoveItemsFromGroupResponse RemoveItemsFromMemoGroup(string ProjectId, string groupId, IReadOnlyList<EntityRefDto> items)
        {
            // Follows the same order as the document-group removal: session, item references,
            // group id, then the write.
            RENVETIX.ElsaTia.UI.ProjectUiSession session = FindOpenProjectSessionByLibraryGuid(ProjectId);
            if (session?.Project == null)
                return new RemoveItemsFromGroupResponse { Status = "failed", ProjectInstanceId = ProjectId, ErrorCode = "item_not_found", ErrorMessage = "The specified project is not known." };

            var violations = new List<ConstraintViolation>();
            // Memos are matched only by parsed GUID; the reference's name is passed to the matcher
            // but not compared.
            var resolvedItems = ResolveEntityRefs<Memo>(ProjectId, items, UiStrings.Global__Memo.UiString(), session.Project.Memos, violations, (m, r) => m.Id == r.guid);
            if (violations.Any()) return new RemoveItemsFromGroupResponse { Status = "failed", ProjectInstanceId = ProjectId, ErrorCode = "item_not_found", ErrorMessage = "One or more memo references could not be resolved.", ConstraintViolations = violations.ToArray() };

            // A non-GUID group id is reported as an unknown group, like a memo group id that
            // matches nothing.
            if (!Guid.TryParse(groupId, out Guid gGuid)) return new RemoveItemsFromGroupResponse { Status = "failed", ProjectInstanceId = ProjectId, ErrorCode = "group_not_found", ErrorMessage = $"Group '{groupId}' not found." };
            MemoGroup grp = FindLibraryObjectByGuid(session.Project.MemoGroups, gGuid);
            if (grp == null) return new RemoveItemsFromGroupResponse { Status = "failed", ProjectInstanceId = ProjectId, ErrorCode = "group_not_found", ErrorMessage = $"Group '{groupId}' not found." };

            int removedCount = 0;
            List<EntityRefDto> removedMembers = null;
            ExecuteMcpWrite(session, "remove_memos_from_memo_group", UiStrings.Global__Removing_Memos_from_Memo_Group.UiString(),
                wu =>
                {
                    // An invalid action leaves removedCount at 0 and removedMembers null, which
                    // still yields a "success" response.
                    var act = new RENVETIX.ElsaTia.Model.BusinessModel.Groups.Memos.RemoveMemosFromMemoGroupAction(session, grp) { Items = resolvedItems };
                    if (act.IsValid(wu))
                    {
                        var removed = act.Execute(wu);
                        removedCount = removed.Count();
                        removedMembers = removed.Select(e => new EntityRefDto { Id = e.Id.ToString(), Name = e.Name ?? string.Empty }).ToList();
                    }
                    return WorkOutcome.Success;
                });

            // RemovedItems lists only the memos Execute reports as removed, so it can be shorter
            // than RequestedCount.
            return new RemoveItemsFromGroupResponse { Status = "success", ProjectInstanceId = ProjectId, RequestedCount = items?.Count ?? 0, RemovedCount = removedCount, RemovedItems = removedMembers?.ToArray() ?? Array.Empty<EntityRefDto>() };
        }

        /// <summary>
        /// Removes the specified tags from a tag group.
        /// </summary>
        /// <param name="ProjectId">The project instance identifier.</param>
        /// <param name="groupId">The tag group identifier.</param>
        /// <param name="items">The tag references to remove.</param>
        /// <returns>The removal response containing removed item references.</returns>
        public RemoveItemsFromGroupResponse RemoveItemsFromTagGroup(string ProjectId, string groupId, IReadOnlyList<EntityRefDto> items)
        {
            // Project lookup failure uses the "item_not_found" code, the same code used for
            // unresolved tags below.
            RENVETIX.ElsaTia.UI.ProjectUiSession session = FindOpenProjectSessionByLibraryGuid(ProjectId);
            if (session?.Project == null)
                return new RemoveItemsFromGroupResponse { Status = "failed", ProjectInstanceId = ProjectId, ErrorCode = "item_not_found", ErrorMessage = "The specified project is not known." };

            var violations = new List<ConstraintViolation>();
            // Tags are labelled with the "Code" UI string in violation messages, and the error
            // message also says "code", so callers see codes rather than tags.
            var resolvedItems = ResolveEntityRefs<Tag>(ProjectId, items, UiStrings.Global__Code.UiString(), session.Project.Tags, violations, (t, r) => t.Id == r.guid);
            if (violations.Any()) return new RemoveItemsFromGroupResponse { Status = "failed", ProjectInstanceId = ProjectId, ErrorCode = "item_not_found", ErrorMessage = "One or more code references could not be resolved.", ConstraintViolations = violations.ToArray() };

            // Group id parsing and lookup happen only after every tag reference has resolved.
            if (!Guid.TryParse(groupId, out Guid gGuid)) return new RemoveItemsFromGroupResponse { Status = "failed", ProjectInstanceId = ProjectId, ErrorCode = "group_not_found", ErrorMessage = $"Group '{groupId}' not found." };
            TagGroup grp = FindLibraryObjectByGuid(session.Project.TagGroups, gGuid);
            if (grp == null) return new RemoveItemsFromGroupResponse { Status = "failed", ProjectInstanceId = ProjectId, ErrorCode = "group_not_found", ErrorMessage = $"Group '{groupId}' not found." };

            int removedCount = 0;
            List<EntityRefDto> removedMembers = null;
            ExecuteMcpWrite(session, "remove_tags_from_tag_group", UiStrings.Global__Removing_Codes_from_Code_Group.UiString(),
                wu =>
                {
                    // The action gets only the resolved tags; removal names and counts come from
                    // its Execute result.
                    var act = new RENVETIX.ElsaTia.Model.BusinessModel.Groups.Tags.RemoveTagsFromTagGroupAction(session, grp) { Items = resolvedItems };
                    if (act.IsValid(wu))
                    {
                        var removed = act.Execute(wu);
                        removedCount = removed.Count();
                        removedMembers = removed.Select(e => new EntityRefDto { Id = e.Id.ToString(), Name = e.Name ?? string.Empty }).ToList();
                    }
                    return WorkOutcome.Success;
                });

            // Success is reported even when the action was not valid, in which case RemovedCount
            // is 0.
            return new RemoveItemsFromGroupResponse { Status = "success", ProjectInstanceId = ProjectId, RequestedCount = items?.Count ?? 0, RemovedCount = removedCount, RemovedItems = removedMembers?.ToArray() ?? Array.Empty<EntityRefDto>() };
        }
        /// <summary>
        /// Removes the specified network views from a network view group.
        /// </summary>
        /// <param name="ProjectId">The project instance identifier.</param>
        /// <param name="groupId">The network view group identifier.</param>
        /// <param name="items">The network view references to remove.</param>
        /// <returns>The removal response containing removed item references.</returns>
        public RemoveItemsFromGroupResponse RemoveItemsFromNetworkViewGroup(string ProjectId, string groupId, IReadOnlyList<EntityRefDto> items)
        {
            // Same flow as the other group removals, applied to network views and network view
            // groups.
            RENVETIX.ElsaTia.UI.ProjectUiSession session = FindOpenProjectSessionByLibraryGuid(ProjectId);
            if (session?.Project == null)
                return new RemoveItemsFromGroupResponse { Status = "failed", ProjectInstanceId = ProjectId, ErrorCode = "item_not_found", ErrorMessage = "The specified project is not known." };

            var violations = new List<ConstraintViolation>();
            // Each network view reference must parse as a GUID and match a project network view,
            // or it adds one violation.
            var resolvedItems = ResolveEntityRefs<NetworkView>(ProjectId, items, UiStrings.Global__Network.UiString(), session.Project.NetworkViews, violations, (n, r) => n.Id == r.guid);
            if (violations.Any()) return new RemoveItemsFromGroupResponse { Status = "failed", ProjectInstanceId = ProjectId, ErrorCode = "item_not_found", ErrorMessage = "One or more network view references could not be resolved.", ConstraintViolations = violations.ToArray() };

            if (!Guid.TryParse(groupId, out Guid gGuid)) return new RemoveItemsFromGroupResponse { Status = "failed", ProjectInstanceId = ProjectId, ErrorCode = "group_not_found", ErrorMessage = $"Group '{groupId}' not found." };
            // The group is looked up in NetworkViewGroups only, so a GUID from another group kind
            // is "group_not_found".
            NetworkViewGroup grp = FindLibraryObjectByGuid(session.Project.NetworkViewGroups, gGuid);
            if (grp == null) return new RemoveItemsFromGroupResponse { Status = "failed", ProjectInstanceId = ProjectId, ErrorCode = "group_not_found", ErrorMessage = $"Group '{groupId}' not found." };

            int removedCount = 0;
            List<EntityRefDto> removedMembers = null;
            ExecuteMcpWrite(session, "remove_networkviews_from_networkview_group", UiStrings.Global__Removing_Networks_from_Network_Group.UiString(),
                wu =>
                {
                    // The removal action runs inside the work unit only after IsValid succeeds.
                    var act = new RENVETIX.ElsaTia.Model.BusinessModel.Groups.NetworkViews.RemoveNetworkViewsFromNetworkViewGroupAction(session, grp) { Items = resolvedItems };
                    if (act.IsValid(wu))
                    {
                        var removed = act.Execute(wu);
                        removedCount = removed.Count();
                        removedMembers = removed.Select(e => new EntityRefDto { Id = e.Id.ToString(), Name = e.Name ?? string.Empty }).ToList();
                    }
                    return WorkOutcome.Success;
                });

            // RemovedItems is empty rather than null when nothing was removed.
            return new RemoveItemsFromGroupResponse { Status = "success", ProjectInstanceId = ProjectId, RequestedCount = items?.Count ?? 0, RemovedCount = removedCount, RemovedItems = removedMembers?.ToArray() ?? Array.Empty<EntityRefDto>() };
        }
        /// <summary>
        /// Lists network views in a project.
        /// </summary>
        /// <param name="ProjectId">The project instance identifier.</param>
        /// <param name="query">The query parameters for pagination and sorting.</param>
        /// <returns>A paginated list of network views.</returns>
        public PaginatedResult<NetworkDto> GetNetworkViews(string ProjectId, ListParams query)
        {
            // Listing is read-only, so no ExecuteMcpWrite call is made here.
            RENVETIX.ElsaTia.UI.ProjectUiSession session = FindOpenProjectSessionByLibraryGuid(ProjectId);
            // An unknown project yields an empty result instead of an error response.
            if (session?.Project == null)
                return new PaginatedResult<NetworkDto>();

            string resolvedProjectId = ProjectId;
            var results = new List<NetworkDto>();
            // A DTO is built for every network view before filtering, so URL, comment and folder
            // path are computed for entries the filters later drop.
            foreach (NetworkView network in session.Project.NetworkViews)
            {
                var dto = new NetworkDto
                {
                    Id = network.Id.ToString(),
                    ProjectInstanceId = resolvedProjectId,
                    Name = network.Name ?? string.Empty,
                    URL = CreateUrl(network, session),
                    Comment = GetEntityComment(network, session, _log),
                    FolderPath = network.Folder?.GetFullName(false) ?? string.Empty,
                    NodeCount = network.Nodes.Count
                };
                // Timestamps are filled before filtering and sorting because the "created_at" sort
                // key reads CreatedAt.
                SetCreationAndModification(network, dto);
                // A network view is kept only when the name, folder and group filters all match;
                // group membership is checked against NetworkViewGroups.
                if (MatchesNameFilter(dto.Name, query.Name) && MatchesFolderFilter(dto.FolderPath, query.FolderPath) && MatchesGroupFilter(network, query.GroupId, session.Project.NetworkViewGroups))
                    results.Add(dto);
            }

            // Only the keys "name" and "created_at" are given to SortList; the name and id
            // selectors passed before the dictionary go along with them.
            SortList(results, query.SortBy, query.SortOrder,
                n => n.Name, n => n.Id,
                new Dictionary<string, Func<NetworkDto, string>> { ["name"] = n => n.Name, ["created_at"] = n => n.CreatedAt });
            // Paging is applied after filtering and sorting, so Offset and Limit count filtered,
            // sorted entries.
            return Paginate(results, query.Offset, query.Limit);
        }
        /// <summary>
        /// Creates a quotation anchored to a source with a supported location payload.
        /// </summary>
        /// <param name="ProjectId">The project instance identifier.</param>
        /// <param name="sourceId">The source identifier.</param>
        /// <param name="location">The explicit locator or match-based location.</param>
        /// <param name="codes">The code names to apply to the quotation.</param>
        /// <param name="comment">The optional quotation comment.</param>
        /// <returns>The create response containing the new quotation and applied codes.</returns>
        public CreateQuotationResponse CreateQuotation(string ProjectId, string sourceId, QuotationRangeDto location, IEnumerable<string> codes, string comment)
        {
            RENVETIX.ElsaTia.UI.ProjectUiSession session = FindOpenProjectSessionByLibraryGuid(ProjectId);
            // An unknown project is reported as "quotation_creation_failed", while a bad or
            // unknown source id gets "source_not_found".
            if (session?.Project == null)
                return CreateFailingCreateQuotationResponse("quotation_creation_failed", "The specified project is not known.");
            if (string.IsNullOrEmpty(sourceId) || !Guid.TryParse(sourceId, out Guid sourceGuid))
                return CreateFailingCreateQuotationResponse("source_not_found", "The specified source could not be found.");

            // Documents are searched first, and the memo collection is searched only when no
            // document has the id; source is whichever matched.
            Document document = session.Project.Documents.FirstOrDefault(d => d.Id == sourceGuid);
            Memo memo = document == null ? session.Project.Memos.FirstOrDefault(m => m.Id == sourceGuid) : null;
            Source source = document ?? (Source)memo;
            if (source == null)
                return CreateFailingCreateQuotationResponse("source_not_found", "The specified source could not be found.");
            // The location check comes after source resolution, so a bad source id is reported
            // even when no location is given.
            if (location == null)
                return CreateFailingCreateQuotationResponse("invalid_location", "No location was provided.");
            // Memo sources need only Start and End to be present, while document sources go
            // through ValidateLocation, whose non-null result is returned to the caller as the
            // failure response.
            if (memo != null)
            {
                if (!location.Start.HasValue || !location.End.HasValue)
                    return CreateFailingCreateQuotationResponse("invalid_location", "Start and End are required for memo quotations.");
            }
            else
            {
                var locError = ValidateLocation(session, source, location);
                if (locError != null)
                    return locError;
            }

            // ignored starts empty so the response has an empty array when no code names are
            // passed back.
            Quotation createdQuotation = null;
            string[] ignored = Array.Empty<string>();
            ExecuteMcpWrite(session, "create_quotation", UiStrings.Global__Creating_Quotation〳Ellipsis〵.UiString(),
                wu =>
                {
                    // A source with no active layer makes the delegate return Failure before any
                    // quotation is created.
                    var layer = source.ActiveLayer();
                    if (layer == null)
                        return WorkOutcome.Failure;

                    // The DTO location is turned into a model location inside the work unit; a
                    // null result also aborts with Failure.
                    ILocation qLocation = BuildQuotationLocation(session, source, location);
                    if (qLocation == null)
                        return WorkOutcome.Failure;

                    // The iterator stays null unless the source is a survey or the location refers
                    // to text, and CreateQuotationAction then receives null.
                    ITextualContentIterator iterator = null;
                    // For survey documents the survey table iterator is used only when Reset
                    // accepts the quotation location; otherwise the iterator stays null.
                    if (source.Medium?.MediaType == MediaContentType.Survey)
                    {
                        // The cast yields null for a memo source, and GetSurveyTable is called
                        // with that value.
                        SurveyTable st = GetSurveyTable(session, source as Document);
                        var surveyIt = st == null ? null : new RENVETIX.ElsaTia.Model.BusinessModel.Surveys.SurveyContentIterator(st);
                        if (surveyIt != null && surveyIt.Reset(qLocation))
                            iterator = surveyIt;
                    }
                    else if (DoesLocationRefersTextlocation(location))
                    {
                        // Text locations get their iterator from the content iterator service,
                        // built from the source medium and the quotation location.
                        var par = new RENVETIX.ElsaTia.Model.Services.Documents.TextualContentIteratorService.Parameters(
                            source.Medium, qLocation);
                        iterator = RENVETIX.ElsaTia.Model.Services.Documents.TextualContentIteratorService.Execute(session, par).Result;
                    }

                    var act = new CreateQuotationAction(session, layer, qLocation, iterator);
                    if (!act.IsValid(wu))
                        return WorkOutcome.Failure;

                    // The quotation is stored before codes are applied, so it is reported even if
                    // later steps add fewer codes.
                    createdQuotation = act.Execute(wu);
                    if (createdQuotation == null)
                        return WorkOutcome.Failure;

                    // Code names are applied only after the quotation exists; whatever
                    // ApplyCodesToQuotation returns is passed back as IgnoredCodes.
                    ignored = ApplyCodesToQuotation(session, wu, createdQuotation, codes).ToArray();

                    // A null or empty comment leaves the quotation without a comment.
                    if (!string.IsNullOrEmpty(comment))
                        AddCommentToEntity(createdQuotation, comment, session, wu);
                    return WorkOutcome.Success;
                });

            // Success is judged by whether a quotation was created, not by the outcome
            // ExecuteMcpWrite returned.
            if (createdQuotation == null)
                return CreateFailingCreateQuotationResponse("quotation_creation_failed", "The quotation could not be created.");

            var codeRefs = new List<EntityRefDto>();
            // The applied codes are read back from IncomingCodes after the write, so they reflect
            // the quotation's actual links rather than the requested names.
            foreach (Tag t in createdQuotation.IncomingCodes)
                codeRefs.Add(new EntityRefDto { Id = t.Id.ToString(), Name = t.Name ?? string.Empty });

            // Content holds the quotation's plain text only for text locations or survey sources;
            // for other media, such as a region in an image, it is an empty string.
            string resultContent = (DoesLocationRefersTextlocation(location) ||
                    source.Medium?.MediaType == MediaContentType.Survey)
                ? (createdQuotation.PlainText ?? string.Empty)
                : string.Empty;
            return new CreateQuotationResponse
            {
                Status = "success",
                ProjectInstanceId = ProjectId,
                QuotationId = createdQuotation.Id.ToString(),
                SourceId = sourceId,
                Content = resultContent,
                Location = BuildQuotationRange(createdQuotation, session),
                Codes = codeRefs,
                IgnoredCodes = ignored,
                URL = CreateUrl(createdQuotation, session)
            };
        }
        /// <summary>
        /// Renames a photo, audio, or video entity.
        /// </summary>
        /// <param name="entityType">The entity type: photo, audio, or video.</param>
        /// <param name="ProjectId">The project instance identifier.</param>
        /// <param name="entityId">The entity identifier.</param>
        /// <param name="newName">The new entity name.</param>
        /// <returns>The rename response containing the updated entity name.</returns>
        public RenameTypedDocumentResponse RenameDocumentTyped(string entityType, string ProjectId, string entityId, string newName)
        {
            // This alias is echoed in every response as ProjectInstanceId.
            string resolvedProjectId = ProjectId;
            RENVETIX.ElsaTia.UI.ProjectUiSession session = FindOpenProjectSessionByLibraryGuid(ProjectId);
            // An unknown project returns "not_found" with the code "entity_not_found", the same
            // pair used for a bad or unmatched entity id.
            if (session?.Project == null)
                return new RenameTypedDocumentResponse { Status = "not_found", ProjectInstanceId = resolvedProjectId, ErrorCode = "entity_not_found", ErrorMessage = $"No open {entityType} document found for project ID '{ProjectId}'." };
            if (!Guid.TryParse(entityId, out Guid eid))
                return new RenameTypedDocumentResponse { Status = "not_found", ProjectInstanceId = resolvedProjectId, ErrorCode = "entity_not_found", ErrorMessage = $"Invalid entity ID '{entityId}'." };
            // entityType must be exactly "photo", "audio" or "video"; any other value, or a
            // document whose media type differs (for example an audio document's id sent with
            // "photo"), resolves to null.
            Document doc = entityType switch
            {
                "photo" => session.Project.Documents.FirstOrDefault(d => d.Id == eid && d.Medium?.MediaType == MediaContentType.Image),
                "audio" => session.Project.Documents.FirstOrDefault(d => d.Id == eid && d.Medium?.MediaType == MediaContentType.Audio),
                "video" => session.Project.Documents.FirstOrDefault(d => d.Id == eid && d.Medium?.MediaType == MediaContentType.Video),
                _ => null
            };
            if (doc == null)
                return new RenameTypedDocumentResponse { Status = "not_found", ProjectInstanceId = resolvedProjectId, ErrorCode = "entity_not_found", ErrorMessage = $"No {entityType} document found with id '{entityId}'." };
            // The UI label is built from the entityType string the caller passed.
            ExecuteMcpWrite(session, "rename_document",
                $"Renaming {entityType}...".UiString(),
                wu =>
                {
                    var rename = new RENVETIX.ElsaTia.Model.BusinessModel.Documents.RenameDocumentAction(session, doc) { Name = newName };
                    // The work outcome is Success only when the action is valid and Execute
                    // returns true.
                    return rename.IsValid(wu) && rename.Execute(wu) ? WorkOutcome.Success : WorkOutcome.Failure;
                });
            // The name is read back from the document after the write, so if the rename did not
            // happen the old name is returned, still with status "success".
            string updatedName = doc.Name ?? string.Empty;
            return new RenameTypedDocumentResponse { Status = "success", ProjectInstanceId = resolvedProjectId, EntityId = entityId, EntityType = entityType, EntityName = updatedName, URL = CreateUrl(doc, session) };
        }

        /// <summary>
        /// Resolves each reference in <paramref name="items"/> against <paramref name="pool"/>;
        /// every reference that is not a GUID or matches nothing adds one entry to
        /// <paramref name="violations"/>.
        /// </summary>
        private static List<T> ResolveEntityRefs<T>(string ProjectId, IReadOnlyList<EntityRefDto> items, UiString typeName, IEnumerable<T> pool, List<ConstraintViolation> violations, Func<T, (EntityRefDto item, Guid guid), bool> matches) where T : class
        {
            var resolved = new List<T>();
            // A null items list is treated as empty, giving no violations and an empty result.
            foreach (EntityRefDto item in items ?? Array.Empty<EntityRefDto>())
            {
                // A null reference or an Id that does not parse as a GUID yields no match; the
                // matcher is called only with a parsed GUID, and the first pool object it accepts
                // is used.
                T match = Guid.TryParse(item?.Id, out Guid guid) ? pool.FirstOrDefault(e => matches(e, (item, guid))) : null;
                // A failed reference records its raw Id (empty when null) as Param, so each bad
                // reference adds exactly one violation.
                if (match == null)
                    violations.Add(new ConstraintViolation { Param = item?.Id ?? string.Empty, Message = $"{typeName} '{item?.Id}' not found in project '{ProjectId}'." });
                else
                    resolved.Add(match);
            }
            // The resolved list keeps the input order, and a reference given twice adds the same
            // object twice.
            return resolved;
        }

        /// <summary>
        /// Returns the object of <paramref name="pool"/> with the id <paramref name="guid"/>, or null.
        /// </summary>
        private static T FindLibraryObjectByGuid<T>(IEnumerable<T> pool, Guid guid) where T : Entity
        {
            // Scans the pool in order and returns the first entity whose Id equals the GUID.
            return pool.FirstOrDefault(e => e.Id == guid);
        }
    }
}
