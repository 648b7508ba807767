/*
 * Merges the imported project's relation types and tags into the master project, recording one
 * MergeResult per entity kind in MergeSummary and maps from each import object to its master
 * counterpart. Each import item is matched against the master: relation types by
 * CompareHelper.IsSameRelation, tags by Id. An unmatched item is recreated in the master, unless
 * GetCachedObject returns a cached master object, which is then added back and merged. Tags run
 * categories first, then codes, then sub codes, so parents handled earlier are in place when
 * children are added; TagsWithTypeChange lets sub codes find parents that were copied under a new
 * Id. When a master tag has a different effective type, dedicated handlers either retype the
 * master or add the import as a separate tag with a fresh Id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.CoreFramework;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Tags;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework.Model;


namespace RENVETIX.ElsaTia.Model.BusinessModel.Projects.Merge
{
    /// <summary>
    /// Merges a given project into the currently open project.
    /// </summary>
    public partial class MergeProjectAction : ApplicationBusinessAction<Dictionary<MergeEntityType, MergeResult>, NoExecuteParameters>
    {
        /// <summary>
        /// Handles each import relation type once. Matches are searched in a snapshot array taken
        /// before the loop, so relation types added during the loop are never candidates for a
        /// later import. AfterMerge starts at 0 and gets the real master count only from
        /// UpdateRelationTypeCount after the loop.
        /// </summary>
        private void MergeRelationTypes()
        {
            RelationType[] importList = ImportProject.RelationTypes.ToArray();
            RelationType[] masterList = MasterProject.RelationTypes.ToArray();
            int totalImport = importList.Length;
            int totalMaster = masterList.Length;

            MergeResult result = new(MergeEntityType.RelationType, totalImport, totalMaster);
            result.Summary.AfterMerge = 0;
            MergeSummary[MergeEntityType.RelationType] = result;

            // Fresh per run. Every branch below writes an import -> master entry, through
            // AddRelationType or the bool MergeRelationType, except a cached object that is not a
            // RelationType: then nothing is recorded for that import.
            this.RelationTypeMap = new Dictionary<RelationType, RelationType>();

            foreach (RelationType importRelation in importList)
            {
                RelationType masterRelation =
                    masterList.FirstOrDefault(rt => CompareHelper.IsSameRelation(importRelation, rt));

                // No match by IsSameRelation. A cached object for the import means it is restored
                // and merged rather than recreated from the import.
                if (masterRelation == null)
                {
                    // Did we already delete this one? Then we don't re-add it, but merge
                    // the changes.
                    ProjectLibraryObject cachedMasterProject = GetCachedObject(importRelation);
                    if (cachedMasterProject == null)
                    {
                        AddRelationType(importRelation);
                        MergeResultDetail resultDetail = new MergeResultDetail(importRelation, ResolvedType.Added,
                                                                               importRelation.Name);
                        result.AddDetail(resultDetail);
                    }
                    else
                    {
                        RelationType masterRec = cachedMasterProject as RelationType;
                        if (masterRec != null)
                        {
                            MergeWithDeletedRelationType(importRelation, masterRec, result);
                        }
                    }
                }
                else
                {
                    MergeRelationType(importRelation, masterRelation, result);
                }
            }

            UpdateRelationTypeCount(result);
        }

        /// <summary>
        /// Recreates the relation type in the master with the import's own Id, name, legacy id,
        /// symmetry, line style and category, and the owner resolved through GetUser. It copies
        /// colour, comment and change log before adding it and mapping the import to it.
        /// </summary>
        private void AddRelationType(RelationType import)
        {
            User user = GetUser(import.Owner);
            RelationType rec = RelationType.Recreate(import.Id, import.Name, import.LegacyId, import.IsSymmetric,
                                                     import.LineStyle, import.Category, user);
            CopyColorDefinition(import, rec);
            CopyComment(import, rec);
            CopyChangeLog(import, rec);
            this.MasterProject.AddRelationType(rec);
            RelationTypeMap[import] = rec;
        }

        private void MergeRelationType(RelationType import, RelationType master, MergeResult result)
        {
            // The detail is labelled with the master's name; it reports Unified when the merge
            // changed any value and Kept otherwise, with IsOverride deciding whether import values
            // may win.
            MergeResultDetail resultDetail = new MergeResultDetail(master, master.Name);
            bool changed = MergeRelationType(import, master, resultDetail, IsOverride);
            resultDetail.Resolved = changed ? ResolvedType.Unified : ResolvedType.Kept;
            result.AddDetail(resultDetail);
        }

        /// <summary>
        /// The cached relation type is put back into the master before the merge. useOverride is
        /// forced to true, so the import's line style, category and symmetry win regardless of
        /// IsOverride. The detail is reported as Added whatever changed, and FlushConflicts runs
        /// after the merge has recorded its conflicts.
        /// </summary>
        private void MergeWithDeletedRelationType(RelationType import, RelationType master, MergeResult result)
        {
            MasterProject.AddRelationType(master);

            CheckDuplicateName(import, () => MasterProject.RelationTypes, null);

            MergeResultDetail resultDetail = new MergeResultDetail(master, master.Name);
            MergeRelationType(import, master, resultDetail, useOverride: true);
            resultDetail.Resolved = ResolvedType.Added;
            resultDetail.FlushConflicts();
            result.AddDetail(resultDetail);
        }

        /// <summary>
        /// Returns true when any master value changed. Entity properties, line style, category and
        /// symmetry are touched only when useOverride is set. The comment is merged in both modes,
        /// and the import -&gt; master mapping is always written, even when nothing changed.
        /// </summary>
        private bool MergeRelationType(RelationType import, RelationType master, MergeResultDetail detail, bool useOverride)
        {
            bool changed = false;

            if (useOverride)
            {
                changed = MergeEntityProperties(import, master, detail, useOverride);

                // Handle custom properties
                if (master.LineStyle != import.LineStyle)
                {
                    if (master.LineStyle != import.LineStyle)
                    {
                        detail.AddConflictType(Helper.CreateMergeProperty(MergeConflictType.LineStyle, master, import, Resolve));
                    }

                    master.LineStyle = import.LineStyle;
                    changed = true;
                }

                // Each difference first records a conflict, built while master still holds its own
                // value, and only then copies the import's value into master.
                if (master.Category != import.Category)
                {
                    detail.AddConflictType(Helper.CreateMergeProperty(MergeConflictType.Category, master, import, Resolve));
                    master.Category = import.Category;
                    changed = true;
                }

                if (master.IsSymmetric != import.IsSymmetric)
                {
                    detail.AddConflictType(Helper.CreateMergeProperty(MergeConflictType.Symmetric, master, import, Resolve));
                    master.IsSymmetric = import.IsSymmetric;
                    changed = true;
                }
            }

            if (MergeComment(import, master, detail, useOverride))
            {
                changed = true;
            }

            // Add mapping
            RelationTypeMap[import] = master;

            return changed;
        }

        /// <summary>
        /// Counted after every add and restore, so both recreated and restored relation types are
        /// included.
        /// </summary>
        private void UpdateRelationTypeCount(MergeResult result)
        {
            result.Summary.AfterMerge = MasterProject.RelationTypes.Count;
        }

        /// <summary>
        /// Resets the per-run collections, then merges by effective type in a fixed order:
        /// categories, codes, sub codes. The order matters because AddTag defers a tag whose parent
        /// is not yet in the master, and AddSubCode drops one whose parent cannot be resolved.
        /// </summary>
        private void MergeTags()
        {
            TagMap = new Dictionary<Tag, Tag>();
            DeferredTags = new List<Tag>();
            TagsWithTypeChange = new Dictionary<Entity, Entity>();

            MergeResult result = new(MergeEntityType.Tag, ImportProject.Tags.Count, MasterProject.Tags.Count);
            MergeSummary[MergeEntityType.Tag] = result;

            MergeCategories(ImportProject.Tags.Where(t => t.EffectiveType == EffectiveType.Category).ToList(), result);
            MergeCodes(ImportProject.Tags.Where(t => t.EffectiveType == EffectiveType.Code).ToList(), result);
            MergeSubCodes(ImportProject.Tags.Where(t => t.EffectiveType == EffectiveType.SubCode).ToList(), result);

            // Handle entity map
            foreach (var keyValue in TagMap)
            {
                // Keyed by the import Id. For a tag copied under a fresh Guid, import references
                // to the old Id thus resolve to the new master tag.
                EntityMap[keyValue.Key.Id] = keyValue.Value;
            }

            result.Summary.AfterMerge = MasterProject.Tags.Count;
        }

        /// <summary>
        /// Tags are matched by Id against the live MasterProject.Tags, so a tag added earlier in
        /// this loop can be found. A master of the same effective type is merged in place, and a
        /// Code or SubCode master goes to a type-conflict handler. A cached master uses the same
        /// dispatch, except that a same-type cached tag goes through MergeWithDeletedTag.
        /// </summary>
        private void MergeCategories(List<Tag> categories, MergeResult result)
        {
            foreach (Tag import in categories)
            {
                Tag master = MasterProject.Tags.FirstOrDefault(u => u.Id == import.Id);
                if (master == null)
                {
                    // Did we already delete this tag? Then we don't re-add it, but merge
                    // the changes.
                    ProjectLibraryObject cachedMasterProject = GetCachedObject(import);
                    if (cachedMasterProject == null)
                    {
                        AddTag(import, result, true);
                    }
                    else
                    {
                        master = cachedMasterProject as Tag;
                        if (import.EffectiveType == master.EffectiveType)
                        {
                            MergeWithDeletedTag(import, master, result);
                        }
                        else if (master.EffectiveType == EffectiveType.Code)
                        {
                            MergeCategoryToCode(import, master, result);
                        }
                        else if (master.EffectiveType == EffectiveType.SubCode)
                        {
                            MergeCategoryToSubCode(import, master, result);
                        }
                    }
                }
                else
                {
                    if (import.EffectiveType == master.EffectiveType)
                    {
                        MergeTag(import, master, result);
                    }
                    else if (master.EffectiveType == EffectiveType.Code)
                    {
                        MergeCategoryToCode(import, master, result);
                    }
                    else if (master.EffectiveType == EffectiveType.SubCode)
                    {
                        MergeCategoryToSubCode(import, master, result);
                    }
                }
            }
        }

        /// <summary>
        /// Same dispatch as MergeCategories, with Category and SubCode masters as the conflicting
        /// types. Codes run after categories, so a code whose parent category was just added finds
        /// it by Id.
        /// </summary>
        private void MergeCodes(List<Tag> tags, MergeResult result)
        {
            foreach (Tag import in tags)
            {
                Tag master = MasterProject.Tags.FirstOrDefault(u => u.Id == import.Id);
                if (master == null)
                {
                    // Did we already delete this tag? Then we don't re-add it, but merge
                    // the changes.
                    ProjectLibraryObject cachedMasterProject = GetCachedObject(import);
                    if (cachedMasterProject == null)
                    {
                        AddTag(import, result, true);
                    }
                    else
                    {
                        master = cachedMasterProject as Tag;
                        if (import.EffectiveType == master.EffectiveType)
                        {
                            MergeWithDeletedTag(import, master, result);
                        }
                        else if (master.EffectiveType == EffectiveType.Category)
                        {
                            MergeCodeToCategory(import, master, result);
                        }
                        else if (master.EffectiveType == EffectiveType.SubCode)
                        {
                            MergeCodeToSubCode(import, master, result);
                        }
                    }
                }
                else
                {
                    if (import.EffectiveType == master.EffectiveType)
                    {
                        MergeTag(import, master, result);
                    }
                    else if (master.EffectiveType == EffectiveType.Category)
                    {
                        MergeCodeToCategory(import, master, result);
                    }
                    else if (master.EffectiveType == EffectiveType.SubCode)
                    {
                        MergeCodeToSubCode(import, master, result);
                    }
                }
            }
        }

        /// <summary>
        /// Runs last and uses AddSubCode for new entries. AddSubCode can resolve a parent that an
        /// earlier pass copied under a fresh Id.
        /// </summary>
        private void MergeSubCodes(List<Tag> tags, MergeResult result)
        {
            foreach (Tag import in tags)
            {
                Tag master = MasterProject.Tags.FirstOrDefault(u => u.Id == import.Id);
                if (master == null)
                {
                    // Did we already delete this tag? Then we don't re-add it, but merge
                    // the changes.
                    ProjectLibraryObject cachedMasterProject = GetCachedObject(import);
                    if (cachedMasterProject == null)
                    {
                        AddSubCode(import, result, true);
                    }
                    else
                    {
                        master = cachedMasterProject as Tag;
                        if (import.EffectiveType == master.EffectiveType)
                        {
                            MergeWithDeletedTag(import, master, result);
                        }
                        else
                        {
                            if (master.EffectiveType == EffectiveType.Code)
                            {
                                MergeSubCodeToCode(import, master, result);
                            }
                            else if (master.EffectiveType == EffectiveType.Category)
                            {
                                MergeSubCodeToCategory(import, master, result);
                            }
                        }
                    }
                }
                else
                {
                    // The condition is inverted compared with the other two methods, but the
                    // dispatch is the same: same type merges, and a Code or Category master goes
                    // to a conversion handler.
                    if (import.EffectiveType != master.EffectiveType)
                    {
                        if (master.EffectiveType == EffectiveType.Code)
                        {
                            MergeSubCodeToCode(import, master, result);
                        }
                        else if (master.EffectiveType == EffectiveType.Category)
                        {
                            MergeSubCodeToCategory(import, master, result);
                        }
                    }
                    else
                    {
                        MergeTag(import, master, result);
                    }
                }
            }
        }

        /// <summary>
        /// Adds a copy of the import tag to the master. keepId true keeps the import Id, which is
        /// the path for tags with no master match. keepId false draws a new Guid; the type-conflict
        /// handlers use it because a master or cached tag already owns the import's Id.
        /// </summary>
        private void AddTag(Tag import, MergeResult result, bool keepId)
        {
            // Get new parent from parent uuid
            Tag masterParent = null;

            Tag imParent = import.Parent;

            if (imParent != null)
            {
                masterParent = MasterProject.Tags.FirstOrDefault(t => t.Id == import.Parent.Id);
                // A parent not yet in the master puts the tag into DeferredTags. Nothing is added,
                // mapped or reported for it here.
                if (masterParent == null)
                {
                    // The parent isn't there yet. We need to wait until we can add it.
                    DeferredTags.Add(import);
                    return;
                }
            }

            User user = GetUser(import.Owner);

            // Check for duplicates
            string name = CheckDuplicateName(import, () => MasterProject.Tags, null);

            var guid = Guid.NewGuid();

            if (keepId)
            {
                guid = import.Id;
            }

            // Uses the name returned by CheckDuplicateName, so the master copy and its reported
            // detail may carry a different name from the import.
            Tag result_tag = Tag.Recreate(id: guid, name: name, tagType: import.TagType, owner: user, parent: masterParent, effectiveType: import.EffectiveType, variableType: null);
            if (!keepId)
            {
                // Only fresh-Id copies are recorded. Example: an import category whose Id belongs
                // to a linked master code is added under a new Guid, and a sub code under that
                // category later resolves its parent to this copy through AddSubCode.
                this.TagsWithTypeChange[import] = result_tag;
            }

            CopyColorDefinition(import, result_tag);
            CopyComment(import, result_tag);
            CopyChangeLog(import, result_tag);

            result_tag.Folder = GetMasterFolder(import);

            // Important to add it before OriginalQueries are applied!
            MasterProject.AddTag(result_tag);

            TagMap[import] = result_tag;

            // A smart tag gets the import's packed term Id and storage, bound to
            // ImportSession.CurrentLibrary. This runs only after the tag is in the master, as the
            // note above requires.
            if (import.IsSmart)
            {
                result_tag.SetPackedTerm(import.PackedTerm.Id, import.PackedTerm.Storage, ImportSession.CurrentLibrary);
            }
            result.AddDetail(new MergeResultDetail(result_tag, ResolvedType.Added, result_tag.Name));
        }

        /// <summary>
        /// Differs from AddTag only in parent handling. A sub code needs a parent, taken from
        /// TagsWithTypeChange when the import parent was copied under a new Id and otherwise looked
        /// up by Id. Duplicate names are checked within that parent.
        /// </summary>
        private void AddSubCode(Tag import, MergeResult result, bool keepId)
        {
            // Sub codes don't apply for queries
            // Get new parent from parent uuid
            Tag masterParent = null;
            if (import.Parent != null)
            {
                if (TagsWithTypeChange.ContainsKey(import.Parent))
                {
                    // An entry that is not a Tag falls back to the Id lookup in the master.
                    if ((TagsWithTypeChange[import.Parent] is not Tag))
                    {
                        masterParent = MasterProject.Tags.FirstOrDefault(t => t.Id == import.Parent.Id);
                    }
                    else
                    {
                        masterParent = TagsWithTypeChange[import.Parent] as Tag;
                    }
                }
                else
                {
                    masterParent = MasterProject.Tags.FirstOrDefault(t => t.Id == import.Parent.Id);
                }
            }

            // With no import parent, or no resolvable master parent, the sub code is skipped
            // entirely: not deferred, not mapped and not reported.
            if (masterParent == null)
            {
                return;
            }

            User user = GetUser(import.Owner);

            // Check for duplicates
            string name = CheckDuplicateName(import, () => MasterProject.Tags, parent: masterParent);

            var guid = Guid.NewGuid();

            if (keepId)
            {
                guid = import.Id;
            }

            Tag result_tag = Tag.Recreate(id: guid, name: name, tagType: import.TagType, owner: user, parent: masterParent, effectiveType: import.EffectiveType, variableType: null);
            if (!keepId)
            {
                this.TagsWithTypeChange[import] = result_tag;
            }

            CopyColorDefinition(import, result_tag);
            CopyComment(import, result_tag);
            CopyChangeLog(import, result_tag);

            result_tag.Folder = GetMasterFolder(import);

            // Important to add it before OriginalQueries are applied!
            MasterProject.AddTag(result_tag);

            TagMap[import] = result_tag;

            if (import.IsSmart)
            {
                result_tag.SetPackedTerm(import.PackedTerm.Id, import.PackedTerm.Storage, ImportSession.CurrentLibrary);
            }
            result.AddDetail(new MergeResultDetail(result_tag, ResolvedType.Added, result_tag.Name));
        }

        /// <summary>
        /// Same reporting as the relation type wrapper: Unified when anything changed, Kept
        /// otherwise.
        /// </summary>
        private void MergeTag(Tag import, Tag master, MergeResult result)
        {
            MergeResultDetail resultDetail = new MergeResultDetail(master, master.Name);
            bool changed = MergeTag(import, master, resultDetail, IsOverride);
            resultDetail.Resolved = changed ? ResolvedType.Unified : ResolvedType.Kept;
            result.AddDetail(resultDetail);
        }

        /// <summary>
        /// The duplicate-name check runs before the cached tag is added back to MasterProject.Tags.
        /// If the check yields a name other than the cached tag's, the detail and the merge use
        /// that name; otherwise null is passed and no rename happens. Unlike the relation type
        /// variant, IsOverride is honoured, and the detail is reported as Added whatever changed.
        /// </summary>
        private void MergeWithDeletedTag(Tag import, Tag master, MergeResult result)
        {
            string newName = CheckDuplicateName(import, () => MasterProject.Tags, null);
            MasterProject.AddTag(master); //recreate
            MergeResultDetail resultDetail = null;
            if (!newName.Equals(master.Name))
            {
                resultDetail = new MergeResultDetail(master, newName);
                MergeTag(import, master, resultDetail, IsOverride, newName);
            }
            else
            {
                resultDetail = new MergeResultDetail(master, master.Name);
                MergeTag(import, master, resultDetail, IsOverride, null);
            }

            resultDetail.Resolved = ResolvedType.Added;
            resultDetail.FlushConflicts();
            result.AddDetail(resultDetail);
        }

        /// <summary>
        /// In override mode the entity properties (including newName), the smart query and the
        /// parent follow the import. Otherwise only newName is applied directly. Comment merge and
        /// the TagMap entry happen in both modes.
        /// </summary>
        private bool MergeTag(Tag import, Tag master, MergeResultDetail detail, bool useOverride, string newName = null)
        {
            bool changed = false;

            if (useOverride)
            {
                changed = MergeEntityProperties(import, master, detail, useOverride, newName);

                // Handle custom properties
                if (import.IsSmart)
                {
                    // A smart import replaces the master's query when the master is not smart or
                    // its packed term Id differs. A non-smart import leaves a smart master's query
                    // untouched. The term is set with a null Id, unlike AddTag, which passes the
                    // import's Id.
                    if (master.IsSmart)
                    {
                        if (import.PackedTerm.Id != master.PackedTerm.Id)
                        {
                            detail.AddConflictType(Helper.CreateMergeProperty(MergeConflictType.Query, master, import, Resolve));
                            master.SetPackedTerm(null, import.PackedTerm.Storage, ImportSession.CurrentLibrary);
                            changed = true;
                        }
                    }
                    else
                    {
                        detail.AddConflictType(Helper.CreateMergeProperty(MergeConflictType.Query, master, import, Resolve));
                        master.SetPackedTerm(null, import.PackedTerm.Storage, ImportSession.CurrentLibrary);
                        changed = true;
                    }
                }

                // A parentless import never changes the master's parent.
                if (import.Parent != null)
                {
                    if (IsParentDifferent(master, import))
                    {
                        detail.AddConflictType(Helper.CreateMergeProperty(MergeConflictType.TagParent, master, import, Resolve));

                        Tag masterParent = null;
                        // A parent copied under a fresh Id is found through TagsWithTypeChange.
                        // The as Tag cast yields null for a non-Tag entry, and then no reparenting
                        // happens.
                        if (TagsWithTypeChange.ContainsKey(import.Parent))
                        {
                            masterParent = TagsWithTypeChange[import.Parent] as Tag;
                        }
                        else
                        {
                            masterParent = MasterProject.Tags.FirstOrDefault(t => import.Parent != null && t.Id == import.Parent.Id);
                        }

                        if (masterParent != null)
                        {
                            // Reparenting runs through ReparentTagsAction in the current WorkUnit,
                            // only when the action reports itself valid. changed becomes true once
                            // a parent was found, whether or not the action ran.
                            List<Tag> tagsToReparent = new List<Tag>() { master };
                            ReparentTagsAction action = new(MasterSession, tagsToReparent, masterParent);
                            if (action.IsValid(this.WorkUnit))
                            {
                                action.Execute(this.WorkUnit);
                            }
                            changed = true;
                        }
                    }
                }
            }
            else
            {
                // Without override, only a name supplied by MergeWithDeletedTag is applied.
                if (!string.IsNullOrEmpty(newName))
                {
                    master.Name = newName;
                }
            }

            if (MergeComment(import, master, detail, useOverride))
            {
                changed = true;
            }

            TagMap[import] = master;

            return changed;
        }

        /// <summary>
        /// Handles an import category whose Id matches a master code. A code with any incoming or
        /// outgoing link is never retyped. Example: a code with one outgoing link and Resolve not
        /// KeepMasterVersion still reaches AddTag(import, result, false), leaving the code
        /// unchanged next to a new category copy. Otherwise, unless KeepMasterVersion, the master
        /// becomes a Category and is reported Unified, without other properties or the comment
        /// being merged.
        /// </summary>
        private void MergeCategoryToCode(Tag import, Tag master, MergeResult result)
        {
            if (master.IncomingLinks.Any() || master.OutgoingLinks.Any())
            {
                AddTag(import, result, false);
                return;
            }

            if (Resolve == ResolveType.KeepMasterVersion)
            {
                AddTag(import, result, false);
            }
            else
            {
                MergeResultDetail resultDetail = new MergeResultDetail(master, master.Name);
                resultDetail.AddConflictType(Helper.CreateMergeProperty(MergeConflictType.TagType, master, import, Resolve));
                resultDetail.Resolved = ResolvedType.Unified;
                master.ChangeEffectiveType(EffectiveType.Category);
                TagMap[import] = master;
                result.AddDetail(resultDetail);
            }
        }

        /// <summary>
        /// A sub code master is never retyped; the import category is always added as a separate
        /// tag under a new Guid.
        /// </summary>
        private void MergeCategoryToSubCode(Tag import, Tag master, MergeResult result)
        {
            AddTag(import, result, false);
        }

        /// <summary>
        /// KeepMasterVersion adds the import sub code under a new Guid, if its parent resolves.
        /// Otherwise the sub code merges into the master code through MergeTag, which leaves the
        /// master's effective type as Code.
        /// </summary>
        private void MergeSubCodeToCode(Tag import, Tag master, MergeResult result)
        {
            if (Resolve == ResolveType.KeepMasterVersion)
            {
                AddSubCode(import, result, false);
            }
            else
            {
                MergeTag(import, master, result);
            }
        }

        /// <summary>
        /// A category master is never retyped or merged. The import sub code is added under a new
        /// Guid, subject to AddSubCode's parent check.
        /// </summary>
        private void MergeSubCodeToCategory(Tag import, Tag master, MergeResult result)
        {
            AddSubCode(import, result, false);
        }
    }
}
