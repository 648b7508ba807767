/*
 * Merges links, memo types, memos and network view nodes from the imported project into the master
 * project. Each pass records per-entity outcomes in a MergeResult kept in MergeSummary and sets
 * its after-merge count once its loop ends. Memos are matched to master entities by id and memo
 * types by name; links are matched through GetLink. An entity with no match is looked up in a
 * cache of deleted objects and restored from there, and otherwise it is recreated in the master.
 * MergeMemos rebuilds MemoMap and AddedEditedMemos and copies both into EntityMap, and
 * IsLinkFromEditedMemo reads AddedEditedMemos, so link handling for edited memos relies on
 * MergeMemos having filled that dictionary.
 */
using RENVETIX.ElsaTia.CoreFramework.Exceptions;
using RENVETIX.ElsaTia.Model.BusinessModel.Coding;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.MediaModel;
using System;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Model.BusinessModel.MediaContent;
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Projects.Merge
{
    public partial class MergeProjectAction : ApplicationBusinessAction<Dictionary<MergeEntityType, MergeResult>, NoExecuteParameters>
    {
        /// <summary>
        /// Each imported explicit tag can contribute up to two master tags: its type-changed
        /// replacement from TagsWithTypeChange, and the entity GetEntity resolves it to. A tag
        /// whose id the master group already holds is skipped.
        /// </summary>
        private void CopyTagsToTagGroup(TagGroup importGroup, TagGroup masterGroup)
        {
            // Holds ids and grows as tags are queued, so a tag reached twice is added once. For
            // example, if both lookups return the same tag, the second check finds its id and
            // skips it.
            var masterGroupTags = masterGroup.ExplicitEntries.Select(d => d.Id).ToList();

            var importedGroupTags = new List<Tag>();
            // Cast<Tag> throws InvalidCastException if any explicit entry of the import group is
            // not a Tag.
            foreach (var item in importGroup.ExplicitEntries.Cast<Tag>())
            {
                Tag newTag = null;
                if (TagsWithTypeChange.ContainsKey(item))
                {
                    // The "as" cast gives null when the replacement is not a Tag, and the null
                    // check below then skips it.
                    newTag = TagsWithTypeChange[item] as Tag;
                }
                if (newTag != null && !masterGroupTags.Contains(newTag.Id))
                {
                    importedGroupTags.Add(newTag);
                    masterGroupTags.Add(newTag.Id);
                }

                // This runs whether or not the type-change branch found a replacement, so both
                // candidates are considered.
                newTag = GetEntity(item) as Tag;
                if (newTag != null && !masterGroupTags.Contains(newTag.Id))
                {
                    importedGroupTags.Add(newTag);
                    masterGroupTags.Add(newTag.Id);
                }
            }

            // The add action is only built and executed in WorkUnit when at least one new tag was
            // collected.
            if (importedGroupTags.Count > 0)
            {
                new AddTagsToTagGroupMergeAction(MasterSession, masterGroup)
                {
                    Items = importedGroupTags.ToArray()
                }.Execute(WorkUnit);
            }
        }

        private void MergeLinks()
        {
            MergeResult result = null;
            // When an earlier pass already created the Link result, it is reused so that details
            // accumulate in one entry. Its before counts are then not reset.
            if (MergeSummary.ContainsKey(MergeEntityType.Link))
            {
                result = MergeSummary[MergeEntityType.Link];
            }
            else
            {
                result = new MergeResult(MergeEntityType.Link, ImportProject.Links.Count, MasterProject.Links.Count);
                MergeSummary[MergeEntityType.Link] = result;
            }

            // The order of checks matters. A link whose target belongs to an added edited document
            // or edited memo always becomes a new link and is never matched against an existing
            // master link.
            foreach (var link in GetValidLinks(ImportProject))
            {
                if (IsLinkFromEditedDocument(link))
                {
                    AddNewLinkForEditedDocuments(link, result);
                }
                else if (IsLinkFromEditedMemo(link))
                {
                    AddNewLinkForEditedMemos(link, result);
                }
                else
                {
                    // If there is no live master link, a cached Link is restored through
                    // MergeWithDeletedLink. A cached object of another type, or no cached object,
                    // leads to a fresh copy instead.
                    var masterLink = GetLink(link);
                    if (masterLink == null)
                    {
                        ProjectLibraryObject Cached_ProjectLibraryObject = GetCachedObject(link);
                        if (Cached_ProjectLibraryObject == null)
                        {
                            AddLink(link, result);
                        }
                        else
                        {
                            var cached_Link = Cached_ProjectLibraryObject as Link;
                            if (cached_Link == null)
                            {
                                AddLink(link, result);
                            }
                            else
                            {
                                MergeWithDeletedLink(link, cached_Link, result);
                            }
                        }
                    }
                    else
                    {
                        MergeLink(link, masterLink, result);
                    }
                }
            }

            // Counted after every addition and restoration in the loop, so it reflects links the
            // passes above re-added to MasterProject.
            result.Summary.AfterMerge = MasterProject.Links.Count;
        }

        private bool IsLinkFromEditedDocument(Link link)
        {
            // A Quotation target is decided only by AddedQuotationForEditedDocuments and never
            // falls through to the document check. A target that is neither a quotation nor a
            // document gives false.
            var quotation = link.Target as Quotation;
            if (quotation != null)
            {
                return AddedQuotationForEditedDocuments.ContainsKey(quotation);
            }

            var document = link.Target as Document;
            if (document == null) return false;
            return AddedEditedDocuments.ContainsKey(document);
        }

        private bool IsLinkFromEditedMemo(Link link)
        {
            // Mirrors IsLinkFromEditedDocument, but checks against the edited-memo dictionaries
            // instead.
            var quotation = link.Target as Quotation;
            if (quotation != null)
            {
                return AddedQuotationForEditedMemos.ContainsKey(quotation);
            }

            var memo = link.Target as Memo;
            if (memo == null) return false;
            return AddedEditedMemos.ContainsKey(memo);
        }

        private void AddLink(Link import, MergeResult result)
        {
            var id = import.Id;
            // A link with a type change gets a new Guid instead of reusing the imported id.
            if (LinkHasTypeChange(import))
            {
                id = Guid.NewGuid();
            }

            var user = GetUser(import.Owner);
            var relationType = GetRelationType(import.RelationType);
            var source = GetEntity(import.Source);
            // A type-changed tag overrides what GetEntity resolved, for the source here and for
            // the target below.
            if (TagsWithTypeChange.ContainsKey(import.Source))
            {
                source = TagsWithTypeChange[import.Source];
            }

            var target = GetEntity(import.Target);
            if (TagsWithTypeChange.ContainsKey(import.Target))
            {
                target = TagsWithTypeChange[import.Target];
            }

            // If either endpoint can't be resolved, the link is dropped without a detail. The
            // before count taken from ImportProject.Links still includes it.
            if (source != null && target != null)
            {
                // Detail names are taken from the imported endpoints, not the resolved master
                // ones.
                var detail = new MergeResultDetail(import, ResolvedType.Added, Helper.EntityTypeName(import.Source));
                detail.SecendaryName = Helper.EntityTypeName(import.Target);
                result.AddDetail(detail);

                var newLink = Link.Recreate(MasterProject,
                    id,
                    relationType,
                    source,
                    target,
                    user);

                // The name is copied only when it is non-empty, so otherwise the link keeps
                // whatever Link.Recreate set.
                if (!string.IsNullOrEmpty(import.Name))
                {
                    newLink.Name = import.Name;
                }

                CopyColorDefinition(import, newLink);
                CopyComment(import, newLink);
                CopyChangeLog(import, newLink);

                MasterProject.AddLink(newLink);
            }
        }

        private void AddNewLinkForEditedDocuments(Link import, MergeResult result)
        {
            // Always uses a new Guid, so the copy never reuses the imported link's id.
            var id = Guid.NewGuid();
            var user = GetUser(import.Owner);
            var relationType = GetRelationType(import.RelationType);
            var source = GetEntity(import.Source);
            if (TagsWithTypeChange.ContainsKey(import.Source))
            {
                source = TagsWithTypeChange[import.Source];
            }

            // The target is resolved through the edited-document mapping and, unlike in AddLink,
            // is not checked against TagsWithTypeChange.
            var target = GetEntityForEditedDocument(import.Target);

            if (source != null && target != null)
            {
                var detail = new MergeResultDetail(import, ResolvedType.Added, Helper.EntityTypeName(import.Source));
                detail.SecendaryName = Helper.EntityTypeName(import.Target);
                result.AddDetail(detail);

                var newLink = Link.Recreate(MasterProject,
                    id,
                    relationType,
                    source,
                    target,
                    user);

                if (!string.IsNullOrEmpty(import.Name))
                {
                    newLink.Name = import.Name;
                }

                CopyColorDefinition(import, newLink);
                CopyComment(import, newLink);
                CopyChangeLog(import, newLink);

                MasterProject.AddLink(newLink);
            }
        }

        private void AddNewLinkForEditedMemos(Link import, MergeResult result)
        {
            // Same flow as AddNewLinkForEditedDocuments, except the target is resolved through the
            // edited-memo mapping.
            var id = Guid.NewGuid();
            var user = GetUser(import.Owner);
            var relationType = GetRelationType(import.RelationType);
            var source = GetEntity(import.Source);
            if (TagsWithTypeChange.ContainsKey(import.Source))
            {
                source = TagsWithTypeChange[import.Source];
            }
            
            var target = GetEntityForEditedMemo(import.Target);

            if (source != null && target != null)
            {
                var detail = new MergeResultDetail(import, ResolvedType.Added, Helper.EntityTypeName(import.Source));
                detail.SecendaryName = Helper.EntityTypeName(import.Target);
                result.AddDetail(detail);

                var newLink = Link.Recreate(MasterProject,
                    id,
                    relationType,
                    source,
                    target,
                    user);

                if (!string.IsNullOrEmpty(import.Name))
                {
                    newLink.Name = import.Name;
                }

                CopyColorDefinition(import, newLink);
                CopyComment(import, newLink);
                CopyChangeLog(import, newLink);

                MasterProject.AddLink(newLink);
            }
        }

        /// <summary>
        /// The detail is marked Updated if the merge changed anything and Kept otherwise.
        /// IsOverride decides whether import values may replace master values.
        /// </summary>
        private void MergeLink(Link import, Link master, MergeResult result)
        {
            var detail = CreateDetail(import, master);

            var isUpdated = MergeLink(import, master, detail, IsOverride);

            detail.Resolved = isUpdated ? ResolvedType.Updated : ResolvedType.Kept;
            result.AddDetail(detail);
        }

        private void MergeWithDeletedLink(Link import, Link master, MergeResult result)
        {
            // The link is re-added before merging, so the id check inside MergeLink finds it
            // present and does not add it a second time.
            MasterProject.AddLink(master);

            var detail = CreateDetail(import, master);

            // Override is forced, so import values win regardless of IsOverride. The return value
            // is ignored because the outcome is always reported as Added.
            MergeLink(import, master, detail, true);

            detail.Resolved = ResolvedType.Added;
            detail.FlushConflicts();
            result.AddDetail(detail);
        }

        /// <summary>
        /// Both reverse-direction checks below read master.Source and master.RelationType. If
        /// restoring a deleted link's missing properties fails, either can still be null, and the
        /// check is then skipped.
        /// </summary>
        private bool MergeLink(Link import, Link master, MergeResultDetail detail, bool useOverride)
        {
            // With useOverride false, only comments are merged; relation type, endpoints and
            // direction are left unchanged.
            bool isUpdated = false;

            if (useOverride)
            {
                isUpdated = MergeEntityProperties(import, master, detail, useOverride);

                // A differing relation type is recorded as a conflict and replaced with the
                // master-side counterpart of the import's relation type.
                if (master.RelationType != null && import.RelationType.Id != master.RelationType.Id)
                {
                    detail.AddConflictType(Helper.CreateMergeProperty(MergeConflictType.Relation, master, import, Resolve));
                    var type = GetRelationType(import.RelationType);
                    master.RelationType = type;
                    isUpdated = true;
                }

                var restoreWasSuccessful = true;

                // Any missing endpoint or relation type triggers a restore from the master-side
                // counterparts of the imported values.
                if (master.Source == null
                    || master.Target == null
                    || master.RelationType == null)
                {
                    restoreWasSuccessful = master.RestoreDeletedProperties(GetEntity(import.Source),
                        GetEntity(import.Target), GetRelationType(import.RelationType));
                }

                // The link is added only when it is not already present by id. After a failed
                // restore it is not added at all.
                if (restoreWasSuccessful && !MasterProject.Links.Any(l => l.Id == master.Id))
                {
                    MasterProject.AddLink(master);
                    isUpdated = true;
                }

                // Differing source ids on a non-symmetric relation are treated as a reversed
                // direction: both endpoints are recorded as conflicts and the master link is
                // flipped. Symmetric relations are never flipped.
                if (master.Source != null && master.RelationType != null
                    && import.Source.Id != master.Source.Id
                    && !master.RelationType.IsSymmetric)
                {
                    detail.AddConflictType(Helper.CreateMergeProperty(MergeConflictType.Source, master, import, Resolve));
                    detail.AddConflictType(Helper.CreateMergeProperty(MergeConflictType.Target, master, import, Resolve));
                    master.Flip();
                    isUpdated = true;
                }
            }

            // Comments are merged in both modes, and any comment change alone marks the link
            // updated.
            if (MergeComment(import, master, detail, useOverride))
            {
                isUpdated = true;
            }

            return isUpdated;
        }

        private MergeResultDetail CreateDetail(Link import, Link master)
        {
            // Master endpoint names are preferred; the imported endpoint's name is used when the
            // master endpoint is null, as on a cached link not yet restored.
            var sourceName = master.Source == null
                ? Helper.EntityTypeName(import.Source)
                : Helper.EntityTypeName(master.Source);
            var targetName =
                master.Target == null
                    ? Helper.EntityTypeName(import.Target)
                    : Helper.EntityTypeName(master.Target);
            return new MergeResultDetail(master, sourceName)
            {
                SecendaryName = targetName
            };
        }

        private void MergeMemoTypes()
        {
            // The map is rebuilt on every call, so entries from an earlier run are discarded.
            MemoTypeMap = new Dictionary<MemoType, MemoType>();

            var masterMemoTypes = MasterProject.MemoTypes;
            foreach (var import in ImportProject.MemoTypes.OrderBy(mt => mt.Name))
            {
                // Memo types are matched by exact, case-sensitive name, not by id. If the master
                // holds duplicate names, the first one wins.
                var masterMemoType = masterMemoTypes.FirstOrDefault(u => u.Name == import.Name);
                if (masterMemoType == null)
                {
                    // An unmatched name is looked up among cached deleted objects; a cached
                    // MemoType is restored, and anything else leads to a new memo type.
                    var Cached_ProjectLibraryObject = GetCachedObject(import);
                    if (Cached_ProjectLibraryObject == null)
                    {
                        AddMemoType(import);
                    }
                    else
                    {
                        masterMemoType = Cached_ProjectLibraryObject as MemoType;
                        if (masterMemoType == null)
                        {
                            AddMemoType(import);
                        }
                        else
                        {
                            MergeWithDeletedMemoType(import, masterMemoType);
                        }
                    }
                }
                else
                {
                    MergeMemoType(import, masterMemoType);
                }
            }
        }

        private void AddMemoType(MemoType import)
        {
            var user = GetUser(import.Owner);
            // The new memo type keeps the imported id, but its name goes through
            // CheckDuplicateName against the master's current memo types.
            var name = CheckDuplicateName(import, () => MasterProject.MemoTypes);
            var memoType = MemoType.Recreate(import.Id, name, user);
            CopyChangeLog(import, memoType);
            MasterProject.AddMemoType(memoType);
            MemoTypeMap[import] = memoType;
        }

        private void MergeMemoType(MemoType import, MemoType master)
        {
            // The detail is built for MergeEntityProperties only and is not placed in
            // MergeSummary. The import is mapped to the existing master type either way.
            MergeEntityProperties(import, master, new MergeResultDetail(master, master.Name), IsOverride);
            MemoTypeMap[import] = master;
        }

        private void MergeWithDeletedMemoType(MemoType import, MemoType master)
        {
            // The cached type is re-added first, then merged with override forced so imported
            // properties replace its stored ones.
            MasterProject.AddMemoType(master);
            MergeEntityProperties(import, master, new MergeResultDetail(master, master.Name), true);
            MemoTypeMap[import] = master;
        }

        private void MergeMemos()
        {
            // Unlike MergeLinks, an existing Memo result is replaced rather than reused.
            var result = new MergeResult(MergeEntityType.Memo, ImportProject.Memos.Count, MasterProject.Memos.Count);
            MergeSummary[MergeEntityType.Memo] = result;

            MemoMap = new Dictionary<Memo, Memo>();
            AddedEditedMemos = new Dictionary<Memo, Memo>();

            foreach (var import in ImportProject.Memos.OrderBy(d => d.Name))
            {
                // Memos are matched by id, unlike memo types, which are matched by name.
                var master = MasterProject.Memos.FirstOrDefault(d => d.Id == import.Id);
                bool MasterFromCache = false;

                if (master == null)
                {
                    master = GetCachedObject(import) as Memo;
                    MasterFromCache = master != null;
                }

                if (master == null)
                {
                    AddMemo(import, result);
                }
                else
                {
                    // Different content makes the import an edited memo, whether the master came
                    // from the live project or from the cache. MasterFromCache is passed along so
                    // AddEditedMemo can tell the two apart.
                    if (CompareHelper.RefersDifferentMemoContent(master, MasterSession, import, ImportSession))
                    {
                        AddEditedMemo(import, result, MasterFromCache);
                    }
                    else
                    {
                        // Same content: a cached memo is restored, and a live one is merged in
                        // place.
                        if (MasterFromCache)
                        {
                            MergeWithDeletedMemo(import, master, result);
                        }
                        else
                        {
                            MergeMemo(import, master, result);
                        }
                    }
                }
            }

            // MemoMap is keyed by the imported memo, so EntityMap maps each imported memo id to
            // its master-side memo.
            foreach (var mapFromMasterDirectlyToImport in MemoMap)
            {
                EntityMap[mapFromMasterDirectlyToImport.Key.Id] = mapFromMasterDirectlyToImport.Value;
            }

            // Written after MemoMap, so for the same import id the edited-memo mapping overwrites
            // the plain one.
            foreach (var mapFromMasterDirectlyToImport in AddedEditedMemos)
            {
                EntityMap[mapFromMasterDirectlyToImport.Key.Id] = mapFromMasterDirectlyToImport.Value;
            }

            result.Summary.AfterMerge = MasterProject.Memos.Count;
        }

        /// <summary>
        /// The detail name is built by GetMemoId; for example, a memo named "Notes" is reported as
        /// "M: Notes".
        /// </summary>
        private void AddMemo(Memo import, MergeResult result)
        {
            var newMasterMemo = EstablishNewMasterMemo(import);
            result.AddDetail(new MergeResultDetail(newMasterMemo, ResolvedType.Added, GetMemoId(newMasterMemo)));
        }

        private Memo EstablishNewMasterMemo(Memo import, bool makeIndepended = false)
        {
            var masterFolder = GetMasterFolder(import);
            var name = CheckDuplicateName(import, () => MasterProject.Memos);

            // With makeIndepended the memo gets a new Guid and its comment is copied as new.
            // Otherwise it keeps the imported id and copies the comment as is.
            var id = makeIndepended ? Guid.NewGuid() : import.Id;

            var user = GetUser(import.Owner);

            // The memo type is mapped to the master side through GetMemoType before the memo is
            // created.
            var newMasterMemo = Memo.RecreateWithDefaultLayer(id, name, GetMemoType(import.MemoType), user);

            CopyColorDefinition(import, newMasterMemo);
            if (makeIndepended)
            {
                CopyAsNewComment(import, newMasterMemo);
            }
            else
            {
                CopyComment(import, newMasterMemo);
            }
            CopyMemoContent(import, newMasterMemo);
            CopyChangeLog(import, newMasterMemo);

            // The folder is assigned before the memo is added to the project. MemoMap then records
            // the import under its new master memo.
            newMasterMemo.Folder = masterFolder;
            MasterProject.AddMemo(newMasterMemo);
            MemoMap[import] = newMasterMemo;

            return newMasterMemo;
        }

        private static string GetMemoId(Memo memo)
        {
            return "M: " + memo.Name;
        }

        private void CopyMemoContent(Memo importMemo, Memo masterMemo)
        {
            // A null memo or a memo without a medium copies nothing, and the master memo keeps its
            // default content.
            if (importMemo == null || importMemo.Medium == null) return;

            var medium = GetOrMigrateMasterMemoMediumForImport(importMemo);

            if (medium != null)
            {
                masterMemo.Medium = medium;
            }
        }

        private Medium GetOrMigrateMasterMemoMediumForImport(IMediaClient importMediaClient)
        {
            // A medium already mapped is reused, so a medium shared by several imported clients is
            // migrated only once.
            var medium = GetMappedMedium(importMediaClient);
            if (medium == null)
            {
                var imageMediumAccessor = new MediaAccessor(ImportSession, importMediaClient.Medium);
                // The mapping is registered only when migration returns a medium. On null,
                // CopyMemoContent leaves the master memo's medium unchanged.
                medium = MigrateMediumAction.MediumForDocument(MasterSession, imageMediumAccessor, GetUser, WorkUnit);
                if (medium != null)
                {
                    RegisterMappedMedium(importMediaClient, medium);
                }
            }

            return medium;
        }

        private void MergeMemo(Memo import, Memo master, MergeResult result)
        {
            // Reports Updated if anything changed and Kept otherwise, as MergeLink does for links.
            var detail = new MergeResultDetail(master, master.Name);
            var isUpdated = MergeMemo(import, master, detail, IsOverride);

            detail.Resolved = isUpdated ? ResolvedType.Updated : ResolvedType.Kept;
            result.AddDetail(detail);
        }

        private void MergeWithDeletedMemo(Memo import, Memo master, MergeResult result)
        {
            // The deduplicated name is computed before the cached memo is re-added to
            // MasterProject.Memos. It is passed on only when it differs from the cached memo's
            // name.
            var newName = CheckDuplicateName(import, () => MasterProject.Memos);
            MasterProject.AddMemo(master);
            var detail = new MergeResultDetail(master, master.Name);
            if (!newName.Equals(master.Name))
            {
                MergeMemo(import, master, detail, true, newName);
            }
            else
            {
                MergeMemo(import, master, detail, true);
            }

            // A restored memo is always reported as Added, and the conflicts gathered during the
            // forced merge are flushed.
            detail.Resolved = ResolvedType.Added;
            detail.FlushConflicts();
            result.AddDetail(detail);
        }

        private bool MergeMemo(Memo import, Memo master, MergeResultDetail detail, bool useOverride, string newName = null)
        {
            bool isUpdated = false;
            // With override, newName is forwarded to MergeEntityProperties. Without it, a rename
            // is applied directly below, and any other property difference is left alone.
            if (useOverride)
            {
                isUpdated = MergeEntityProperties(import, master, detail, useOverride, newName);

                if (NeedToCopyMemoType(master.MemoType, import.MemoType))
                {
                    detail.AddConflictType(Helper.CreateMergeProperty(MergeConflictType.MemoType, master, import,
                        Resolve));
                    master.MemoType = GetMemoType(import.MemoType);
                    isUpdated = true;
                }
            }
            else if (!String.IsNullOrEmpty(newName))
            {
                master.Name = newName;
                isUpdated = true;
            }


            // Comments are merged in both modes, and MemoMap is updated whatever the outcome.
            if (MergeComment(import, master, detail, useOverride))
            {
                isUpdated = true;
            }

            MemoMap[import] = master;
            return isUpdated;
        }

        private bool NeedToCopyMemoType(MemoType master, MemoType import)
        {
            // Two memo types count as the same when their ids match or their names match. For
            // example, different ids both named "Theory" give false. A null memo type on either
            // side throws.
            if (master.Id == import.Id) return false;
            return master.Name != import.Name;
        }

        private void MergeNetworkNodes()
        {
            var result = GetMergeResult(MergeEntityType.NetworkViewNode);
            // The list of added nodes is reset on every call.
            NewNetworkNodesAdded = new List<NetworkViewNode>();
            foreach (var networkView in ImportProject.NetworkViews)
            {
                // An imported view with no master counterpart is skipped, and none of its nodes
                // are merged.
                var destNetworkView = GetNetworkView(networkView);
                if (destNetworkView != null)
                {
                    MergeNetworkViewNodes(networkView, destNetworkView, result);
                }
            }

            // AfterMerge is the total node count across all master views, not only the merged
            // ones.
            result.Summary.AfterMerge = MasterProject.NetworkViews.Sum(view => view.Nodes.Count);
        }

        private void MergeNetworkViewNodes(NetworkView import, NetworkView master, MergeResult result)
        {
            foreach (var importNode in import.Nodes)
            {
                // Matching goes from a live node, to a deleted node kept for that view, to a fresh
                // copy. Only the live and deleted cases receive the result.
                var masterNode = GetNode(importNode, master.Nodes);

                if (masterNode == null)
                {
                    masterNode = GetDeletedNode(importNode, master);
                    if (masterNode == null)
                    {
                        CopyNode(importNode, master);
                    }
                    else
                    {
                        MergeWithDeletedNode(master, importNode, masterNode, result);
                    }
                }
                else
                {
                    MergeNode(importNode, masterNode, result);
                }
            }
        }
    }
}
