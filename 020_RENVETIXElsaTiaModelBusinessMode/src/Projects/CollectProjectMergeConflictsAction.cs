/*
 * Compares a master project with an import project and gathers the differences as MergeConflict
 * objects, without changing either project. InternalExecute runs one collector per entity kind in
 * a fixed order and updates an optional status text before most of them. Every collector appends
 * to the single Conflicts list, and that list is returned at the end. Entities are mostly paired
 * by equal Id, but relation types are paired through CompareHelper.IsSameRelation, links through
 * several string keys, and users by Id or by name. Shared helpers such as CompareDefaultProperties
 * and the two CompareNames overloads add name, color, comment and name-collision conflicts for
 * whichever pair they receive.
 */
using System;
using RENVETIX.ElsaTia.Common;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Common.Async;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Projects.Merge;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Query;
using RelationCategory = RENVETIX.ElsaTia.Model.CoreModel.RelationCategory;
using Size = RENVETIX.ElsaTia.Model.Geometry.Size;
using QueryCompareHelper = RENVETIX.ElsaTia.Model.Query.CompareHelper;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Projects
{
    /// <summary>
    /// Runs with no execute parameters and yields the collected conflicts. ConflictType.Strategy
    /// marks a value that exists on both sides and differs; ConflictType.Add is used for content,
    /// location and identity clashes.
    /// </summary>
    public class CollectProjectMergeConflictsAction : ApplicationBusinessAction<IEnumerable<MergeConflict>, NoExecuteParameters>
    {
        private readonly ProjectSession MasterSession;
        private readonly Project MasterProject;
        private readonly ProjectSession ImportSession;
        private readonly Project ImportProject;
        /// <summary>
        /// Shared accumulator that every Collect and Compare method appends to. InternalExecute
        /// returns this same instance, so the conflicts appear in the order the collectors run.
        /// </summary>
        private readonly List<MergeConflict> Conflicts;
        /// <summary>
        /// Read from the master project's flags only. When it is set, GetKeys appends the creator's
        /// id to the keys of coder-category links, so equal links made by different creators are
        /// not paired.
        /// </summary>
        private readonly bool ForeInterCoderReliability;
        /// <summary>
        /// The same helper instance is used for every content, color, comment, location and
        /// relation comparison below.
        /// </summary>
        private readonly MergeCompareHelper CompareHelper;

        /// <summary>
        /// Optional; while it is null, SetStatus does nothing, so the action can run without any
        /// status display.
        /// </summary>
        public IWorkClient Client { get; set; }
        /// <summary>
        /// Both sessions are only read from here on. The base action is bound to the master
        /// session's application session, and the intercoder reliability mode is fixed once, at
        /// construction.
        /// </summary>
        public CollectProjectMergeConflictsAction(ProjectSession master, ProjectSession import) : base(master.ApplicationSession)
        {
            MasterSession = master;
            MasterProject = master.Project;
            ImportSession = import;
            ImportProject = import.Project;
            Conflicts = new List<MergeConflict>();
            ForeInterCoderReliability = master.Project.ProjectFlags.HasFlag(CoreModel.Project.ProjectFlagsEnum.IntercoderReliability);
            CompareHelper = new MergeCompareHelper();
        }

        /// <summary>
        /// Declares the Prohibits requirement to the base action; every step below only reads the
        /// two projects and fills the local list.
        /// </summary>
        protected override TransactionRequirementEnum TransactionRequirement
        {
            get { return TransactionRequirementEnum.Prohibits; }
        }

        /// <summary>
        /// Each step only appends, so the call order fixes the order of the returned list. The
        /// project comment check runs last, still under the Folders status, because it sets no
        /// status of its own.
        /// </summary>
        protected override IEnumerable<MergeConflict> InternalExecute(BusinessActionExecuteParameters executeParameters)
        {
            SetStatus(UiStrings.Global__Color_definitions);
            CollectColorMergeConflicts();
            SetStatus(UiStrings.Global__Users);
            CollectUserMergeConflicts();
            SetStatus(UiStrings.Global__Documents);
            CollectDocumentMergeConflicts();
            SetStatus(UiStrings.Global__Codes);
            CollectTagMergeConflicts();
            SetStatus(UiStrings.Global__Memos);
            CollectMemoMergeConflicts();
            SetStatus(UiStrings.Global__Quotations);
            CollectQuotationForDocumentMergeConflicts();
            CollectQuotationForMemoMergeConflicts();
            SetStatus(UiStrings.Global__Groups);
            CollectGroupMergeConflicts();
            SetStatus(UiStrings.Global__Relations);
            CollectRelationTypeMergeConflicts();
            SetStatus(UiStrings.Global__Links);
            CollectLinkMergeConflicts();
            SetStatus(UiStrings.Global__Networks);
            CollectNetworkViewMergeConflicts();
            SetStatus(UiStrings.Global__Folders);
            CollectFolderMergeConflicts();
            CollectProjectMergeConflicts();
            return Conflicts;
        }

        /// <summary>
        /// Only the project's comment is compared; the third argument is true, as in every other
        /// IsCommentDifferent call.
        /// </summary>
        private void CollectProjectMergeConflicts()
        {
            if (CompareHelper.IsCommentDifferent(MasterProject, ImportProject, true))
            {
                Conflicts.Add(new MergeConflict(EntityType.Project, MasterProject, ImportProject, MergeConflictType.Comment, ConflictType.Strategy));
            }
        }

        /// <summary>
        /// Stops at once when either side has no documents. Master documents with no same-Id import
        /// document are skipped, and documents that exist only in the import project are never
        /// visited here.
        /// </summary>
        private void CollectDocumentMergeConflicts()
        {
            var importDocuments = ImportProject.Documents;
            var masterDocuments = MasterProject.Documents;
            if (!importDocuments.Any() || !masterDocuments.Any())
            {
                return;
            }

            foreach (var masterDocument in masterDocuments)
            {
                var importDocument = importDocuments.FirstOrDefault(id => id.Id == masterDocument.Id);
                if (importDocument == null)
                {
                    continue;
                }
                
                // Name, color and comment are compared even when the content turns out to differ.
                CompareDefaultProperties(masterDocument, importDocument, EntityType.Document);

                // Synchro points are compared only when both documents refer to the same content;
                // a content difference is reported instead, as an Add conflict.
                if (CompareHelper.RefersDifferentDocumentContent(masterDocument, MasterSession, importDocument, ImportSession))
                {
                    Conflicts.Add(new MergeConflict(EntityType.Document, masterDocument, importDocument, MergeConflictType.Content, ConflictType.Add));
                }
                else
                {
                    // Passes EntityType.New rather than EntityType.Document, so the synchro point
                    // conflict carries that type.
                    CompareTranscriptSynchroLists(masterDocument, importDocument, EntityType.New);
                }
            }
        }

        /// <summary>
        /// Does nothing unless both documents have a transcript extension. The conflict holds the
        /// two extensions, not the documents.
        /// </summary>
        private void CompareTranscriptSynchroLists(Document masterDocument,
            Document importDocument,
            EntityType entityType)
        {
            var masterActiveView = masterDocument.TranscriptExtension;
            var importActiveView = importDocument.TranscriptExtension;
            if (masterActiveView == null || importActiveView == null)
            {
                return;
            }
            
            if (masterActiveView.ContainsSameSynchroPointsAs(importActiveView))
            {
                return;
            }

            Conflicts.Add(new MergeConflict(entityType, masterActiveView, importActiveView, MergeConflictType.SynchroPoint, ConflictType.Strategy));
        }

        /// <summary>
        /// Each master tag is paired with the import tag that has the same Id. Master tags with no
        /// partner are still checked for name collisions, and tags that exist only in the import
        /// project are reached only through those checks.
        /// </summary>
        private void CollectTagMergeConflicts()
        {
            var importTags = ImportProject.Tags;
            if (!importTags.Any() || MasterProject.Tags.Count() == 0)
            {
                return;
            }

            foreach (var master in MasterProject.Tags)
            {
                var import = importTags.FirstOrDefault(it => it.Id == master.Id);
                if (import != null)
                {
                    // When the effective types differ, a TagType conflict replaces the name, color
                    // and comment comparison for this pair, but parent and query are still
                    // checked.
                    if (master.EffectiveType == import.EffectiveType)
                    {
                        CompareDefaultProperties(master, import, EntityType.Codes);
                    }
                    else
                    {
                        Conflicts.Add(new MergeConflict(EntityType.Codes, master, import, MergeConflictType.TagType, ConflictType.Strategy));
                    }
                    //Check parent
                    if (IsParentDifferent(master, import))
                    {
                        Conflicts.Add(new MergeConflict(EntityType.Codes, master, import, MergeConflictType.TagParent, ConflictType.Strategy));
                    }
                    //Check Query
                    if (IsQueryDifferent(master, import))
                    {
                        Conflicts.Add(new MergeConflict(EntityType.Codes, master, import, MergeConflictType.Query, ConflictType.Strategy));
                    }
                }
                // Runs for every master tag, paired or not. An import tag with the same name but
                // another Id yields an Id conflict of kind Add, and only the first such tag is
                // reported.
                CompareNames(master, importTags, EntityType.Codes);
            }
        }

        /// <summary>
        /// Each group collection of the master is compared only with the import collection of the
        /// same kind.
        /// </summary>
        private void CollectGroupMergeConflicts()
        {
            CompareGroups(MasterProject.DocumentGroups, ImportProject.DocumentGroups);
            CompareGroups(MasterProject.TagGroups, ImportProject.TagGroups);
            CompareGroups(MasterProject.MemoGroups, ImportProject.MemoGroups);
            CompareGroups(MasterProject.NetworkViewGroups, ImportProject.NetworkViewGroups);
        }

        /// <summary>
        /// Works like the document collector, but a content conflict does not stop the later
        /// checks. Name collisions are looked up only inside the folder that holds the import memo,
        /// through the Entity overload of CompareNames.
        /// </summary>
        private void CollectMemoMergeConflicts()
        {
            var importMemos = ImportProject.Memos;
            var masterMemos = MasterProject.Memos;
            if (!importMemos.Any() || !masterMemos.Any())
            {
                return;
            }

            foreach (var masterMemo in masterMemos)
            {
                var importMemo = importMemos.FirstOrDefault(id => id.Id == masterMemo.Id);
                if (importMemo == null)
                {
                    continue;
                }

                CompareDefaultProperties(masterMemo, importMemo, EntityType.Memo);

                if (CompareHelper.RefersDifferentMemoContent(masterMemo, MasterSession, importMemo, ImportSession))
                {
                    Conflicts.Add(new MergeConflict(EntityType.Memo, masterMemo, importMemo, MergeConflictType.Content, ConflictType.Add));
                }
                CompareNames(masterMemo, importMemo, EntityType.Memo);
            }
        }

        /// <summary>
        /// Walks the import documents and pairs each with the master document of the same Id. A
        /// pair is skipped when either active layer is missing or the content differs, so
        /// quotations are compared only over identical content.
        /// </summary>
        private void CollectQuotationForDocumentMergeConflicts()
        {
            foreach (var importDocument in ImportProject.Documents)
            {
                var masterDocument = MasterProject.Documents.FirstOrDefault(d => d.Id == importDocument.Id);
                if (masterDocument == null || importDocument.ActiveLayer() == null || masterDocument.ActiveLayer() == null || CompareHelper.RefersDifferentDocumentContent(masterDocument, MasterSession, importDocument, ImportSession))
                {
                    continue;
                }

                // Quotations are matched by Id within the two active layers, and import quotations
                // with no master partner are ignored. Name, color and comment differences are
                // Strategy conflicts, while a different location is reported as Add.
                var masterQuotations = masterDocument.ActiveLayer().Quotations;
                foreach (var importQuotation in importDocument.ActiveLayer().Quotations)
                {
                    var masterQuotation = masterQuotations.FirstOrDefault(q => q.Id == importQuotation.Id);
                    if (masterQuotation == null)
                    {
                        continue;
                    }

                    if (importQuotation.Name != masterQuotation.Name)
                    {
                        Conflicts.Add(new MergeConflict(EntityType.Quotation, masterQuotation, importQuotation, MergeConflictType.Name, ConflictType.Strategy));
                    }
                    if (CompareHelper.IsColorDefinitionDifferent(masterQuotation, importQuotation))
                    {
                        Conflicts.Add(new MergeConflict(EntityType.Quotation, masterQuotation, importQuotation, MergeConflictType.Color, ConflictType.Strategy));
                    }
                    if (CompareHelper.IsCommentDifferent(masterQuotation, importQuotation, true))
                    {
                        Conflicts.Add(new MergeConflict(EntityType.Quotation, masterQuotation, importQuotation, MergeConflictType.Comment, ConflictType.Strategy));
                    }
                    if (CompareHelper.IsLocationDifferent(masterQuotation.Location, importQuotation.Location))
                    {
                        Conflicts.Add(new MergeConflict(EntityType.Quotation, masterQuotation, importQuotation, MergeConflictType.Location, ConflictType.Add));
                    }
                }
            }
        }

        /// <summary>
        /// The same walk as for document quotations, applied to memos and their active layers;
        /// RefersDifferentMemoContent decides which pairs are skipped.
        /// </summary>
        private void CollectQuotationForMemoMergeConflicts()
        {
            foreach (var importMemo in ImportProject.Memos)
            {
                var masterMemo = MasterProject.Memos.FirstOrDefault(d => d.Id == importMemo.Id);
                if (masterMemo == null || importMemo.ActiveLayer() == null || masterMemo.ActiveLayer() == null || CompareHelper.RefersDifferentMemoContent(masterMemo, MasterSession, importMemo, ImportSession))
                {
                    continue;
                }

                var masterQuotations = masterMemo.ActiveLayer().Quotations;
                foreach (var importQuotation in importMemo.ActiveLayer().Quotations)
                {
                    var masterQuotation = masterQuotations.FirstOrDefault(q => q.Id == importQuotation.Id);
                    if (masterQuotation == null)
                    {
                        continue;
                    }

                    if (importQuotation.Name != masterQuotation.Name)
                    {
                        Conflicts.Add(new MergeConflict(EntityType.Quotation, masterQuotation, importQuotation, MergeConflictType.Name, ConflictType.Strategy));
                    }
                    if (CompareHelper.IsColorDefinitionDifferent(masterQuotation, importQuotation))
                    {
                        Conflicts.Add(new MergeConflict(EntityType.Quotation, masterQuotation, importQuotation, MergeConflictType.Color, ConflictType.Strategy));
                    }
                    if (CompareHelper.IsCommentDifferent(masterQuotation, importQuotation, true))
                    {
                        Conflicts.Add(new MergeConflict(EntityType.Quotation, masterQuotation, importQuotation, MergeConflictType.Comment, ConflictType.Strategy));
                    }
                    if (CompareHelper.IsLocationDifferent(masterQuotation.Location, importQuotation.Location))
                    {
                        Conflicts.Add(new MergeConflict(EntityType.Quotation, masterQuotation, importQuotation, MergeConflictType.Location, ConflictType.Add));
                    }
                }
            }
        }

        /// <summary>
        /// Paired views get the default property and node comparisons. Every master view, paired or
        /// not, is also checked for an import view with the same name and another Id.
        /// </summary>
        private void CollectNetworkViewMergeConflicts()
        {
            var importNetworkViews = ImportProject.NetworkViews;
            if (!importNetworkViews.Any() || MasterProject.NetworkViews.Count() == 0)
            {
                return;
            }

            foreach (var master in MasterProject.NetworkViews)
            {
                var import = importNetworkViews.FirstOrDefault(id => id.Id == master.Id);
                if (import != null)
                {
                    CompareDefaultProperties(master, import, EntityType.NetworkView);
                    // Only nodes present in the master view are visited; nodes found only in the
                    // import view add no conflict here.
                    CompareNetworkViewNodes(master.Nodes, import.Nodes);
                }
                CompareNames(master, importNetworkViews, EntityType.NetworkView);
            }
        }

        /// <summary>
        /// Master links are indexed under several keys, so an import link can match either by Id or
        /// by its two end points in either direction. Links missing a source or target are left out
        /// on both sides. The loop runs over import links, so links that exist only in the master
        /// produce nothing.
        /// </summary>
        private void CollectLinkMergeConflicts()
        {
            var groupedLinks = GetGroupedLinks(MasterProject);
            var importLinks = GetValidLinks(ImportProject);
            if (groupedLinks.Count == 0 || importLinks.Count == 0)
            {
                return;
            }
            foreach (var import in importLinks)
            {
                var master = GetLink(import, groupedLinks);
                if (master != null)
                {
                    CompareDefaultProperties(master, import, EntityType.Link);

                    // The relation type is compared by Id. For a pair matched by end points, this
                    // catches two links between the same entities that use different relations.
                    if (master.RelationType.Id != import.RelationType.Id)
                    {
                        Conflicts.Add(new MergeConflict(EntityType.Link, master, import, MergeConflictType.Relation, ConflictType.Strategy));
                    }
                    // End points are compared only when the import relation is not symmetric.
                    // Example: master link A runs from X to Y and import link B runs from Y to X.
                    // B's second key, Y then X, equals A's reversed key, so A is found; with an
                    // asymmetric relation, both a Source and a Target conflict are added.
                    if (!import.RelationType.IsSymmetric)
                    {
                        if (master.Source.Id != import.Source.Id)
                        {
                            Conflicts.Add(new MergeConflict(EntityType.Link, master, import, MergeConflictType.Source, ConflictType.Strategy));
                        }
                        if (master.Target.Id != import.Target.Id)
                        {
                            Conflicts.Add(new MergeConflict(EntityType.Link, master, import, MergeConflictType.Target, ConflictType.Strategy));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Definitions are paired by Id. Besides the default properties, only the foreground RGB
        /// value is compared.
        /// </summary>
        private void CollectColorMergeConflicts()
        {
            var importColorDefinitions = ImportProject.ColorDefinitions;
            if (!importColorDefinitions.Any() || MasterProject.ColorDefinitions.Count() == 0)
            {
                return;
            }
            foreach (var master in MasterProject.ColorDefinitions)
            {
                var import = importColorDefinitions.FirstOrDefault(id => id.Id == master.Id);
                if (import != null)
                {
                    CompareDefaultProperties(master, import, EntityType.ColorDefinition);
                    if (master.ForegroundRgb != import.ForegroundRgb)
                    {
                        Conflicts.Add(new MergeConflict(EntityType.ColorDefinition, master, import, MergeConflictType.Foreground, ConflictType.Strategy));
                    }
                }
                // Master definitions without a name are not checked for name collisions, so two
                // unnamed definitions are never reported as clashing.
                if (!string.IsNullOrEmpty(master.Name))
                {
                    CompareNames(master, importColorDefinitions, EntityType.ColorDefinition);
                }
            }
        }

        /// <summary>
        /// Built-in users are left out on both sides. Users pair when they share an Id or an exact,
        /// case-sensitive name, so one master user can pair with several import users, and the
        /// other way round.
        /// </summary>
        private void CollectUserMergeConflicts()
        {
            IEnumerable<User> masterUsers = MasterSession.CurrentLibrary.Users.Where(u => !u.IsBuiltInUser());
            IEnumerable<User> importUsers = ImportSession.CurrentLibrary.Users.Where(u => !u.IsBuiltInUser());
            if (!masterUsers.Any() || !importUsers.Any())
            {
                return;
            }

            foreach (var masterUser in masterUsers)
            {
                IEnumerable<User> users = importUsers.Where(u => !IsUserDifferent(u, masterUser));
                if (users.Any())
                {
                    // Example: master user M has Id 1 and name Ann; import user I1 has Id 1 and
                    // name Bob, and I2 has Id 2 and name Ann. Both pair with M. Each pair gets its
                    // field checks, such as a Name conflict for I1, and because two import users
                    // matched, each pair also gets an Id conflict of kind Add.
                    var hasMultipleUsers = users.Count() > 1;
                    foreach (var importUser in users)
                    {
                        CollectConflictsBetweenUsers(masterUser, importUser);
                        if (hasMultipleUsers)
                        {
                            Conflicts.Add(new MergeConflict(EntityType.User, masterUser, importUser, MergeConflictType.Id, ConflictType.Add));
                        }
                    }
                }
            }
            // The reverse pass reports import users that pair with more than one master user. A
            // single master match was already handled above, so only this ambiguous case adds Id
            // conflicts here.
            foreach (var importUser in importUsers)
            {
                var users = masterUsers.Where(u => !IsUserDifferent(u, importUser));
                if (users.Any() && users.Count() > 1)
                {
                    foreach (var masterUser in users)
                    {
                        Conflicts.Add(new MergeConflict(EntityType.User, masterUser, importUser, MergeConflictType.Id, ConflictType.Add));
                    }
                }
            }
        }

        /// <summary>
        /// Compares the name, color and comment of one paired user; each difference adds its own
        /// Strategy conflict.
        /// </summary>
        private void CollectConflictsBetweenUsers(User masterUser, User importUser)
        {
            if (importUser.Name != masterUser.Name)
            {
                Conflicts.Add(new MergeConflict(EntityType.User, masterUser, importUser, MergeConflictType.Name, ConflictType.Strategy));
            }
            if (CompareHelper.IsColorDefinitionDifferent(masterUser, importUser))
            {
                Conflicts.Add(new MergeConflict(EntityType.User, masterUser, importUser, MergeConflictType.Color, ConflictType.Strategy));
            }
            if (CompareHelper.IsCommentDifferent(masterUser, importUser, true))
            {
                Conflicts.Add(new MergeConflict(EntityType.User, masterUser, importUser, MergeConflictType.Comment, ConflictType.Strategy));
            }
        }

        /// <summary>
        /// Relation types are paired through CompareHelper.IsSameRelation rather than by Id, and
        /// only the first matching import type is used. Name collisions are not checked for
        /// relation types.
        /// </summary>
        private void CollectRelationTypeMergeConflicts()
        {
            var importRelationTypes = ImportProject.RelationTypes;
            if (!importRelationTypes.Any() || MasterProject.RelationTypes.Count() == 0)
            {
                return;
            }

            foreach (var master in MasterProject.RelationTypes)
            {
                var import = importRelationTypes.FirstOrDefault(rt => CompareHelper.IsSameRelation(master, rt));
                if (import != null)
                {
                    CompareDefaultProperties(master, import, EntityType.RelationType);

                    if (master.Category != import.Category)
                    {
                        Conflicts.Add(new MergeConflict(EntityType.RelationType, master, import, MergeConflictType.Category, ConflictType.Strategy));
                    }

                    if (master.IsSymmetric != import.IsSymmetric)
                    {
                        Conflicts.Add(new MergeConflict(EntityType.RelationType, master, import, MergeConflictType.Symmetric, ConflictType.Strategy));
                    }

                    if (master.LineStyle != import.LineStyle)
                    {
                        Conflicts.Add(new MergeConflict(EntityType.RelationType, master, import, MergeConflictType.LineStyle, ConflictType.Strategy));
                    }
                }
            }
        }

        /// <summary>
        /// Compares the four folder trees root by root; when a root is missing on either side, that
        /// tree is skipped.
        /// </summary>
        private void CollectFolderMergeConflicts()
        {
            CompareFolderTree(MasterProject.DocumentFolder, ImportProject.DocumentFolder);
            CompareFolderTree(MasterProject.TagFolder, ImportProject.TagFolder);
            CompareFolderTree(MasterProject.MemoFolder, ImportProject.MemoFolder);
            CompareFolderTree(MasterProject.NetworkFolder, ImportProject.NetworkFolder);
        }

        /// <summary>
        /// Compares only the sub-folders of the two given folders, matched by Id among siblings.
        /// Recursion continues only into matched pairs, so a folder whose Id sits under a different
        /// parent is not paired. Returns at once when either side has no child folders.
        /// </summary>
        private void CompareFolderTree(Folder masterRoot, Folder importRoot)
        {
            if (masterRoot == null || importRoot == null)
            {
                return;
            }
            var masterChildren = masterRoot.Entries.OfType<Folder>();
            var importChildren = importRoot.Entries.OfType<Folder>();
            if (!masterChildren.Any() || !importChildren.Any())
            {
                return;
            }
            foreach (var masterChild in masterChildren)
            {
                var importChild = importChildren.FirstOrDefault(f => f.Id == masterChild.Id);
                if (importChild != null)
                {
                    CompareDefaultProperties(masterChild, importChild, EntityType.Folder);
                    if (IsFolderParentDifferent(masterChild, importChild))
                    {
                        Conflicts.Add(new MergeConflict(EntityType.Folder, masterChild, importChild, MergeConflictType.FolderParent, ConflictType.Strategy));
                    }
                    CompareFolderTree(masterChild, importChild);
                }
                // Name collisions are searched only among the import sibling folders, for matched
                // and unmatched master folders alike.
                CompareNames(masterChild, importChildren, EntityType.Folder);
            }
        }

        /// <summary>
        /// Parents count as equal when both are null or both have the same Id; exactly one null
        /// counts as different.
        /// </summary>
        private bool IsFolderParentDifferent(Folder master, Folder import)
        {
            if (master.Folder == null && import.Folder == null)
            {
                return false;
            }
            if (master.Folder == null || import.Folder == null)
            {
                return true;
            }
            return master.Folder.Id != import.Folder.Id;
        }

        /// <summary>
        /// Stores each link under every key from GetKeys. A later link with the same key overwrites
        /// an earlier one, so a lookup returns the last such link in the project's Links order.
        /// </summary>
        private Dictionary<string,Link> GetGroupedLinks(Project project)
        {
            Dictionary<string, Link> groupedLinks = new Dictionary<string, Link>();
            foreach (var link in project.Links)
            {
                if (link.Source == null || link.Target == null)
                {
                    continue;
                }

                foreach (var g in GetKeys(link))
                {
                    groupedLinks[g] = link;
                }
            }
            return groupedLinks;
        }

        /// <summary>
        /// Tries the keys in GetKeys order, so an Id match wins over an end point match, and
        /// source-then-target wins over the reversed order.
        /// </summary>
        private Link GetLink(Link link, Dictionary<string, Link> groupedLinks)
        {
            foreach (var key in GetKeys(link))
            {
                if (groupedLinks.ContainsKey(key))
                {
                    return groupedLinks[key];
                }
            }
            return null;
        }

        private List<Link> GetValidLinks(Project project)
        {
            var validLinks = new List<Link>();
            foreach (var link in project.Links)
            {
                if (link.Source != null && link.Target != null)
                {
                    validLinks.Add(link);
                }
            }
            return validLinks;
        }

        /// <summary>
        /// The N format gives 32 hex digits without hyphens, so every part has a fixed width and a
        /// joined key cannot be read as a different pair of ids. In intercoder reliability mode,
        /// coder-category links get the creator id appended to each key, so the same end points
        /// coded by two creators give distinct keys. The mode comes from the master project, even
        /// when keys are built for import links.
        /// </summary>
        private List<string> GetKeys(Link link)
        {
            var keys = new List<string>();
            var id = link.Id.ToString("N");
            var target = link.Target.Id.ToString("N");
            var source = link.Source.Id.ToString("N");
            var creator = link.Creator.Id.ToString("N");
            if (ForeInterCoderReliability && link.RelationType != null && link.RelationType.Category == RelationCategory.Coder)
            {
                keys.Add(id + creator);
                keys.Add(source + target + creator);
                keys.Add(target + source + creator);
            }
            else
            {
                keys.Add(id);
                keys.Add(source + target);
                keys.Add(target + source);
            }
            return keys;
        }

        /// <summary>
        /// Tags are compared by LocalName and all other entities by Name; color and comment are
        /// compared the same way for every kind. Each difference adds its own Strategy conflict, so
        /// one pair can add up to three.
        /// </summary>
        private void CompareDefaultProperties(Entity master, Entity import, EntityType type)
        {
            var masterTag = master as Tag;
            var importTag = import as Tag;
            if (masterTag == null || importTag == null)
            {
                if (import.Name != master.Name)
                {
                    Conflicts.Add(new MergeConflict(type, master, import, MergeConflictType.Name, ConflictType.Strategy));
                }
            }
            else
            {
                if (importTag.LocalName != masterTag.LocalName)
                {
                    Conflicts.Add(new MergeConflict(type, master, import, MergeConflictType.Name, ConflictType.Strategy));
                }
            }
            if (CompareHelper.IsColorDefinitionDifferent(master, import))
            {
                Conflicts.Add(new MergeConflict(type, master, import, MergeConflictType.Color, ConflictType.Strategy));
            }
            if (CompareHelper.IsCommentDifferent(master, import, true))
            {
                Conflicts.Add(new MergeConflict(type, master, import, MergeConflictType.Comment, ConflictType.Strategy));
            }
        }

        /// <summary>
        /// Returns at once if either collection is empty. Otherwise it pairs groups by Id and
        /// checks every master group for name collisions against all import groups.
        /// </summary>
        private void CompareGroups(IEnumerable<Group> master, IEnumerable<Group> import)
        {
            if (!master.Any() || !import.Any())
            {
                return;
            }

            foreach (var masterGroup in master)
            {
                var importGroup = import.FirstOrDefault(ig => ig.Id == masterGroup.Id);
                if (importGroup != null)
                {
                    CompareDefaultProperties((Entity)masterGroup, importGroup, EntityType.Group);

                    if (IsGroupQueryDifferent(masterGroup, importGroup))
                    {
                        Conflicts.Add(new MergeConflict(EntityType.Group, (Entity)masterGroup, importGroup, MergeConflictType.Query, ConflictType.Strategy));
                    }
                }
                CompareNames(masterGroup, import, EntityType.Group);
            }
        }

        /// <summary>
        /// Searches the whole given collection and reports only the first entity that has the
        /// master's name and a different Id. The conflict pairs the master with that other entity,
        /// not with its Id partner.
        /// </summary>
        private void CompareNames(Entity master, IEnumerable<Entity> entities, EntityType type)
        {
            var exists = entities.FirstOrDefault(ie => ie.Name == master.Name && ie.Id != master.Id);
            if (exists != null)
            {
                Conflicts.Add(new MergeConflict(type, master, exists, MergeConflictType.Id, ConflictType.Add));
            }
        }

        /// <summary>
        /// Looks only inside the import folder that holds the given import entity. Its entries can
        /// include sub-folders, so a sibling folder with the master's name also counts.
        /// </summary>
        private void CompareNames(Entity master, Entity import, EntityType type)
        {
            var exists = GetMasterFolder(import).Entries.FirstOrDefault(ie => ie.Name == master.Name && ie.Id != master.Id);
            if (exists != null)
            {
                Conflicts.Add(new MergeConflict(type, master, exists, MergeConflictType.Id, ConflictType.Add));
            }
        }

        /// <summary>
        /// Returns true whenever the two groups are not the same one of the four group kinds,
        /// without comparing any query.
        /// </summary>
        private bool IsGroupQueryDifferent(Group master, Group import)
        {
            if (master is DocumentGroup && import is DocumentGroup)
            {
                return IsQueryDifferent(master as DocumentGroup, import as DocumentGroup);
            }
            if (master is TagGroup && import is TagGroup)
            {
                return IsQueryDifferent(master as TagGroup, import as TagGroup);
            }
            if (master is MemoGroup && import is MemoGroup)
            {
                return IsQueryDifferent(master as MemoGroup, import as MemoGroup);
            }
            if (master is NetworkViewGroup && import is NetworkViewGroup)
            {
                return IsQueryDifferent(master as NetworkViewGroup, import as NetworkViewGroup);
            }
            return true;
        }

        /// <summary>
        /// Uses the same null rule as IsFolderParentDifferent, applied to tag parents.
        /// </summary>
        private bool IsParentDifferent(Tag master, Tag import)
        {
            if (master.Parent == null && import.Parent == null)
            {
                return false;
            }
            if (master.Parent == null || import.Parent == null)
            {
                return true;
            }
            return master.Parent.Id != import.Parent.Id;
        }

        /// <summary>
        /// When both sides hold a query, their terms are compared. Otherwise the XOR is true only
        /// when exactly one side has a query, so two entities without queries count as equal.
        /// </summary>
        private bool IsQueryDifferent<T>(IQueryHolder<T> masterEntity, IQueryHolder<T> importEntity) where T : Entity
        {
            if(masterEntity.HasQuery() && importEntity.HasQuery())
            {
                return !QueryCompareHelper.IsEqualTo(masterEntity.GetTerm(), importEntity.GetTerm());
            }
            return masterEntity.HasQuery() ^ importEntity.HasQuery();
        }

        /// <summary>
        /// Nodes are paired by the Id of the entity they show, not by node identity. Position is
        /// compared with Equals, and the extent goes through IsDifferentSize.
        /// </summary>
        private void CompareNetworkViewNodes(IEnumerable<NetworkViewNode> masterNodes, IEnumerable<NetworkViewNode> importNodes)
        {
            foreach (var masterNode in masterNodes)
            {
                var importNode = importNodes.FirstOrDefault(nwn => nwn.Entity.Id == masterNode.Entity.Id);
                if (importNode != null)
                {
                    if (!masterNode.Position.Equals(importNode.Position))
                    {
                        Conflicts.Add(new MergeConflict(EntityType.NetworkView, masterNode, importNode, MergeConflictType.Position, ConflictType.Strategy));
                    }
                    if (IsDifferentSize(masterNode.Extent, importNode.Extent))
                    {
                        Conflicts.Add(new MergeConflict(EntityType.NetworkView, masterNode, importNode, MergeConflictType.Extent, ConflictType.Strategy));
                    }
                }
            }
        }
        
        /// <summary>
        /// Returns true only when both the Id and the ordinal name differ, so users that share
        /// either one count as the same user.
        /// </summary>
        private static bool IsUserDifferent(User master, User import)
        {
            if (master == null && import == null)
            {
                return false;
            }
            if (master == null || import == null)
            {
                return true;
            }
            return !master.Id.Equals(import.Id) && !master.Name.Equals(import.Name, StringComparison.Ordinal);
        }

        /// <summary>
        /// Converts the string with UiString before assigning it.
        /// </summary>
        private void SetStatus(string status)
        {
            if (Client != null)
            {
                Client.StatusText = status.UiString();
            }
        }

        /// <summary>
        /// An import size that equals MacDefaultSize never counts as a change: its height matches
        /// the default, so both branches return false. If the import width is not the default, only
        /// the width decides; master 200 by 80 against import 200 by 90, with neither dimension
        /// default, gives false. If the import width is the default, only a height that differs
        /// from both the default and the master counts.
        /// </summary>
        private bool IsDifferentSize(Size master, Size import)
        {
            if (master.Equals(import))
            {
                return false;
            }
            if (import.Width == MergeProjectAction.MacDefaultSize.Width)
            {
                return import.Height != MergeProjectAction.MacDefaultSize.Height && import.Height != master.Height;
            }
            return import.Height != MergeProjectAction.MacDefaultSize.Height && import.Width != master.Width;
        }

        /// <summary>
        /// Resolves a folder in the import project. When the entity has no folder, this is the root
        /// folder for the entity's type; otherwise it is the matching folder found under that root.
        /// Types other than document, code, memo and network view have no root and give null.
        /// </summary>
        private Folder GetMasterFolder(Entity importEntity)
        {
            var root = importEntity.EntityType switch
            {
                EntityType.Document => ImportProject.DocumentFolder,
                EntityType.Codes => ImportProject.TagFolder,
                EntityType.Memo => ImportProject.MemoFolder,
                EntityType.NetworkView => ImportProject.NetworkFolder,
                _ => null
            };
            return importEntity.Folder == null
                ? root
                : root != null
                    ? GetFolder(root, importEntity)
                    : null;
        }

        /// <summary>
        /// Depth-first search that checks the given folder before its sub-folders. It returns the
        /// first folder whose Id equals the entity's folder Id, or null if none does.
        /// </summary>
        private Folder GetFolder(Folder folder, Entity importEntity)
        {
            // Search recursive
            if (folder.Id == importEntity.Folder.Id)
            {
                return folder;
            }
            foreach (var subFolder in folder.Entries.OfType<Folder>())
            {
                var foundFolder = GetFolder(subFolder, importEntity);
                if (foundFolder != null)
                {
                    return foundFolder;
                }
            }
            return null;
        }
    }
}
