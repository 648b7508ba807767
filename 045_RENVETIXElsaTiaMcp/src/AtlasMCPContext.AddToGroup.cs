/*
 * Adds existing documents, memos, codes or network views to a non-smart group of an open project
 * and reports what changed. The request is checked in a fixed order: the open session, the entity
 * type, the group id, then the group itself, and then every entity id. The first failure returns
 * an error response through CreateFailingAddToGroupResponse, before any write starts. Only after
 * every id resolves does the matching add action run inside ExecuteMcpWrite. The success response
 * is then built from the items that action returned.
 */
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Core.Common;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups.Documents;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups.Memos;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups.Tags;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups.NetworkViews;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.UI;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RENVETIX.ElsaTia.Mcp;

/// <summary>
/// Implementation of <see cref="IAtlasMCPContext"/> that uses the live ATLAS.ti application context.
/// </summary>
public sealed partial class AtlasMCPContext : IAtlasMCPContext
{
    /// <summary>
    /// Adds existing project entities to an existing group.
    /// </summary>
    /// <param name="projectId">Project library GUID.</param>
    /// <param name="entityType">Entity type discriminator.</param>
    /// <param name="groupId">Target group GUID.</param>
    /// <param name="entityIds">Entity GUID strings to add.</param>
    /// <returns>Add-to-group response DTO.</returns>
    public AddToGroupResponse AddToGroup(
        string projectId,
        string entityType,
        string groupId,
        IEnumerable<string> entityIds)
    {
        // A missing session and a session without a loaded project both produce the same
        // "group_not_found" error code, with a message naming the project id.
        var session = FindOpenProjectSessionByLibraryGuid(projectId);
        if (session?.Project is null)
        {
            return CreateFailingAddToGroupResponse(
                "group_not_found",
                $"No open project found for id '{projectId}'.",
                projectId);
        }

        var project = session.Project;
        // Null becomes empty, and the value is trimmed and lowercased, so " Memo " becomes "memo"
        // and null becomes "", which then fails as invalid_type.
        var normalizedType = (entityType ?? string.Empty).Trim().ToLowerInvariant();
        // Because only these four values get past this check, the switch's default branch below
        // can only be reached by "network".
        if (normalizedType is not ("document" or "memo" or "code" or "network"))
        {
            return CreateFailingAddToGroupResponse(
                "invalid_type",
                $"Unknown entity_type '{entityType}'. Valid values: document, memo, code, network.",
                projectId);
        }

        // An unparseable group id gets the same "group_not_found" code as a well-formed id that
        // matches no group.
        if (!Guid.TryParse(groupId, out var gid))
        {
            return CreateFailingAddToGroupResponse(
                "group_not_found",
                $"No group found with id '{groupId}'.",
                projectId);
        }

        // The ids are materialized once so each branch loops over a stable list, and a null
        // sequence is treated as empty. With no ids, the resolve loop is skipped and the write
        // still runs with an empty Items list.
        var entityIdList = (entityIds ?? Enumerable.Empty<string>()).ToList();
        // Code is mapped to the Tag and TagGroup collections; the four branches share the same
        // shape: find the group, reject smart groups, resolve ids, write, then build the response.
        switch (normalizedType)
        {
            case "document":
            {
                // The lookup covers only document groups, so the GUID of a memo, code or network
                // group yields "group_not_found" here.
                var grp = project.DocumentGroups.FirstOrDefault(g => g.Id == gid);
                if (grp is null)
                    return CreateFailingAddToGroupResponse("group_not_found", $"No document group found with id '{groupId}'.", projectId);
                // Smart groups are refused before any entity id is examined, so a smart group with
                // bad ids reports "smart_group".
                if (grp.IsSmart)
                    return CreateFailingAddToGroupResponse("smart_group", $"Group '{grp.Name}' is a smart group and cannot be modified directly.", projectId);

                // Every id is resolved before the write so that the first bad id aborts the whole
                // request and nothing is added.
                var resolvedItems = new List<Document>();
                foreach (var s in entityIdList)
                {
                    // A string that is not a GUID is reported as "entity_not_found", not as a
                    // format error.
                    if (!Guid.TryParse(s, out var eid))
                        return CreateFailingAddToGroupResponse("entity_not_found", $"'{s}' is not a valid entity id.", projectId);
                    var d = project.Documents.FirstOrDefault(d => d.Id == eid);
                    if (d is null)
                    {
                        // The other three collections are scanned only to pick the error code. For
                        // example, a memo's GUID passed here yields "type_mismatch", while an
                        // unknown GUID yields "entity_not_found".
                        var code = project.Memos.Any(m => m.Id == eid) || project.Tags.Any(t => t.Id == eid) || project.NetworkViews.Any(n => n.Id == eid)
                            ? "type_mismatch" : "entity_not_found";
                        return CreateFailingAddToGroupResponse(code, $"Entity '{s}' was not found as a document.", projectId);
                    }
                    // An id listed twice is resolved twice, so it appears twice in resolvedItems
                    // and counts twice in resolvedItems.Count below.
                    resolvedItems.Add(d);
                }

                // These defaults stand if the delegate does not assign them, for example when the
                // action is not valid, giving AddedCount 0 and an empty AddedMembers list.
                var addedCount = 0;
                IEnumerable<Document> added = new List<Document>();
                // The delegate writes the captured added and addedCount variables, which the
                // response below reads after ExecuteMcpWrite returns. The work runs under the
                // "add_to_group" operation name with a localized progress label.
                ExecuteMcpWrite(session, "add_to_group", UiStrings.Global__Adding_to_Group〳Ellipsis〵.UiString(), wu =>
                {
                    var action = new AddDocumentsToDocumentGroupAction(session, grp) { Items = resolvedItems };
                    // When IsValid is false, nothing is executed, yet the outcome is still Succeed
                    // and the caller still receives Status "success".
                    if (action.IsValid(wu))
                    {
                        added = action.Execute(wu);
                        // addedCount comes from the items Execute returned, not from the requested
                        // list, so items the action skipped are not counted.
                        addedCount = added.Count();
                    }
                    return AsyncWorkUnit.WorkOutcome.Succeed;
                });

                // MemberCount is read from the group after the write. AlreadyMemberCount is the
                // resolved count minus the added count; for example, 5 resolved ids with 3 added
                // gives 2.
                return new AddToGroupResponse
                {
                    Status = "success",
                    ProjectInstanceId = projectId,
                    GroupId = grp.Id.ToString(),
                    GroupName = grp.Name ?? string.Empty,
                    EntityType = normalizedType,
                    MemberCount = grp.AllEntities.Count(),
                    AddedCount = addedCount,
                    AlreadyMemberCount = resolvedItems.Count - addedCount,
                    AddedMembers = added.Select(d => new EntityRefDto { Id = d.Id.ToString(), Name = d.Name ?? string.Empty }).ToList()
                };
            }

            case "memo":
            {
                // This mirrors the document branch, but the lookup is limited to memo groups.
                var grp = project.MemoGroups.FirstOrDefault(g => g.Id == gid);
                if (grp is null)
                    return CreateFailingAddToGroupResponse("group_not_found", $"No memo group found with id '{groupId}'.", projectId);
                if (grp.IsSmart)
                    return CreateFailingAddToGroupResponse("smart_group", $"Group '{grp.Name}' is a smart group and cannot be modified directly.", projectId);

                var resolvedItems = new List<Memo>();
                foreach (var s in entityIdList)
                {
                    if (!Guid.TryParse(s, out var eid))
                        return CreateFailingAddToGroupResponse("entity_not_found", $"'{s}' is not a valid entity id.", projectId);
                    var m = project.Memos.FirstOrDefault(m => m.Id == eid);
                    if (m is null)
                    {
                        // For memos, the type-mismatch probe checks documents, codes and network
                        // views.
                        var code = project.Documents.Any(d => d.Id == eid) || project.Tags.Any(t => t.Id == eid) || project.NetworkViews.Any(n => n.Id == eid)
                            ? "type_mismatch" : "entity_not_found";
                        return CreateFailingAddToGroupResponse(code, $"Entity '{s}' was not found as a memo.", projectId);
                    }
                    resolvedItems.Add(m);
                }

                var addedCount = 0;
                IEnumerable<Memo> added = new List<Memo>();
                ExecuteMcpWrite(session, "add_to_group", UiStrings.Global__Adding_to_Group〳Ellipsis〵.UiString(), wu =>
                {
                    // The memo-specific action receives the fully resolved list, and its result
                    // feeds addedCount and AddedMembers below.
                    var action = new AddMemosToMemoGroupAction(session, grp) { Items = resolvedItems };
                    if (action.IsValid(wu))
                    {
                        added = action.Execute(wu);
                        addedCount = added.Count();
                    }
                    return AsyncWorkUnit.WorkOutcome.Succeed;
                });

                return new AddToGroupResponse
                {
                    Status = "success",
                    ProjectInstanceId = projectId,
                    GroupId = grp.Id.ToString(),
                    GroupName = grp.Name ?? string.Empty,
                    EntityType = normalizedType,
                    MemberCount = grp.AllEntities.Count(),
                    AddedCount = addedCount,
                    AlreadyMemberCount = resolvedItems.Count - addedCount,
                    AddedMembers = added.Select(m => new EntityRefDto { Id = m.Id.ToString(), Name = m.Name ?? string.Empty }).ToList()
                };
            }

            case "code":
            {
                // The "code" type is backed by the project's Tags and TagGroups collections.
                var grp = project.TagGroups.FirstOrDefault(g => g.Id == gid);
                if (grp is null)
                    return CreateFailingAddToGroupResponse("group_not_found", $"No code group found with id '{groupId}'.", projectId);
                if (grp.IsSmart)
                    return CreateFailingAddToGroupResponse("smart_group", $"Group '{grp.Name}' is a smart group and cannot be modified directly.", projectId);

                var resolvedItems = new List<Tag>();
                foreach (var s in entityIdList)
                {
                    if (!Guid.TryParse(s, out var eid))
                        return CreateFailingAddToGroupResponse("entity_not_found", $"'{s}' is not a valid entity id.", projectId);
                    var t = project.Tags.FirstOrDefault(t => t.Id == eid);
                    if (t is null)
                    {
                        // A document, memo or network view GUID given as a code is reported as
                        // "type_mismatch".
                        var code = project.Documents.Any(d => d.Id == eid) || project.Memos.Any(m => m.Id == eid) || project.NetworkViews.Any(n => n.Id == eid)
                            ? "type_mismatch" : "entity_not_found";
                        return CreateFailingAddToGroupResponse(code, $"Entity '{s}' was not found as a code.", projectId);
                    }
                    resolvedItems.Add(t);
                }

                var addedCount = 0;
                IEnumerable<Tag> added = new List<Tag>();
                ExecuteMcpWrite(session, "add_to_group", UiStrings.Global__Adding_to_Group〳Ellipsis〵.UiString(), wu =>
                {
                    // As in the other branches, an invalid action leaves the defaults of zero
                    // added and an empty list.
                    var action = new AddTagsToTagGroupAction(session, grp) { Items = resolvedItems };
                    if (action.IsValid(wu))
                    {
                        added = action.Execute(wu);
                        addedCount = added.Count();
                    }
                    return AsyncWorkUnit.WorkOutcome.Succeed;
                });

                return new AddToGroupResponse
                {
                    Status = "success",
                    ProjectInstanceId = projectId,
                    GroupId = grp.Id.ToString(),
                    GroupName = grp.Name ?? string.Empty,
                    EntityType = normalizedType,
                    MemberCount = grp.AllEntities.Count(),
                    AddedCount = addedCount,
                    AlreadyMemberCount = resolvedItems.Count - addedCount,
                    AddedMembers = added.Select(t => new EntityRefDto { Id = t.Id.ToString(), Name = t.Name ?? string.Empty }).ToList()
                };
            }

            // Only "network" reaches this branch, since the type check above rejects every other
            // value.
            default:
            {
                // Network groups are looked up in NetworkViewGroups, so a GUID from any other
                // group collection fails here as "group_not_found".
                var grp = project.NetworkViewGroups.FirstOrDefault(g => g.Id == gid);
                if (grp is null)
                    return CreateFailingAddToGroupResponse("group_not_found", $"No network group found with id '{groupId}'.", projectId);
                if (grp.IsSmart)
                    return CreateFailingAddToGroupResponse("smart_group", $"Group '{grp.Name}' is a smart group and cannot be modified directly.", projectId);

                var resolvedItems = new List<NetworkView>();
                foreach (var s in entityIdList)
                {
                    if (!Guid.TryParse(s, out var eid))
                        return CreateFailingAddToGroupResponse("entity_not_found", $"'{s}' is not a valid entity id.", projectId);
                    var n = project.NetworkViews.FirstOrDefault(n => n.Id == eid);
                    if (n is null)
                    {
                        // For network views, the probe checks documents, memos and tags to tell a
                        // mismatch from an unknown id.
                        var code = project.Documents.Any(d => d.Id == eid) || project.Memos.Any(m => m.Id == eid) || project.Tags.Any(t => t.Id == eid)
                            ? "type_mismatch" : "entity_not_found";
                        return CreateFailingAddToGroupResponse(code, $"Entity '{s}' was not found as a network view.", projectId);
                    }
                    resolvedItems.Add(n);
                }

                var addedCount = 0;
                IEnumerable<NetworkView> added = new List<NetworkView>();
                ExecuteMcpWrite(session, "add_to_group", UiStrings.Global__Adding_to_Group〳Ellipsis〵.UiString(), wu =>
                {
                    // The network-view action receives every resolved view, and only the views it
                    // returns are reported as added.
                    var action = new AddNetworkViewsToNetworkViewGroupAction(session, grp) { Items = resolvedItems };
                    if (action.IsValid(wu))
                    {
                        added = action.Execute(wu);
                        addedCount = added.Count();
                    }
                    return AsyncWorkUnit.WorkOutcome.Succeed;
                });

                // The response has the same fields as the other branches, with EntityType reported
                // as "network".
                return new AddToGroupResponse
                {
                    Status = "success",
                    ProjectInstanceId = projectId,
                    GroupId = grp.Id.ToString(),
                    GroupName = grp.Name ?? string.Empty,
                    EntityType = normalizedType,
                    MemberCount = grp.AllEntities.Count(),
                    AddedCount = addedCount,
                    AlreadyMemberCount = resolvedItems.Count - addedCount,
                    AddedMembers = added.Select(m => new EntityRefDto { Id = m.Id.ToString(), Name = m.Name ?? string.Empty }).ToList()
                };
            }
        }
    }
}
