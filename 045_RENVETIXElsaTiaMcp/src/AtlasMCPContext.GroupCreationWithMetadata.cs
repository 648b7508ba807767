/*
 * Creates a document, code, memo or network group in a project, either normal or smart, and
 * returns it as a one-item result list. The requested member IDs are resolved inside a read-only
 * scope. A delegate then runs on a background work unit and either reuses a same-named group of
 * the same kind and smartness or creates a new one and attaches the comment. The delegate sets the
 * outer createdGroup and wasExisting variables, which the code after the scope reads. A null group
 * throws; otherwise a second pass through Work rereads the project to count members and builds the
 * result with Grp.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.UI;

#pragma warning disable 618

namespace RENVETIX.ElsaTia.Mcp
{
    public sealed partial class AtlasMCPContext : IAtlasMCPContext
    {
        // ════════════════════════════════════════════════════════════════════
        // GROUP TOOLS
        // ════════════════════════════════════════════════════════════════════

        public IReadOnlyList<object> Create_group_with_metadata((
            string projectId, string type, string groupName,
            IReadOnlyList<string> docIds, IReadOnlyList<string> codeIds,
            IReadOnlyList<string> memoIds, IReadOnlyList<string> netIds,
            string comment, bool isSmart, string dryRun) parameters)
        {
            // The wrapper obtained here opens the read-only scope below and later receives the
            // work outcome through Dispose(ref outcome).
            var rmw = GetRmw(parameters.projectId);
            PreloadEntityHierarchies(rmw);

            // Both variables are captured by the createGroup delegate and read after the scope
            // closes. createdGroup stays null when no group was found or made, and wasExisting
            // marks a reused group so the result carries the already-exists note.
            Group? createdGroup = null;
            bool wasExisting = false;

            using (var rm = rmw.ReadOnlyMode())
            {
                var project = rm.Project;
                ProjectUiSession session = rm.Session;

                // Resolve entities from read-only session.
                var docGroups = project.DocumentGroups.ToList();
                // IDs that do not resolve are dropped without error, so docIds [a, missing] yields
                // a one-item list. The same filtering applies to tags, memos and network views
                // below.
                var docs  = parameters.docIds.Select(id => project.Session.ActiveReadingSessionManager.Documents.GetDocument(id))
                                             .Where(d => d != null).Select(d => d!).ToList();
                // The group lists are snapshots taken with ToList before the delegate runs. A
                // smart group created below therefore gets only the groups that existed beforehand
                // as its default items, never itself.
                var tagGroups = project.TagGroups.ToList();
                var tags  = parameters.codeIds.Select(id => project.Session.ActiveReadingSessionManager.Tags.GetTag(id))
                                             .Where(t => t != null).Select(t => t!).ToList();
                var memoGroups = project.MemoGroups.ToList();
                var memos = parameters.memoIds.Select(id => project.Session.ActiveReadingSessionManager.Memos.GetMemo(id))
                                             .Where(m => m != null).Select(m => m!).ToList();
                var netGroups = project.NetworkViewGroups.ToList();
                var nets  = parameters.netIds.Select(id => project.Session.ActiveReadingSessionManager.NetworkViews.GetNetworkView(id))
                                             .Where(n => n != null).Select(n => n!).ToList();

                // The delegate is invoked once, right after its definition. A break inside any
                // branch leaves the switch with createdGroup already set to the reused group,
                // skips creation, and falls through to the null check at the end.
                Func<AsyncWorkUnit, WorkUnit.WorkOutcome> createGroup = wu =>
                {
                    // Any value other than document, code or memo, including an unknown or
                    // mistyped one, takes the network branch.
                    switch (parameters.type)
                    {
                    case "document":
                        if (parameters.isSmart)
                        {
                            // Only smart document groups are searched, so a normal group with the
                            // same name does not count as existing for a smart request. The same
                            // split by IsSmart holds in every branch below.
                            var nr = new UniqueNamingRule(() => project.DocumentGroups.Where(g => g.IsSmart));
                            nr.Name = parameters.groupName;
                            if (nr.FirstExistingEntityIfAny() is DocumentGroup ex) { createdGroup = ex; wasExisting = true; break; }
                            var act = new RENVETIX.ElsaTia.Model.BusinessModel.Groups.Documents.CreateSmartDocumentGroupAction(session);
                            act.Name         = parameters.groupName;
                            // The default items are the pre-captured document groups, not the
                            // resolved documents, so docIds play no part in a smart document
                            // group.
                            act.DefaultItems = docGroups;
                            act.UnifyName();
                            // If validation fails, createdGroup stays null and the delegate
                            // returns Error, which leads to the exception after the scope.
                            if (act.IsValid())
                                createdGroup = act.Execute(wu);
                            // The comment is attached only when a group was actually created.
                            if (createdGroup != null)
                                AddCommentToEntity(createdGroup, parameters.comment, session, wu);
                        }
                        else
                        {
                            var nr = new UniqueNamingRule(() => project.DocumentGroups.Where(g => !g.IsSmart));
                            nr.Name     = parameters.groupName;
                            // Unlike the smart branch, there is no early break here: the existence
                            // check only sets the flag, and the helper below returns either the
                            // existing group or a newly created one.
                            wasExisting = nr.FirstExistingEntityIfAny() is DocumentGroup;
                            // Here the comment is passed to the helper itself rather than added
                            // through AddCommentToEntity.
                            var docGroup = RENVETIX.ElsaTia.Model.BusinessModel.Groups.Documents.CreateNormalDocumentGroupAction.GetNewOrExistingUniqueDocumentGroup(
                                parameters.groupName, wu, session,
                                comment: parameters.comment);
                            createdGroup = docGroup;
                            // Documents are added only to a newly made group. For a reused group
                            // the requested documents are ignored, and an empty list skips the add
                            // action entirely.
                            if (!wasExisting && docGroup != null && docs.Count > 0)
                            {
                                var addAct = new RENVETIX.ElsaTia.Model.BusinessModel.Groups.Documents.AddDocumentsToDocumentGroupAction(session, docGroup);
                                addAct.Items = docs;
                                // A failed IsValid skips the addition quietly, and the group still
                                // counts as created.
                                if (addAct.IsValid(wu))
                                    addAct.Execute(wu);
                            }
                        }
                        break;

                    case "code":
                        if (parameters.isSmart)
                        {
                            var nr = new UniqueNamingRule(() => project.TagGroups.Where(g => g.IsSmart));
                            nr.Name = parameters.groupName;
                            if (nr.FirstExistingEntityIfAny() is TagGroup tg) { createdGroup = tg; wasExisting = true; break; }
                            var act = new RENVETIX.ElsaTia.Model.BusinessModel.Groups.Tags.CreateSmartTagGroupAction(session);
                            act.Name         = parameters.groupName;
                            // As with documents, codeIds do not feed a smart code group; its
                            // default items are the existing code groups.
                            act.DefaultItems = tagGroups;
                            act.UnifyName();
                            if (act.IsValid())
                                createdGroup = act.Execute(wu);
                            if (createdGroup != null)
                                AddCommentToEntity(createdGroup, parameters.comment, session, wu);
                        }
                        else
                        {
                            var nr = new UniqueNamingRule(() => project.TagGroups.Where(g => !g.IsSmart));
                            nr.Name     = parameters.groupName;
                            // This follows the normal document pattern, but this helper takes no
                            // comment, so the comment is added separately below.
                            wasExisting = nr.FirstExistingEntityIfAny() is TagGroup;
                            var tagGroup = RENVETIX.ElsaTia.Model.BusinessModel.Groups.Tags.CreateNormalTagGroupAction.GetNewOrExistingUniqueTagGroup(
                                parameters.groupName, wu, session);
                            createdGroup = tagGroup;

                            if (!wasExisting && tagGroup != null)
                            {
                                if (tags.Count > 0)
                                {
                                    var addTag = new RENVETIX.ElsaTia.Model.BusinessModel.Groups.Tags.AddTagsToTagGroupAction(session, tagGroup);
                                    addTag.Items = tags;
                                    if (addTag.IsValid(wu))
                                        addTag.Execute(wu);
                                }

                                // This call sits inside the not-existing check, so a reused normal
                                // code group never gets the comment. A new one gets it even when
                                // no codes were requested.
                                AddCommentToEntity(tagGroup, parameters.comment, session, wu);
                            }
                        }
                        break;

                    case "memo":
                        if (parameters.isSmart)
                        {
                            var nr = new UniqueNamingRule(() => project.MemoGroups.Where(g => g.IsSmart));
                            nr.Name = parameters.groupName;
                            if (nr.FirstExistingEntityIfAny() is MemoGroup mg) { createdGroup = mg; wasExisting = true; break; }
                            var act = new RENVETIX.ElsaTia.Model.BusinessModel.Groups.Memos.CreateSmartMemoGroupAction(session);
                            act.Name         = parameters.groupName;
                            act.DefaultItems = memoGroups;
                            act.UnifyName();
                            if (act.IsValid())
                                createdGroup = act.Execute(wu);
                            if (createdGroup != null)
                                AddCommentToEntity(createdGroup, parameters.comment, session, wu);
                        }
                        else
                        {
                            var nr = new UniqueNamingRule(() => project.MemoGroups.Where(g => !g.IsSmart));
                            nr.Name = parameters.groupName;
                            // Normal memo and network groups break out with a same-named existing
                            // group before creating anything. Otherwise the resolved memos go in
                            // as the action's default items rather than through a separate add
                            // action.
                            if (nr.FirstExistingEntityIfAny() is MemoGroup mg2) { createdGroup = mg2; wasExisting = true; break; }
                            var act = new RENVETIX.ElsaTia.Model.BusinessModel.Groups.Memos.CreateNormalMemoGroupAction(session);
                            act.Name         = parameters.groupName;
                            act.DefaultItems = memos;
                            act.UnifyName();
                            if (act.IsValid())
                                createdGroup = act.Execute(wu);
                            if (createdGroup != null)
                                AddCommentToEntity(createdGroup, parameters.comment, session, wu);
                        }
                        break;

                    default: // network
                        if (parameters.isSmart)
                        {
                            var nr = new UniqueNamingRule(() => project.NetworkViewGroups.Where(g => g.IsSmart));
                            nr.Name = parameters.groupName;
                            if (nr.FirstExistingEntityIfAny() is NetworkViewGroup ng) { createdGroup = ng; wasExisting = true; break; }
                            var act = new RENVETIX.ElsaTia.Model.BusinessModel.Groups.NetworkViews.CreateSmartNetworkViewGroupAction(session);
                            act.Name         = parameters.groupName;
                            act.DefaultItems = netGroups;
                            act.UnifyName();
                            if (act.IsValid())
                                createdGroup = act.Execute(wu);
                            if (createdGroup != null)
                                AddCommentToEntity(createdGroup, parameters.comment, session, wu);
                        }
                        else
                        {
                            var nr = new UniqueNamingRule(() => project.NetworkViewGroups.Where(g => !g.IsSmart));
                            nr.Name = parameters.groupName;
                            // This mirrors the normal memo branch, with the resolved network views
                            // as default items.
                            if (nr.FirstExistingEntityIfAny() is NetworkViewGroup ng2) { createdGroup = ng2; wasExisting = true; break; }
                            var act = new RENVETIX.ElsaTia.Model.BusinessModel.Groups.NetworkViews.CreateNormalNetworkViewGroupAction(session);
                            act.Name         = parameters.groupName;
                            act.DefaultItems = nets;
                            act.UnifyName();
                            if (act.IsValid())
                                createdGroup = act.Execute(wu);
                            if (createdGroup != null)
                                AddCommentToEntity(createdGroup, parameters.comment, session, wu);
                        }
                        break;
                    }

                    // If creation produced no group, report Error.
                    if (createdGroup == null)
                        return WorkUnit.WorkOutcome.Error;

                    // A reused group and a newly made one both report Success.
                    return WorkUnit.WorkOutcome.Success;
                };

                // The work unit name and description embed the type and group name, giving
                // McpCreateGroup_memo_Themes for a memo group named Themes.
                WorkUnit.WorkOutcome outcome = createGroup(GetBackgroundWorkUnit(rm, $"McpCreateGroup_{parameters.type}_{parameters.groupName}",
                    $"Creating {parameters.type} group '{parameters.groupName}'."));
                // Dispose receives the outcome by ref while still inside the read-only scope, so
                // an Error from the delegate reaches the wrapper before the scope ends.
                rmw.Dispose(ref outcome);
            }

            // This turns the Error case into an exception for the caller, after the wrapper has
            // already seen the outcome.
            if (createdGroup == null)
                throw new InvalidOperationException($"Could not create {parameters.type} group '{parameters.groupName}'.");

            // A separate Work pass looks the project up again by ID to read counts once the
            // creation step has finished.
            return Work(mgr =>
            {
                var p = Proj(mgr, parameters.projectId);
                // For smart groups the count is the number of all groups of that kind in the
                // project, smart and normal alike: four normal document groups plus the new smart
                // one gives 5. For normal groups it is the number of members found for the group
                // ID.
                int count = parameters.type switch
                {
                    "document" => parameters.isSmart ? p.DocumentGroups.Count() : p.Session.ActiveReadingSessionManager.Documents.GetDocumentsForGroup(createdGroup!.Id).Count(),
                    "code"     => parameters.isSmart ? p.TagGroups.Count()      : p.Session.ActiveReadingSessionManager.Tags.GetTagsForGroup(createdGroup!.Id).Count(),
                    "memo"     => parameters.isSmart ? p.MemoGroups.Count()      : p.Session.ActiveReadingSessionManager.Memos.GetMemosForGroup(createdGroup!.Id).Count(),
                    _          => parameters.isSmart ? p.NetworkViewGroups.Count() : p.Session.ActiveReadingSessionManager.NetworkViews.GetNetworkViewsForGroup(createdGroup!.Id).Count(),
                };
                var groupId = createdGroup!.Id;
                var name    = createdGroup!.Name;
                // The result always holds exactly one entry; its status note is already-exists for
                // a reused group and null otherwise.
                return (IReadOnlyList<object>)[Grp(groupId, name!, parameters.isSmart, parameters.type, count, wasExisting, wasExisting ? "already-exists" : null)];
            });
        }
    }
}
