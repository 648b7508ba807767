using ModelContextProtocol.Server;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.UI;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RENVETIX.ElsaTia.Mcp;

/// <summary>
/// Concrete implementation of <see cref="IAtlasMCPContext"/> for MCP endpoints that need
/// to modify project state. Each MCP write becomes one work unit executed through
/// <c>ExecuteMcpWrite</c>.
/// </summary>
public sealed partial class AtlasMCPContext : IAtlasMCPContext
{
    /// <summary>
    /// Core of the <c>create_group</c> MCP tool. Resolves the scoped project by library guid,
    /// validates <paramref name="entityType"/> against the supported categories, resolves each id
    /// in <paramref name="entityIds"/> against the matching project pool, and creates the
    /// new group inside one mutation workunit.
    /// </summary>
    public CreateGroupResponse CreateGroup(string projectId, string entityType, IEnumerable<string> entityIds, bool isSmart)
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

        // Execute the BL call inside one mutation workunit.
        Group createdGroup = null;
        bool wasExisting = false;
        ExecuteMcpWrite(
            session,
            "create_group",
            UiStrings.Global__Creating_Group〳Ellipsis〵.UiString(),
            workGroup =>
            {
                using ProjectCapabilityUnitOfWork unitOfWork = targetProject.CreateCapabilityUnitOfWork(
                    ProjectOperationContext.SystemInitiated(nameof(AtlasMCPContext), nameof(CreateGroup)),
                    RENVETIX.ElsaTia.Model.Core.ProjectUnitOfWorkMode.TrackedMutation);
                // Enabled before any business logic is built on this unit of work, so both group
                // calls run with sparse compatibility active.
                unitOfWork.GetCapability<ICodesCompatibilityCapability>().ActivateSparseCompatibility();

                var commonBL = new RENVETIX.ElsaTia.Model.BusinessLogic.Groups.CommonGroupBusinessLogic(targetProject, unitOfWork.UnitOfWorkHandle);
                var smartBL = new RENVETIX.ElsaTia.Model.BusinessLogic.Groups.SmartGroup.SmartGroupBusinessLogic(targetProject, unitOfWork.UnitOfWorkHandle);

                GroupResult result;
                if (isSmart)
                {
                    SmartGroup ignoredUnsolicited;
                    result = smartBL.UpdateGroup(targetProject, type, docGroups, docs, codeGroups: tagGroups, tags,
                        memoGroups, memos, netGroups, nets, out ignoredUnsolicited);
                }
                else
                {
                    result = commonBL.UpdateGroup(type, docs, tags, memos, nets);
                }

                createdGroup = result.Group;
                wasExisting = result.IsExistingGroup;

                if (createdGroup == null)
                {
                    // Throwing inside the work unit keeps a null result from being treated as a
                    // successful write.
                    throw new InvalidOperationException("CreateGroupBusinessLogic returned no group");
                }

                // Falls back to a fresh change info when the work group has no owner.
                Model.Core.ProjectChangeInfo changeInfo =
                    workGroup.WorkUnitOwner?.DefaultProjectChangeInfo
                    ?? new Model.Core.ProjectChangeInfo();

                if (createdGroup is SmartGroup)
                {
                    // Base save is skipped here; the work group saves the unit inside its own
                    // transaction using the outcome the unit of work already recorded.
                    unitOfWork.PrepareSteps(performBaseSave: false);
                    workGroup.SaveUnitContainingTransaction(changeInfo,
                        knownDbEntityStateCommitResult: unitOfWork.DbPersistenceOutcome);

                    // The smart group is saved once before this check, so its dynamic references
                    // exist; when membership is inactive but dynamic members exist, they are
                    // copied into the static member list of the group's own member type so the
                    // response reflects them.
                    if (createdGroup is SmartGroup sg
                        && !sg.IsMembershipActive
                        && (sg.DynamicDocuments.Count > 0 || sg.DynamicCodes.Count > 0
                            || sg.DynamicMemos.Count > 0 || sg.DynamicNetworkViews.Count > 0))
                    {
                        string desiredType = (sg.MemberType ?? string.Empty).ToLowerInvariant();
                        List<Document> desiredDocs = desiredType == GroupableEntityTypes.Document
                            ? sg.DynamicDocuments.Select(r => r.TargetDocument).Filter(d => d != null).ToList()
                            : new List<Document>();
                        // The code branch is taken when the member type is code, or when a Set
                        // seeded with the code type and the memo and network-view types (those two
                        // skipped when the member type is document) evaluates as non-empty while
                        // the smart group has dynamic codes; only then are the targets of the
                        // dynamic codes collected.
                        List<Tag> desiredTags = desiredType == GroupableEntityTypes.Code
                            || new Set<string>(GroupableEntityTypes.Code).AddExcept(
                                    desiredType == GroupableEntityTypes.Document,
                                    GroupableEntityTypes.Memo, GroupableEntityTypes.NetworkView)
                                .Evaluate((typ, _) => sg.DynamicCodes.Count > 0).Filter()
                            ? sg.DynamicCodes.Select(r => r.TargetCode).Filter(t => t != null).ToList()
                            : new List<Tag>();
                        List<Memo> desiredMemos = desiredType == GroupableEntityTypes.Memo
                            ? sg.DynamicMemos.Select(r => r.TargetMemo).Filter(m => m != null).ToList()
                            : new List<Memo>();
                        List<NetworkView> desiredNets = desiredType == GroupableEntityTypes.NetworkView
                            ? sg.DynamicNetworkViews.Select(r => r.TargetNetworkView).Filter(n => n != null).ToList()
                            : new List<NetworkView>();

                        // Set only by the add callbacks below, so a second save runs only when
                        // some member list was actually refilled.
                        bool needsCommonSave = false;
                        if (desiredType == GroupableEntityTypes.Document)
                        {
                            // The current list is cleared before the desired members are added, so
                            // reruns replace members rather than append duplicates.
                            sg.Documents.Process(desiredDocs, cur => cur.Clear(), (cur, additions) => { cur.AddRange(additions); needsCommonSave = true; });
                        }
                        else if (desiredType == GroupableEntityTypes.Code)
                        {
                            sg.Codes.Process(desiredTags, cur => cur.Clear(), (cur, additions) => { cur.AddRange(additions); needsCommonSave = true; });
                        }
                        else if (desiredType == GroupableEntityTypes.Memo)
                        {
                            sg.Memos.Process(desiredMemos, cur => cur.Clear(), (cur, additions) => { cur.AddRange(additions); needsCommonSave = true; });
                        }
                        else if (desiredType == GroupableEntityTypes.NetworkView)
                        {
                            sg.NetworkViews.Process(desiredNets, cur => cur.Clear(), (cur, additions) => { cur.AddRange(additions); needsCommonSave = true; });
                        }

                        if (needsCommonSave)
                        {
                            // The second save repeats the first one's steps so the refilled
                            // members land in the same transaction container.
                            unitOfWork.PrepareSteps(performBaseSave: false);
                            workGroup.SaveUnitContainingTransaction(changeInfo,
                                knownDbEntityStateCommitResult: unitOfWork.DbPersistenceOutcome);
                        }
                    }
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
}
