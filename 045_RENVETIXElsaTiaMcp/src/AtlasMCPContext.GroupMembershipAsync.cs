/*
 * Adds entities to, or removes them from, a manually maintained group in an open project, for
 * documents, memos, codes (held as tags) and network views. Both methods follow the same path:
 * find the open project session, normalize the entity type, parse the group id, look the group up
 * only in that type's group collection, refuse smart groups, then resolve every requested id
 * before any change is made. The resolved list goes to a type-specific group action inside one
 * ExecuteMcpWrite callback, and counts captured in that callback feed the response. Every failure
 * returns early with a typed code such as group_not_found, invalid_type, smart_group,
 * type_mismatch or entity_not_found, so once validation fails nothing is written.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups.Documents;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups.Memos;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups.NetworkViews;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups.Tags;
using RENVETIX.ElsaTia.Model.BusinessModel.Tags;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia.Mcp;

public sealed partial class AtlasMCPContext : IAtlasMCPContext
{
    /// <summary>
    /// Add objects to an Object Group.
    /// Unified version that handles document, memo, code, and network types.
    /// </summary>
    public async Task<AddToGroupResponse> AddToGroupAsync(
        string projectId,
        string entityType,
        string groupId,
        IEnumerable<string> entityIds,
        CancellationToken cancellationToken)
    {
        // The project id is matched against an open session through its library GUID. An unknown
        // or closed project yields no session, and a session whose Project is null is handled the
        // same way.
        var session = FindOpenProjectSessionByLibraryGuid(projectId);
        if (session?.Project == null)
        {
            // A missing project has no code of its own: it is reported as group_not_found, with a
            // message that names the project id rather than a group id.
            return CreateFailingAddToGroupResponse(
                "group_not_found",
                $"No open project found for id '{projectId}'.",
                projectId);
        }

        var project = session.Project;

        // Validate entity type
        var normalizedType = (entityType ?? string.Empty).Trim().ToLowerInvariant();
        // The normalization on the line above ignores case and surrounding whitespace, so " Memo "
        // passes as memo. A null entity_type becomes the empty string and is rejected here before
        // any group is looked up.
        if (normalizedType != "document" && normalizedType != "memo" && normalizedType != "code" && normalizedType != "network")
        {
            return CreateFailingAddToGroupResponse(
                "invalid_type",
                $"Unknown entity_type '{entityType}'. Valid values: document, memo, code, network.",
                projectId);
        }

        // Resolve group by type
        if (!Guid.TryParse(groupId, out var gid))
        {
            // A group id that is not a GUID cannot match any group, so it fails with
            // group_not_found before any group collection is searched.
            return CreateFailingAddToGroupResponse(
                "group_not_found",
                $"No group found with id '{groupId}'.",
                projectId);
        }

        // A null id list is treated as empty. An empty list passes validation and still reaches
        // the write step with no items. ToList also fixes the sequence, so it is enumerated only
        // once.
        var entityIdList = (entityIds ?? Enumerable.Empty<string>()).ToList();
        // Declared outside the switch so the success response after it can read the group that the
        // chosen branch resolved.
        Group? grp;
        // Set only inside the write callback. It stays 0 when the action rejects the batch.
        int addedCount = 0;

        switch (normalizedType)
        {
            case "document":
            {
                // Only document groups are searched. The id of a memo, code or network group sent
                // with entity_type document therefore fails with group_not_found, not with a type
                // error.
                grp = project.DocumentGroups.FirstOrDefault(g => g.Id == gid);
                if (grp == null)
                {
                    return CreateFailingAddToGroupResponse(
                        "group_not_found",
                        $"No document group found with id '{groupId}'.",
                        projectId);
                }

                // Smart groups are refused before any entity id is checked, so a request against a
                // smart group returns smart_group even if its ids are also bad.
                if (grp.IsSmart)
                {
                    return CreateFailingAddToGroupResponse(
                        "smart_group",
                        $"Group '{grp.Name}' is a smart group and cannot be modified directly.",
                        projectId);
                }

                // Pre-validate every id before the write step; mismatched entity
                // types are rejected with a typed code.
                var resolvedItems = new List<Document>();
                foreach (var rawId in entityIdList)
                {
                    // Validation stops at the first failing id: for ids [a, b, c] where b is not a
                    // GUID, the call returns on b, c is never examined, and nothing is written.
                    if (!Guid.TryParse(rawId, out var eid))
                    {
                        return CreateFailingAddToGroupResponse(
                            "entity_not_found",
                            $"'{rawId}' is not a valid entity id.",
                            projectId);
                    }

                    var doc = project.Documents.FirstOrDefault(d => d.Id == eid);
                    if (doc == null)
                    {
                        // These scans run only after the document lookup fails, and they only
                        // decide which code is returned. An id naming a memo, tag or network view
                        // gives type_mismatch, and any other id gives entity_not_found. Both
                        // messages use the same text.
                        if (project.Memos.Any(m => m.Id == eid) ||
                            project.Tags.Any(t => t.Id == eid) ||
                            project.NetworkViews.Any(n => n.Id == eid))
                        {
                            return CreateFailingAddToGroupResponse(
                                "type_mismatch",
                                $"Entity '{rawId}' was not found as a document.",
                                projectId);
                        }
                        return CreateFailingAddToGroupResponse(
                            "entity_not_found",
                            $"Entity '{rawId}' was not found as a document.",
                            projectId);
                    }
                    // Items are kept in request order. An id listed twice is resolved twice and
                    // appears twice in the list given to the action.
                    resolvedItems.Add(doc);
                }

                // addedCount and grp are captured by the lambda, and addedCount is read after
                // ExecuteMcpWrite returns, so the response depends on the callback having run by
                // then.
                ExecuteMcpWrite(session, "add_to_group", UiStrings.Global__Adding_to_Group〳Ellipsis〵.UiString(), wu =>
                {
                    // grp was found in DocumentGroups, and the DocumentGroup cast relies on that
                    // lookup.
                    var action = new AddDocumentsToDocumentGroupAction(session, (DocumentGroup)grp)
                    { Items = resolvedItems };
                    // When IsValid rejects the batch, nothing is executed and the callback still
                    // returns Succeeded. The caller then receives a success response with
                    // AddedCount 0.
                    if (action.IsValid(wu))
                    {
                        var added = action.Execute(wu);
                        // Counts what Execute returns, not the number of requested ids. For
                        // example, with 3 ids of which the action returns 2, AddedCount is 2.
                        addedCount = added.Count();
                    }
                    return WorkUnit.WorkOutcome.Succeeded;
                });

                break;
            }
            case "memo":
            {
                // Memo branch: the same sequence as the document branch, run against MemoGroups
                // and the project's Memos collection.
                grp = project.MemoGroups.FirstOrDefault(g => g.Id == gid);
                if (grp == null)
                {
                    return CreateFailingAddToGroupResponse(
                        "group_not_found",
                        $"No memo group found with id '{groupId}'.",
                        projectId);
                }

                if (grp.IsSmart)
                {
                    return CreateFailingAddToGroupResponse(
                        "smart_group",
                        $"Group '{grp.Name}' is a smart group and cannot be modified directly.",
                        projectId);
                }

                var resolvedItems = new List<Memo>();
                foreach (var rawId in entityIdList)
                {
                    if (!Guid.TryParse(rawId, out var eid))
                    {
                        return CreateFailingAddToGroupResponse(
                            "entity_not_found",
                            $"'{rawId}' is not a valid entity id.",
                            projectId);
                    }

                    // A memo id is resolved only from Memos. The fallback below checks documents,
                    // tags and network views so that the wrong kind can be reported as
                    // type_mismatch.
                    var memo = project.Memos.FirstOrDefault(m => m.Id == eid);
                    if (memo == null)
                    {
                        if (project.Documents.Any(d => d.Id == eid) ||
                            project.Tags.Any(t => t.Id == eid) ||
                            project.NetworkViews.Any(n => n.Id == eid))
                        {
                            return CreateFailingAddToGroupResponse(
                                "type_mismatch",
                                $"Entity '{rawId}' was not found as a memo.",
                                projectId);
                        }
                        return CreateFailingAddToGroupResponse(
                            "entity_not_found",
                            $"Entity '{rawId}' was not found as a memo.",
                            projectId);
                    }
                    resolvedItems.Add(memo);
                }

                ExecuteMcpWrite(session, "add_to_group", UiStrings.Global__Adding_to_Group〳Ellipsis〵.UiString(), wu =>
                {
                    // Only the action type and the MemoGroup cast differ from the document branch.
                    // The IsValid gate and the count capture work the same way.
                    var action = new AddMemosToMemoGroupAction(session, (MemoGroup)grp)
                    { Items = resolvedItems };
                    if (action.IsValid(wu))
                    {
                        var added = action.Execute(wu);
                        addedCount = added.Count();
                    }
                    return WorkUnit.WorkOutcome.Succeeded;
                });

                break;
            }
            case "code":
            {
                // entity_type code maps to TagGroups and the project's Tags collection, while the
                // messages keep the word code.
                grp = project.TagGroups.FirstOrDefault(g => g.Id == gid);
                if (grp == null)
                {
                    return CreateFailingAddToGroupResponse(
                        "group_not_found",
                        $"No code group found with id '{groupId}'.",
                        projectId);
                }

                if (grp.IsSmart)
                {
                    return CreateFailingAddToGroupResponse(
                        "smart_group",
                        $"Group '{grp.Name}' is a smart group and cannot be modified directly.",
                        projectId);
                }

                var resolvedItems = new List<Tag>();
                foreach (var rawId in entityIdList)
                {
                    if (!Guid.TryParse(rawId, out var eid))
                    {
                        return CreateFailingAddToGroupResponse(
                            "entity_not_found",
                            $"'{rawId}' is not a valid entity id.",
                            projectId);
                    }

                    var tag = project.Tags.FirstOrDefault(t => t.Id == eid);
                    if (tag == null)
                    {
                        // A tag id sent as code is found by the lookup above. Only documents,
                        // memos and network views reach this type_mismatch check.
                        if (project.Documents.Any(d => d.Id == eid) ||
                            project.Memos.Any(m => m.Id == eid) ||
                            project.NetworkViews.Any(n => n.Id == eid))
                        {
                            return CreateFailingAddToGroupResponse(
                                "type_mismatch",
                                $"Entity '{rawId}' was not found as a code.",
                                projectId);
                        }
                        return CreateFailingAddToGroupResponse(
                            "entity_not_found",
                            $"Entity '{rawId}' was not found as a code.",
                            projectId);
                    }
                    resolvedItems.Add(tag);
                }

                ExecuteMcpWrite(session, "add_to_group", UiStrings.Global__Adding_to_Group〳Ellipsis〵.UiString(), wu =>
                {
                    // The TagGroup cast relies on grp having come from TagGroups. An action that
                    // IsValid rejects leaves addedCount at 0.
                    var action = new AddTagsToTagGroupAction(session, (TagGroup)grp)
                    { Items = resolvedItems };
                    if (action.IsValid(wu))
                    {
                        var added = action.Execute(wu);
                        addedCount = added.Count();
                    }
                    return WorkUnit.WorkOutcome.Succeeded;
                });

                break;
            }
            case "network":
            {
                // Network branch: groups come from NetworkViewGroups and members from
                // NetworkViews. Smart-group refusal and id resolution follow the other branches.
                grp = project.NetworkViewGroups.FirstOrDefault(g => g.Id == gid);
                if (grp == null)
                {
                    return CreateFailingAddToGroupResponse(
                        "group_not_found",
                        $"No network group found with id '{groupId}'.",
                        projectId);
                }

                if (grp.IsSmart)
                {
                    return CreateFailingAddToGroupResponse(
                        "smart_group",
                        $"Group '{grp.Name}' is a smart group and cannot be modified directly.",
                        projectId);
                }

                var resolvedItems = new List<NetworkView>();
                foreach (var rawId in entityIdList)
                {
                    if (!Guid.TryParse(rawId, out var eid))
                    {
                        return CreateFailingAddToGroupResponse(
                            "entity_not_found",
                            $"'{rawId}' is not a valid entity id.",
                            projectId);
                    }

                    var nv = project.NetworkViews.FirstOrDefault(n => n.Id == eid);
                    if (nv == null)
                    {
                        // The other three collections are scanned here only to choose between
                        // type_mismatch and entity_not_found for an id that is not a network view.
                        if (project.Documents.Any(d => d.Id == eid) ||
                            project.Memos.Any(m => m.Id == eid) ||
                            project.Tags.Any(t => t.Id == eid))
                        {
                            return CreateFailingAddToGroupResponse(
                                "type_mismatch",
                                $"Entity '{rawId}' was not found as a network view.",
                                projectId);
                        }
                        return CreateFailingAddToGroupResponse(
                            "entity_not_found",
                            $"Entity '{rawId}' was not found as a network view.",
                            projectId);
                    }
                    resolvedItems.Add(nv);
                }

                ExecuteMcpWrite(session, "add_to_group", UiStrings.Global__Adding_to_Group〳Ellipsis〵.UiString(), wu =>
                {
                    // The NetworkViewGroup cast relies on the lookup in NetworkViewGroups. The
                    // added items are counted exactly as in the other branches.
                    var action = new AddNetworkViewsToNetworkViewGroupAction(session, (NetworkViewGroup)grp)
                    { Items = resolvedItems };
                    if (action.IsValid(wu))
                    {
                        var added = action.Execute(wu);
                        addedCount = added.Count();
                    }
                    return WorkUnit.WorkOutcome.Succeeded;
                });

                break;
            }
            default:
                // Returning here means every path that leaves the switch has assigned grp, which
                // lets the code after the switch dereference it.
                return CreateFailingAddToGroupResponse(
                    "invalid_type",
                    $"Unknown entity_type '{entityType}'.",
                    projectId);
        }

        // Counted from grp.AllEntities after ExecuteMcpWrite, so the total describes the group
        // after the change, not before it.
        var memberCount = grp.AllEntities.Count();

        // Status is success on every path that gets this far, even when AddedCount is 0. GroupName
        // falls back to an empty string when the group has no name.
        return new AddToGroupResponse
        {
            Status = "success",
            ProjectInstanceId = projectId,
            GroupId = grp.Id.ToString(),
            GroupName = grp.Name ?? string.Empty,
            EntityType = normalizedType,
            MemberCount = memberCount,
            AddedCount = addedCount,
        };
    }

    /// <summary>
    /// Remove objects from an Object Group — inverse of the add-to-group
    /// write method. An id that resolves to an object of another type yields
    /// type_mismatch; an unknown id yields entity_not_found. Smart groups yield a
    /// typed smart_group failure. Resolved ids that were not members are counted in
    /// NotMemberCount. The whole call is one write step.
    /// </summary>
    public async Task<RemoveFromGroupResponse> RemoveFromGroupAsync(
        string projectId,
        string entityType,
        string groupId,
        IEnumerable<string> entityIds,
        CancellationToken cancellationToken)
    {
        // The project, type and group checks repeat those of AddToGroupAsync step by step, with
        // the same codes and messages, but they build RemoveFromGroupResponse failures.
        var session = FindOpenProjectSessionByLibraryGuid(projectId);
        if (session?.Project == null)
        {
            return CreateFailingRemoveFromGroupResponse(
                "group_not_found",
                $"No open project found for id '{projectId}'.",
                projectId);
        }

        var project = session.Project;

        // Validate entity type
        var normalizedType = (entityType ?? string.Empty).Trim().ToLowerInvariant();
        // As in the add path, the check runs on the trimmed lower-case value, and a null
        // entity_type ends here as invalid_type.
        if (normalizedType != "document" && normalizedType != "memo" && normalizedType != "code" && normalizedType != "network")
        {
            return CreateFailingRemoveFromGroupResponse(
                "invalid_type",
                $"Unknown entity_type '{entityType}'. Valid values: document, memo, code, network.",
                projectId);
        }

        // Resolve group by type
        if (!Guid.TryParse(groupId, out var gid))
        {
            return CreateFailingRemoveFromGroupResponse(
                "group_not_found",
                $"No group found with id '{groupId}'.",
                projectId);
        }

        // As in the add path, a null list becomes empty. An empty list reaches the remove action
        // with no items and gives RemovedCount 0 and NotMemberCount 0.
        var entityIdList = (entityIds ?? Enumerable.Empty<string>()).ToList();
        Group? grp;
        // Set from resolvedItems.Count after validation. It counts resolved ids including repeats,
        // not distinct entities.
        int resolvedCount = 0;
        int removedCount = 0;
        // Starts empty, so the response carries an empty list rather than null when nothing is
        // removed.
        var removedMembers = new List<EntityRefDto>();

        switch (normalizedType)
        {
            case "document":
            {
                // Only document groups are searched, so a group of another kind fails with
                // group_not_found.
                grp = project.DocumentGroups.FirstOrDefault(g => g.Id == gid);
                if (grp == null)
                {
                    return CreateFailingRemoveFromGroupResponse(
                        "group_not_found",
                        $"No document group found with id '{groupId}'.",
                        projectId);
                }

                // A smart group is refused before any entity id is parsed, matching the add path.
                if (grp.IsSmart)
                {
                    return CreateFailingRemoveFromGroupResponse(
                        "smart_group",
                        $"Group '{grp.Name}' is a smart group and cannot be modified directly.",
                        projectId);
                }

                var resolvedItems = new List<Document>();
                foreach (var rawId in entityIdList)
                {
                    if (!Guid.TryParse(rawId, out var eid))
                    {
                        return CreateFailingRemoveFromGroupResponse(
                            "entity_not_found",
                            $"'{rawId}' is not a valid entity id.",
                            projectId);
                    }

                    // The document collection is searched first. The other three collections are
                    // consulted only to pick the error code when this lookup fails.
                    var doc = project.Documents.FirstOrDefault(d => d.Id == eid);
                    if (doc == null)
                    {
                        if (project.Memos.Any(m => m.Id == eid) ||
                            project.Tags.Any(t => t.Id == eid) ||
                            project.NetworkViews.Any(n => n.Id == eid))
                        {
                            return CreateFailingRemoveFromGroupResponse(
                                "type_mismatch",
                                $"Entity '{rawId}' was not found as a document.",
                                projectId);
                        }
                        return CreateFailingRemoveFromGroupResponse(
                            "entity_not_found",
                            $"Entity '{rawId}' was not found as a document.",
                            projectId);
                    }
                    resolvedItems.Add(doc);
                }
                // Taken before the write, so it reflects the validated request regardless of what
                // the action later returns.
                resolvedCount = resolvedItems.Count;

                // Unlike the add path, there is no IsValid call here: Execute is invoked directly
                // with every resolved item.
                ExecuteMcpWrite(session, "remove_from_group", UiStrings.Global__Removing_from_Group〳Ellipsis〵.UiString(), wu =>
                {
                    // The remove action receives all resolved items. Only the items it returns are
                    // counted and listed as removed, so non-members drop out here rather than in
                    // validation.
                    var removed = new RemoveDocumentsFromDocumentGroupAction(session, (DocumentGroup)grp) { Items = resolvedItems }
                        .Execute(wu);
                    // Counted from the returned sequence. An id that was resolved but not a member
                    // lowers this count relative to resolvedCount.
                    removedCount = removed.Count();
                    // Removed members are listed from what the action returned, not from the
                    // request. A null name becomes an empty title.
                    removedMembers = removed
                        .Select(e => new EntityRefDto { Id = e.Id.ToString(), Name = e.Name ?? string.Empty })
                        .ToList();
                    return WorkUnit.WorkOutcome.Succeeded;
                });

                break;
            }
            case "memo":
            {
                // Memo branch: the same flow as the document branch, against MemoGroups and Memos.
                grp = project.MemoGroups.FirstOrDefault(g => g.Id == gid);
                if (grp == null)
                {
                    return CreateFailingRemoveFromGroupResponse(
                        "group_not_found",
                        $"No memo group found with id '{groupId}'.",
                        projectId);
                }

                if (grp.IsSmart)
                {
                    return CreateFailingRemoveFromGroupResponse(
                        "smart_group",
                        $"Group '{grp.Name}' is a smart group and cannot be modified directly.",
                        projectId);
                }

                var resolvedItems = new List<Memo>();
                foreach (var rawId in entityIdList)
                {
                    if (!Guid.TryParse(rawId, out var eid))
                    {
                        return CreateFailingRemoveFromGroupResponse(
                            "entity_not_found",
                            $"'{rawId}' is not a valid entity id.",
                            projectId);
                    }

                    var memo = project.Memos.FirstOrDefault(m => m.Id == eid);
                    if (memo == null)
                    {
                        if (project.Documents.Any(d => d.Id == eid) ||
                            project.Tags.Any(t => t.Id == eid) ||
                            project.NetworkViews.Any(n => n.Id == eid))
                        {
                            return CreateFailingRemoveFromGroupResponse(
                                "type_mismatch",
                                $"Entity '{rawId}' was not found as a memo.",
                                projectId);
                        }
                        return CreateFailingRemoveFromGroupResponse(
                            "entity_not_found",
                            $"Entity '{rawId}' was not found as a memo.",
                            projectId);
                    }
                    resolvedItems.Add(memo);
                }
                // Recorded before the write, as in the document branch, so NotMemberCount compares
                // the request with the action's result.
                resolvedCount = resolvedItems.Count;

                ExecuteMcpWrite(session, "remove_from_group", UiStrings.Global__Removing_from_Group〳Ellipsis〵.UiString(), wu =>
                {
                    // The MemoGroup cast relies on grp having come from MemoGroups. The action
                    // decides which of the resolved memos were members.
                    var removed = new RemoveMemosFromMemoGroupAction(session, (MemoGroup)grp) { Items = resolvedItems }
                        .Execute(wu);
                    removedCount = removed.Count();
                    // Built from what the action returned, with a null name mapped to an empty
                    // string, as in the document branch.
                    removedMembers = removed
                        .Select(e => new EntityRefDto { Id = e.Id.ToString(), Name = e.Name ?? string.Empty })
                        .ToList();
                    return WorkUnit.WorkOutcome.Succeeded;
                });

                break;
            }
            case "code":
            {
                // code maps to TagGroups and Tags here as well, so a code group id and tag ids are
                // needed.
                grp = project.TagGroups.FirstOrDefault(g => g.Id == gid);
                if (grp == null)
                {
                    return CreateFailingRemoveFromGroupResponse(
                        "group_not_found",
                        $"No code group found with id '{groupId}'.",
                        projectId);
                }

                if (grp.IsSmart)
                {
                    return CreateFailingRemoveFromGroupResponse(
                        "smart_group",
                        $"Group '{grp.Name}' is a smart group and cannot be modified directly.",
                        projectId);
                }

                var resolvedItems = new List<Tag>();
                foreach (var rawId in entityIdList)
                {
                    if (!Guid.TryParse(rawId, out var eid))
                    {
                        return CreateFailingRemoveFromGroupResponse(
                            "entity_not_found",
                            $"'{rawId}' is not a valid entity id.",
                            projectId);
                    }

                    var tag = project.Tags.FirstOrDefault(t => t.Id == eid);
                    if (tag == null)
                    {
                        // A tag id is found by the lookup above. Only ids of documents, memos or
                        // network views reach type_mismatch.
                        if (project.Documents.Any(d => d.Id == eid) ||
                            project.Memos.Any(m => m.Id == eid) ||
                            project.NetworkViews.Any(n => n.Id == eid))
                        {
                            return CreateFailingRemoveFromGroupResponse(
                                "type_mismatch",
                                $"Entity '{rawId}' was not found as a code.",
                                projectId);
                        }
                        return CreateFailingRemoveFromGroupResponse(
                            "entity_not_found",
                            $"Entity '{rawId}' was not found as a code.",
                            projectId);
                    }
                    resolvedItems.Add(tag);
                }
                resolvedCount = resolvedItems.Count;

                ExecuteMcpWrite(session, "remove_from_group", UiStrings.Global__Removing_from_Group〳Ellipsis〵.UiString(), wu =>
                {
                    // The TagGroup cast relies on the TagGroups lookup. The returned tags become
                    // RemovedMembers below.
                    var removed = new RemoveTagsFromTagGroupAction(session, (TagGroup)grp) { Items = resolvedItems }
                        .Execute(wu);
                    removedCount = removed.Count();
                    removedMembers = removed
                        .Select(e => new EntityRefDto { Id = e.Id.ToString(), Name = e.Name ?? string.Empty })
                        .ToList();
                    return WorkUnit.WorkOutcome.Succeeded;
                });

                break;
            }
            case "network":
            {
                // Network branch: groups from NetworkViewGroups, members from NetworkViews, with
                // the same validation order.
                grp = project.NetworkViewGroups.FirstOrDefault(g => g.Id == gid);
                if (grp == null)
                {
                    return CreateFailingRemoveFromGroupResponse(
                        "group_not_found",
                        $"No network group found with id '{groupId}'.",
                        projectId);
                }

                if (grp.IsSmart)
                {
                    return CreateFailingRemoveFromGroupResponse(
                        "smart_group",
                        $"Group '{grp.Name}' is a smart group and cannot be modified directly.",
                        projectId);
                }

                var resolvedItems = new List<NetworkView>();
                foreach (var rawId in entityIdList)
                {
                    if (!Guid.TryParse(rawId, out var eid))
                    {
                        return CreateFailingRemoveFromGroupResponse(
                            "entity_not_found",
                            $"'{rawId}' is not a valid entity id.",
                            projectId);
                    }

                    var nv = project.NetworkViews.FirstOrDefault(n => n.Id == eid);
                    if (nv == null)
                    {
                        // Here the fallback scans documents, memos and tags, the three kinds other
                        // than network views.
                        if (project.Documents.Any(d => d.Id == eid) ||
                            project.Memos.Any(m => m.Id == eid) ||
                            project.Tags.Any(t => t.Id == eid))
                        {
                            return CreateFailingRemoveFromGroupResponse(
                                "type_mismatch",
                                $"Entity '{rawId}' was not found as a network view.",
                                projectId);
                        }
                        return CreateFailingRemoveFromGroupResponse(
                            "entity_not_found",
                            $"Entity '{rawId}' was not found as a network view.",
                            projectId);
                    }
                    resolvedItems.Add(nv);
                }
                resolvedCount = resolvedItems.Count;

                ExecuteMcpWrite(session, "remove_from_group", UiStrings.Global__Removing_from_Group〳Ellipsis〵.UiString(), wu =>
                {
                    // The NetworkViewGroup cast relies on the NetworkViewGroups lookup. Execute
                    // runs without an IsValid check, as in every remove branch.
                    var removed = new RemoveNetworkViewsFromNetworkViewGroupAction(session, (NetworkViewGroup)grp) { Items = resolvedItems }
                        .Execute(wu);
                    removedCount = removed.Count();
                    removedMembers = removed
                        .Select(e => new EntityRefDto { Id = e.Id.ToString(), Name = e.Name ?? string.Empty })
                        .ToList();
                    return WorkUnit.WorkOutcome.Succeeded;
                });

                break;
            }
            default:
                // As in the add method, this return means grp is assigned on every path that
                // continues past the switch.
                return CreateFailingRemoveFromGroupResponse(
                    "invalid_type",
                    $"Unknown entity_type '{entityType}'.",
                    projectId);
        }

        // Read after the write, so it gives the group's size once the removal is done.
        var memberCount = grp.AllEntities.Count();

        // NotMemberCount is resolvedCount minus removedCount. With 4 resolved ids of which the
        // action returns 3 as removed, NotMemberCount is 1. RemovedMembers comes from the same
        // returned sequence as RemovedCount.
        return new RemoveFromGroupResponse
        {
            Status = "success",
            ProjectInstanceId = projectId,
            GroupId = grp.Id.ToString(),
            GroupName = grp.Name ?? string.Empty,
            EntityType = normalizedType,
            MemberCount = memberCount,
            RemovedCount = removedCount,
            RemovedMembers = removedMembers,
            NotMemberCount = resolvedCount - removedCount,
        };
    }
}
