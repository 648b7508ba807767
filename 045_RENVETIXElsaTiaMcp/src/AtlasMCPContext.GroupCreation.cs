using ModelContextProtocol.Server;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups.Documents;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups.Memos;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups.NetworkViews;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups.Tags;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace RENVETIX.ElsaTia.Mcp;

/// <summary>
/// Concrete implementation of <see cref="IAtlasMCPContext"/> for MCP endpoints that need
/// to modify project state. Each MCP write becomes one work unit executed through
/// <c>ExecuteMcpWrite</c>.
/// </summary>
public sealed partial class AtlasMCPContext : IAtlasMCPContext
{
    /// <summary>
    /// Creates a group for the <c>create_group</c> MCP tool on the UI thread; see <see cref="CreateGroup"/>.
    /// </summary>
    public Task<CreateGroupResponse> CreateGroupAsync(string projectId, string groupName, string entityType, string comment, bool isSmart, IEnumerable<string> entityIds, CancellationToken cancellationToken)
    {
        return RunOnUiThread(() => CreateGroup(projectId, groupName, entityType, comment, entityIds, isSmart), cancellationToken);
    }

    /// <summary>
    /// Core of the <c>create_group</c> MCP tool. Resolves the scoped project by library guid,
    /// validates <paramref name="entityType"/> against the supported categories, resolves each id
    /// in <paramref name="entityIds"/> against the matching project pool, and creates the
    /// new group inside one mutation workunit.
    /// </summary>
    public CreateGroupResponse CreateGroup(string projectId, string groupName, string entityType, string comment, IEnumerable<string> entityIds, bool isSmart)
    {
        // Resolve the canonical project by its Library guid (surfaced to MCP clients
        // as 'project_instance_id').
        ProjectUiSession session = FindOpenProjectSessionByLibraryGuid(projectId);
        if (session?.Project is not { } project)
        {
            return CreateFailingCreateGroupResponse(
                "group_creation_failed",
                $"No open project found for id '{projectId}'.");
        }

        // Validate the category up front so that an unknown entity_type (e.g. "foo")
        // is reported as 'invalid_type' and not confused with the subsequent
        // resolution failure that any concrete entity_id lookup under a known
        // category would surface.
        string type = (entityType ?? string.Empty).Trim().ToLowerInvariant();
        // Input is trimmed and lowercased, so " Code " is accepted as "code".
        if (type != "document" && type != "code" && type != "memo" && type != "network")
        {
            return CreateFailingCreateGroupResponse("invalid_type", $"Unknown entity_type '{entityType}'.");
        }

        // Parse every GUID string up front. Anything that fails to parse is
        // reported as 'entity_not_found'.
        List<Guid> ids = new();
        // A null id list is treated as empty.
        foreach (string raw in entityIds ?? Enumerable.Empty<string>())
        {
            // Any unparsable id fails the whole call before the project is searched.
            if (!Guid.TryParse(raw, out Guid parsed))
            {
                return CreateFailingCreateGroupResponse(
                    "entity_not_found",
                    $"No entity found for id '{raw}'.");
            }
            ids.Add(parsed);
        }

        Project targetProject = project;

        // Resolve the requested ids by linear scan over the matching pool. Returning a
        // null list indicates that an id had no match in the pool.
        string unresolvedId = null;
        List<Document> docs = new();
        List<Tag> tags = new();
        List<Memo> memos = new();
        List<NetworkView> nets = new();
        List<DocumentGroup> docGroups = new();
        List<TagGroup> tagGroups = new();
        List<MemoGroup> memoGroups = new();
        List<NetworkViewGroup> netGroups = new();

        static List<T> Resolve<T>(List<Guid> ids, IEnumerable<T> pool, Func<T, Guid> idOf, ref string unresolved) where T : class
        {
            List<T> resolved = new();
            foreach (Guid id in ids)
            {
                // Linear search per id: n ids over a pool of m entries costs up to n × m
                // comparisons.
                T item = pool.FirstOrDefault(e => idOf(e) == id);
                // The first id without a match stops the scan and yields null, so one bad id fails
                // the whole request and nothing is written.
                if (item == null) { unresolved = id.ToString(); return null; }
                resolved.Add(item);
            }
            return resolved;
        }

        switch (type)
        {
            case "document":
                // A smart group is built from existing groups of the category, so its ids are
                // looked up among groups, not among entities.
                if (isSmart) { docGroups = Resolve(ids, targetProject.DocumentGroups, (DocumentGroup g) => g.Id, ref unresolvedId); }
                else { docs = Resolve(ids, targetProject.Documents, (Document d) => d.Id, ref unresolvedId); }
                break;
            case "code":
                if (isSmart) { tagGroups = Resolve(ids, targetProject.TagGroups, (TagGroup g) => g.Id, ref unresolvedId); }
                else { tags = Resolve(ids, targetProject.Tags, (Tag t) => t.Id, ref unresolvedId); }
                break;
            case "memo":
                if (isSmart) { memoGroups = Resolve(ids, targetProject.MemoGroups, (MemoGroup g) => g.Id, ref unresolvedId); }
                else { memos = Resolve(ids, targetProject.Memos, (Memo m) => m.Id, ref unresolvedId); }
                break;
            case "network":
                if (isSmart) { netGroups = Resolve(ids, targetProject.NetworkViewGroups, (NetworkViewGroup g) => g.Id, ref unresolvedId); }
                else { nets = Resolve(ids, targetProject.NetworkViews, (NetworkView n) => n.Id, ref unresolvedId); }
                break;
        }

        // Non-null only when a Resolve call gave up, so the lists below are never null past this
        // check.
        if (unresolvedId != null)
        {
            // Group resolution failures are reported as 'entity_not_found' as well;
            // the message wording reflects which pool was actually searched.
            string code = "entity_not_found";
            string msg = isSmart
                ? $"No group found for id '{unresolvedId}'."
                : $"No entity found for id '{unresolvedId}'.";
            return CreateFailingCreateGroupResponse(code, msg);
        }

        // A smart group requires at least one base group to combine over. Empty
        // selections collapse to 'group_creation_failed'.
        if (isSmart && !docGroups.Any() && !tagGroups.Any() && !memoGroups.Any() && !netGroups.Any())
        {
            return CreateFailingCreateGroupResponse(
                "group_creation_failed",
                "No groups defined for creating a smart group");
        }

        // Execute the create action inside one mutation workunit.
        Group createdGroup = null;
        bool wasExisting = false;
        ExecuteMcpWrite(
            session,
            "create_group",
            UiStrings.Global__Creating_Group〳Ellipsis〵.UiString(),
            workGroup =>
            {
                // Runs through the business actions of the group model: a non-smart group with the
                // same name and type is reused as is; otherwise the create action of the requested
                // kind builds the group with the resolved items (entities, or base groups for a
                // smart group) as its default items.
                switch (type)
                {
                    case "document":
                        createdGroup = isSmart
                            ? ExecuteCreateGroupAction(new CreateSmartDocumentGroupAction(session) { Name = groupName, DefaultItems = docGroups }, workGroup)
                            : ExistingNormalGroup(targetProject.DocumentGroups, groupName, ref wasExisting)
                              ?? ExecuteCreateGroupAction(new CreateNormalDocumentGroupAction(session) { Name = groupName, DefaultItems = docs }, workGroup);
                        break;
                    case "code":
                        createdGroup = isSmart
                            ? ExecuteCreateGroupAction(new CreateSmartTagGroupAction(session) { Name = groupName, DefaultItems = tagGroups }, workGroup)
                            : ExistingNormalGroup(targetProject.TagGroups, groupName, ref wasExisting)
                              ?? ExecuteCreateGroupAction(new CreateNormalTagGroupAction(session) { Name = groupName, DefaultItems = tags }, workGroup);
                        break;
                    case "memo":
                        createdGroup = isSmart
                            ? ExecuteCreateGroupAction(new CreateSmartMemoGroupAction(session) { Name = groupName, DefaultItems = memoGroups }, workGroup)
                            : ExistingNormalGroup(targetProject.MemoGroups, groupName, ref wasExisting)
                              ?? ExecuteCreateGroupAction(new CreateNormalMemoGroupAction(session) { Name = groupName, DefaultItems = memos }, workGroup);
                        break;
                    case "network":
                        createdGroup = isSmart
                            ? ExecuteCreateGroupAction(new CreateSmartNetworkViewGroupAction(session) { Name = groupName, DefaultItems = netGroups }, workGroup)
                            : ExistingNormalGroup(targetProject.NetworkViewGroups, groupName, ref wasExisting)
                              ?? ExecuteCreateGroupAction(new CreateNormalNetworkViewGroupAction(session) { Name = groupName, DefaultItems = nets }, workGroup);
                        break;
                }

                // A null result rolls the unit back, so nothing of a failed create is kept.
                if (createdGroup == null)
                {
                    return WorkUnit.WorkOutcome.Rollback;
                }

                // The comment goes only to a new group; a reused group is returned unchanged.
                if (!wasExisting)
                {
                    AddCommentToEntity(createdGroup, comment, session, workGroup);
                }

                return WorkUnit.WorkOutcome.Success;
            });

        // Covers the case where the work unit did not run to completion and no group was assigned.
        if (createdGroup == null)
        {
            return CreateFailingCreateGroupResponse("group_creation_failed", "The group could not be created.");
        }

        // Build the response: identifying fields plus a flat 'members' list.
        // Members are only listed when the group is freshly constructed; an
        // existing group returned by a duplicate create call gets an empty list.
        var members = (wasExisting ? new List<EntityRefDto>() :
            createdGroup.AllEntities.Select(e => new EntityRefDto { Id = e.Id.ToString(), Name = e.Name ?? string.Empty }).ToList());

        return new CreateGroupResponse
        {
            Status = "success",
            ProjectInstanceId = projectId,
            GroupId = createdGroup.Id.ToString(),
            GroupName = createdGroup.Name ?? string.Empty,
            EntityType = type,
            Comment = GetEntityComment(createdGroup, session, _log),
            IsSmart = createdGroup.IsSmart,
            MemberCount = createdGroup.AllEntities.Count(),
            Members = members
        };
    }

    /// <summary>
    /// Returns the non-smart group of <paramref name="groups"/> named <paramref name="groupName"/>,
    /// or null; <paramref name="wasExisting"/> tells whether one was found.
    /// </summary>
    private static TGroup ExistingNormalGroup<TGroup>(IEnumerable<TGroup> groups, string groupName, ref bool wasExisting) where TGroup : Group
    {
        TGroup existing = new UniqueNamingRule(() => groups.Where(g => !g.IsSmart)) { Name = groupName }.FirstExistingEntityIfAny() as TGroup;
        wasExisting = existing != null;
        return existing;
    }

    /// <summary>
    /// Makes the name of a create-group action unique and executes it in <paramref name="workUnit"/>;
    /// returns null when the action is not valid.
    /// </summary>
    private static TGroup ExecuteCreateGroupAction<TGroup>(BusinessAction<TGroup, NoExecuteParameters> action, WorkUnit workUnit) where TGroup : class
    {
        (action as IUniqueNameAction)?.UnifyName();
        return action.IsValid(workUnit) ? action.Execute(workUnit) : null;
    }
}
