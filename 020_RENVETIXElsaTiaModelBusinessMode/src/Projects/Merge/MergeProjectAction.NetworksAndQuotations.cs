/*
 * Merges network-view nodes, network views, the project comment and quotations from ImportProject
 * into MasterProject, and records each outcome as a MergeResultDetail under its MergeEntityType.
 * Each import item is matched to a master item by id. If there is no match, the cache of deleted
 * objects (GetCachedObject) is checked, and a cached item is restored into master and merged with
 * override forced on. Anything else is copied as a new master object. Existing matches overwrite
 * master properties only when IsOverride is set. NetworkViewMap and QuotationMap are filled while
 * merging and then copied into EntityMap, keyed by import id, so later steps can resolve import
 * objects to their master counterparts.
 */
#nullable enable

using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using System.Collections.Generic;
using System.Linq;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Projects.Merge
{
    public partial class MergeProjectAction : ApplicationBusinessAction<Dictionary<MergeEntityType, MergeResult>, NoExecuteParameters>
    {
        /// <summary>
        /// Copies an import node into the master view only when GetEntity resolves its entity to a
        /// master counterpart; otherwise the node is dropped and no detail is recorded. The
        /// recreated node keeps the import id, position, extent and order, and is also tracked in
        /// NewNetworkNodesAdded.
        /// </summary>
        private void CopyNode(NetworkViewNode node, NetworkView master)
        {
            Entity? entity = GetEntity(node.Entity);
            if (entity != null)
            {
                GetMergeResult(MergeEntityType.NetworkViewNode).AddDetail(new MergeResultDetail(node, ResolvedType.Added, node.Entity.Name));
                NetworkViewNode newNode = NetworkViewNode.Recreate(node.Id, entity, node.Position, node.Extent, node.Order);
                master.Nodes.Add(newNode);

                NewNetworkNodesAdded.Add(newNode);
            }
        }

        /// <summary>
        /// The detail is labelled with the entity's type name. Because the inner MergeNode returns
        /// true on every path, this wrapper always records Override.
        /// </summary>
        private void MergeNode(NetworkViewNode import, NetworkViewNode master, MergeResult result)
        {
            var detail = new MergeResultDetail(master, Helper.EntityTypeName(master.Entity));
            var any = MergeNode(import, master, detail, IsOverride);
            detail.Resolved = any ? ResolvedType.Override : ResolvedType.Skipped;
            result.AddDetail(detail);
        }

        /// <summary>
        /// Restores a cached master node into the view and reports it as Added. A cached node whose
        /// entity is null is ignored. Override is forced to true, so the import position and extent
        /// replace the cached values; FlushConflicts runs after those conflicts have been recorded.
        /// </summary>
        private void MergeWithDeletedNode(NetworkView masterView, NetworkViewNode importNode, NetworkViewNode masterNode, MergeResult result)
        {
            if (masterNode.Entity==null )
            {
                return;
            }
            masterView.Nodes.Add(masterNode);

            var detail = new MergeResultDetail(masterNode, Helper.EntityTypeName(masterNode.Entity));
            MergeNode(importNode, masterNode, detail, true);

            detail.Resolved = ResolvedType.Added;
            detail.FlushConflicts();
            result.AddDetail(detail);

            NewNetworkNodesAdded.Add(masterNode);
        }

        /// <summary>
        /// value starts true and is never set to false, so the result is true whether or not
        /// anything changed. Each conflict property is created before the assignment, while master
        /// still holds its own value.
        /// </summary>
        private bool MergeNode(NetworkViewNode import, NetworkViewNode master,
         MergeResultDetail detail, bool useOverride)
        {
            var value = true;

            if (useOverride)
            {
                if (!master.Position.Equals(import.Position))
                {
                    detail.AddConflictType(Helper.CreateMergeProperty(MergeConflictType.Position, master, import, Resolve));
                    master.Position = import.Position;
                    value = true;
                }

                // Extent is replaced only when it is unequal and IsDifferentSize also reports a
                // difference.
                if (!master.Extent.Equals(import.Extent) && IsDifferentSize(master.Extent, import.Extent))
                {
                    detail.AddConflictType(Helper.CreateMergeProperty(MergeConflictType.Extent, master, import, Resolve));
                    master.Extent = import.Extent;
                }
            }

            return value;
        }

        /// <summary>
        /// Matches on the entity id, not the node id. It returns the first match, or null when no
        /// node points at that entity.
        /// </summary>
        private NetworkViewNode GetNode(NetworkViewNode node, IEnumerable<NetworkViewNode> nodes)
        {
            return nodes.FirstOrDefault(nvn => nvn.Entity.Id == node.Entity.Id);
        }
        /// <summary>
        /// Returns null when nothing is cached for the node or the cached object is not a
        /// NetworkViewNode. The cached node is rebound and added to the view only if its entity
        /// resolves in master. Otherwise it is returned without being added to the view.
        /// </summary>
        private NetworkViewNode? GetDeletedNode(NetworkViewNode node, NetworkView view)
        {
            ProjectLibraryObject? plo = GetCachedObject(node);
            if (plo == null)
            {
                return null;
            }

            var deletedNode = plo as NetworkViewNode;
            if (deletedNode == null)
            {
                return null;
            }

            Entity? entity = GetEntity(node.Entity);
            if (entity != null)
            {
                deletedNode.Entity = entity;
                view.Nodes.Add(deletedNode);
            }
            return deletedNode;
        }

        /// <summary>
        /// The map is reset on each call. MergeEntity is given one callback each for add, merge,
        /// merge-with-deleted and the final count, with master views ordered by name. After
        /// MergeEntity returns, every import-to-master view pair is published to EntityMap under
        /// the import view's id.
        /// </summary>
        private void MergeNetworkViews()
        {
            NetworkViewMap = new Dictionary<NetworkView, NetworkView>();
            MergeEntity(MergeEntityType.NetworkView, ImportProject.NetworkViews, MasterProject.NetworkViews.OrderBy(nv => nv.Name),
               (i) => AddNetworkView(i as NetworkView),
               (i, m, r) => MergeNetworkView(i as NetworkView, m as NetworkView, r),
               (i, m, r) => MergeWithDeletedNetworkView(i as NetworkView, m as NetworkView, r),
               (r) => UpdateNetworkViewsCount(r));

            foreach (KeyValuePair<NetworkView, NetworkView> kvp in NetworkViewMap)
            {
                EntityMap[kvp.Key.Id] = kvp.Value;
            }
        }

        /// <summary>
        /// The new view keeps the import id but takes a name deduplicated against the current
        /// master views. Its owner comes from GetUser and its folder from GetMasterFolder. It is
        /// registered in NetworkViewMap so the EntityMap pass can find it.
        /// </summary>
        private void AddNetworkView(NetworkView? import)
        {
            User? user = GetUser(import?.Owner);
            var name = CheckDuplicateName(import, () => MasterProject.NetworkViews);
            var newView = NetworkView.Recreate(import.Id, name, user);
            CopyColorDefinition(import, newView);
            CopyComment(import, newView);
            CopyChangeLog(import, newView);
            newView.Folder = GetMasterFolder(import);
            MasterProject.AddNetworkView(newView);
            NetworkViewMap[import] = newView;
        }
        private void MergeNetworkView(NetworkView? import, NetworkView master, MergeResult result)
        {
            var detail = new MergeResultDetail(master,master.Name);
            var any = MergeNetworkView(import, master, detail, IsOverride);
            detail.Resolved = any ? ResolvedType.Override : ResolvedType.Skipped;
            result.AddDetail(detail);
        }
        /// <summary>
        /// The deduplicated name is computed before the cached view is re-added to MasterProject,
        /// so the restored view's own name is not counted as a clash. newName is passed on only
        /// when it differs from the cached name.
        /// </summary>
        private void MergeWithDeletedNetworkView(NetworkView? import, NetworkView master, MergeResult result)
        {
            var newName = CheckDuplicateName(import, () => MasterProject.NetworkViews);
     
            MasterProject.AddNetworkView(master);

            var detail = new MergeResultDetail(master, master.Name);
            if (!newName.Equals(master.Name))
            {
                MergeNetworkView(import, master, detail, true, newName);
            }
            else
            {
                MergeNetworkView(import, master, detail, true);
            }

            detail.Resolved = ResolvedType.Added;
            detail.FlushConflicts();
            result.AddDetail(detail);
        }

        /// <summary>
        /// With override on, MergeEntityProperties handles all properties, including any newName.
        /// With override off, only a non-empty newName is applied. The comment merge runs in both
        /// cases with the same flag, and the view is mapped on every path.
        /// </summary>
        private bool MergeNetworkView(NetworkView? import, NetworkView master, MergeResultDetail detail, bool useOverride,  string? newName = null)
        {
            var value = false;
            if (useOverride)
            {
                value = MergeEntityProperties(import, master, detail, useOverride, newName);
            }
            else if (!string.IsNullOrEmpty(newName))
            {
                master.Name = newName;
                value = true;
            }

            if (MergeComment(import, master, detail, useOverride))
            {
                value = true;
            }

            NetworkViewMap[import] = master;
            return value;
        }

        /// <summary>
        /// The count is read after MergeEntity has added or restored views, so it reflects the
        /// merged master.
        /// </summary>
        private void UpdateNetworkViewsCount(MergeResult result)
        {
            result.Summary.AfterMerge = MasterProject.NetworkViews.Count;
        }

        /// <summary>
        /// The project is a single entry, created with counts of 1 and 1, and only its comment is
        /// merged. It is Override when MergeComment reports a change and Skipped otherwise.
        /// </summary>
        private void MergeProjectProperties()
        {
            MergeResult result = new MergeResult(MergeEntityType.Project, 1, 1);
            MergeSummary[MergeEntityType.Project] = result;

            MergeResultDetail detail = new(MasterProject, MasterProject.Name);
            bool any = MergeComment(ImportProject, MasterProject, detail, IsOverride);

            detail.Resolved = any ? ResolvedType.Override : ResolvedType.Skipped;
            result.AddDetail(detail);
            result.Summary.AfterMerge = 1;
        }
        private void CheckMissingWordLists()
        {
        }

        /// <summary>
        /// Before-merge counts come from AllQueryElements. The edited-source quotation collections
        /// and QuotationMap are reset before documents and then memos are processed. Both passes
        /// add to the same result, so AfterMerge accumulates their totals through +=.
        /// </summary>
        private void MergeQuotations()
        {
            int beforeMergeImport = ImportProject.AllQueryElements.Count;
            int beforeMergeMaster = MasterProject.AllQueryElements.Count;
            MergeResult result = new(MergeEntityType.Quotation, beforeMergeImport, beforeMergeMaster);
            AddedQuotationForEditedDocuments = new();
            AddedQuotationForEditedMemos = new();

            MergeSummary[MergeEntityType.Quotation] = result;
            QuotationMap = new Dictionary<Quotation, Quotation>();
            // Process document quotations
            MergeDocumentQuotations(result);

            // Process memo quotations
            MergeMemoQuotations(result);

            foreach (KeyValuePair<Quotation, Quotation> kvp in QuotationMap)
            {
                EntityMap[kvp.Key.Id] = kvp.Value;
            }
        }

        /// <summary>
        /// A document is handled only when it has a master counterpart and both sides have an
        /// active layer. Documents listed in AddedEditedDocuments report every quotation in their
        /// master copy's active layer as Same and then defer to MergeQuotationsForEditedSource.
        /// </summary>
        private void MergeDocumentQuotations(MergeResult result)
        {
            foreach (Document importDocument in ImportProject.Documents)
            {
                Document? masterDocument = GetDocument(importDocument);
                if (masterDocument != null &&
                importDocument.ActiveLayer()!=null &&
                masterDocument.ActiveLayer() != null)
                {
                    if (AddedEditedDocuments.ContainsKey(importDocument))
                    {
                        Document? editedDocumentAdded = MasterProject.Documents.FirstOrDefault(d => d.Id == importDocument.Id);
                        if (editedDocumentAdded != null)
                        {
                            Layer? layer = editedDocumentAdded.ActiveLayer();
                            if (layer != null)
                            {
                                foreach (Quotation q in layer.Quotations)
                                {
                                    result.AddDetail(new MergeResultDetail(q, ResolvedType.Same, string.Empty));
                                }
                            }
                        }
                        MergeQuotationsForEditedSource(masterDocument, importDocument, result, AddedQuotationForEditedDocuments);
                    }
                    else
                    {
                        // Every import quotation is classified first and then processed in three
                        // groups: merges, restored deletes, then adds. For example, with A present
                        // in the master layer, B only in the cache and C in neither, A is merged,
                        // B is restored and C is copied.
                        List<Quotation> adds = new();
                        Dictionary<Quotation, Quotation> merges = new();
                        Dictionary<Quotation, Quotation> deletes = new();

                        Layer doc = masterDocument.ActiveLayer();
                        Layer import = importDocument.ActiveLayer();

                        var lookupDoc = doc.Quotations;

                        foreach (Quotation importQuotation in import.Quotations)
                        {
                            var masterQuotation = lookupDoc.FirstOrDefault(q => q.Id == importQuotation.Id);

                            if (masterQuotation == null)
                            {
                                ProjectLibraryObject? pol = GetCachedObject(importQuotation);
                                if (pol == null)
                                {
                                    adds.Add(importQuotation);
                                }
                                else
                                {
                                    // A cached object that is not a Quotation falls into no group,
                                    // so that quotation is skipped.
                                    masterQuotation = pol as Quotation;
                                    if (masterQuotation != null)
                                    {
                                        deletes[importQuotation] = masterQuotation;
                                    }
                                }
                            }
                            else
                            {
                                merges[importQuotation] = masterQuotation;
                            }
                        }

                        foreach (var merge in merges)
                        {
                            MergeQuotation(merge.Key, merge.Value, result);
                        }

                        foreach (var delete in deletes)
                        {
                            MergeWithDeletedQuotation(masterDocument, delete.Key, delete.Value, result);
                        }

                        foreach (var add in adds)
                        {
                            AddQuotation(add, masterDocument, result);
                        }
                    }
                }
            }

            // This counts quotations in the active layer of every master document, not just the
            // merged ones. Documents without an active layer contribute nothing.
            var count = 0;
            foreach (Document doc in MasterProject.Documents)
            {
                Layer layer = doc.ActiveLayer();
                if (layer != null)
                {
                    count = count + layer.Quotations.Count;
                }
            }

            result.Summary.AfterMerge += count;
        }

        /// <summary>
        /// Mirrors MergeDocumentQuotations for memos, using AddedEditedMemos and
        /// AddedQuotationForEditedMemos in place of the document collections.
        /// </summary>
        private void MergeMemoQuotations(MergeResult result)
        {
            foreach (Memo importMemo in ImportProject.Memos)
            {
                Memo? masterMemo = GetMemo(importMemo);

                if (masterMemo != null &&
                importMemo.ActiveLayer() != null &&
                masterMemo.ActiveLayer() != null)
                {
                    if (AddedEditedMemos.ContainsKey(importMemo))
                    {
                        Memo? editedDocumentAdded = MasterProject.Memos.FirstOrDefault(d => d.Id == importMemo.Id);
                        if (editedDocumentAdded != null)
                        {
                            Layer? layer = editedDocumentAdded.ActiveLayer();
                            if (layer != null)
                            {
                                foreach (Quotation q in layer.Quotations)
                                {
                                    result.AddDetail(new MergeResultDetail(q, ResolvedType.Same, string.Empty));
                                }
                            }
                        }
                        MergeQuotationsForEditedSource(masterMemo, importMemo, result, AddedQuotationForEditedMemos);
                    }
                    else {
                        List<Quotation> adds = new();
                        Dictionary<Quotation, Quotation> merges = new();
                        Dictionary<Quotation, Quotation> deletes = new();

                        Layer doc = masterMemo.ActiveLayer();
                        Layer import = importMemo.ActiveLayer();

                        var lookupDoc = doc.Quotations;

                        foreach (Quotation importQuotation in import.Quotations)
                        {
                            var masterQuotation = lookupDoc.FirstOrDefault(q => q.Id == importQuotation.Id);

                            if (masterQuotation == null)
                            {
                                ProjectLibraryObject? pol = GetCachedObject(importQuotation);
                                if (pol == null)
                                {
                                    adds.Add(importQuotation);
                                }
                                else
                                {
                                    masterQuotation = pol as Quotation;
                                    if (masterQuotation != null)
                                    {
                                        deletes[importQuotation] = masterQuotation;
                                    }
                                }
                            }
                            else
                            {
                                merges[importQuotation] = masterQuotation;
                            }
                        }

                        foreach (var merge in merges)
                        {
                            MergeQuotation(merge.Key, merge.Value, result);
                        }

                        foreach (var delete in deletes)
                        {
                            MergeWithDeletedQuotation(masterMemo, delete.Key, delete.Value, result);
                        }

                        foreach (var add in adds)
                        {
                            AddQuotation(add, masterMemo, result);
                        }
                    }
                }
            }

            // This sums the active-layer quotations of all master memos and adds the total to the
            // document count already in AfterMerge.
            var count = 0;
            foreach (Memo doc in MasterProject.Memos)
            {
                Layer layer = doc.ActiveLayer();
                if (layer != null)
                {
                    count = count + layer.Quotations.Count;
                }
            }

            result.Summary.AfterMerge += count;
        }

        private void AddQuotation(Quotation import, Source source, MergeResult result)
        {
            // copy quotation
            User? user = GetUser(import.Owner);
            // The pre-increment both advances the source's mark and uses the new value. With a
            // mark of 7, the copy gets 8 and the mark is left at 8.
            var sn = ++source.QuotationHighwaterMark;
            // The copy keeps the import id, name, text and abbreviation flag, while the owner is
            // mapped through GetUser.
            Quotation newQuo = Quotation.Recreate(import.Id, sn, user, import.Name, import.PlainText, import.IsAbbreviated);
            CopyColorDefinition(import, newQuo);
            CopyComment(import, newQuo);
            CopyChangeLog(import, newQuo);
            CopyLocation(import, newQuo);
            source.ActiveLayer().AddQuotation(newQuo);
            QuotationMap[import] = newQuo;
            result.AddDetail(new MergeResultDetail(newQuo, ResolvedType.Added, newQuo.DisplayNumber));
        }

        private void MergeQuotation(Quotation import, Quotation master, MergeResult result)
        {
            // The label is taken before merging, so the detail shows the master's display number
            // as it was before any change.
            var orgName = master.DisplayNumber;
     

            var detail = new MergeResultDetail(master, orgName);
            var any = MergeQuotation(import, master, detail, IsOverride);
            detail.Resolved = any ? ResolvedType.Override : ResolvedType.Skipped;
            result.AddDetail(detail);
        }

        /// <summary>
        /// Restores a cached quotation into the source's active layer and reports it as Added. If
        /// there is no active layer, an unnamed layer is created and added first.
        /// </summary>
        private void MergeWithDeletedQuotation(Source source,  Quotation import, Quotation master, MergeResult result)
        {
            Layer layer = source.ActiveLayer();

            if (layer == null)
            {
                layer = new Layer(string.Empty, source.Owner , MasterSession.CurrentUser);
                source.AddLayer(layer);
            }

            // The Contains check keeps the quotation from being added twice when it is already in
            // the layer.
            if (!layer.Quotations.Contains(master))
            {
                layer.AddQuotation(master);
            }

            var orgName = master.DisplayNumber;

            var detail = new MergeResultDetail(master, orgName);

            // Unnamed import quotations skip name deduplication. Named ones are checked against
            // the layer's quotations, which at this point include the restored master.
            if (string.IsNullOrEmpty(import.Name))
            {
                MergeQuotation(import, master, detail, true);
            }
            else
            {

                var newName = CheckDuplicateName(import, () => layer.Quotations);

                if (!newName.Equals(master.Name))
                {
                    MergeQuotation(import, master, detail, true, newName);
                }
                else
                {
                    MergeQuotation(import, master, detail, true);
                }
            }

            detail.Resolved = ResolvedType.Added;
            detail.FlushConflicts();
            result.AddDetail(detail);
        }
        /// <summary>
        /// With override on, properties are merged through MergeEntityProperties and the location
        /// is replaced when NeedToCopyLocation says so. The comment merge runs either way, and the
        /// pair is always recorded in QuotationMap.
        /// </summary>
        private bool MergeQuotation(Quotation import, Quotation master,
            MergeResultDetail detail, bool useOverride,string? newName = null)
        {
            var value = false;
            if (useOverride)
            {
                value = MergeEntityProperties(import, master, detail, useOverride, newName);

                var toBeUpdated = NeedToCopyLocation(import, master);
                if (toBeUpdated)
                {

                    // The conflict is recorded before UpdateLocation, while master still holds its
                    // own location.
                    detail.AddConflictType(Helper.CreateMergeProperty(MergeConflictType.Location, master, import, Resolve));
                    master.UpdateLocation(import.Location);
                    value = true;
                }
            }

            if (MergeComment(import, master, detail, useOverride))
            {
                value = true;
            }
            QuotationMap[import] = master;
            return value;
        }
    }
}
