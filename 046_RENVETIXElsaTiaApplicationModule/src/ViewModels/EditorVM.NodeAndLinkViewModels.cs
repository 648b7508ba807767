/*
 * Keeps the editor's node, link and relation-type view models in step with the network view and
 * the project, and mirrors them into the yWorks graph. UpdateNodeViewModels compares
 * NetworkView.Nodes with NodeViewModels. It creates view models for new nodes in Order sequence
 * and drops obsolete ones along with the links touching them. It then creates graph nodes, removes
 * stale edges and nodes, and rebuilds links. Relation types are kept in two selectable lists,
 * tag-tag and quotation-quotation, which are rebuilt from the project on a Reset, plus a fixed set
 * of virtual types for structural connections. AddGraphEdge reuses an existing edge, deletes a
 * reversed one, or creates a new edge.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Media;
using System.Windows.Threading;
using DevExpress.Mvvm;
using NLog;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Collections;
using RENVETIX.ElsaTia.Common.Interfaces;
using RENVETIX.ElsaTia.CoreFramework.Collections;
using RENVETIX.ElsaTia.CoreFramework.Model;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Extensions;
using RENVETIX.ElsaTia.UI.Filters;
using yWorks.Algorithms;
using yWorks.Controls;
using yWorks.Controls.Input;
using yWorks.Graph;
using yWorks.Graph.LabelModels;
using yWorks.Graph.Styles;
using yWorks.Layout;
using yWorks.Layout.Hierarchic;
using yWorks.Layout.Organic;
using yWorks.Layout.Radial;
using yWorks.Layout.Router.Polyline;
using yWorks.Layout.Tree;

namespace RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels
{
    public partial class EditorVM : ViewModel
    {
        /// <summary>
        /// Only a Reset rebuilds the relation-type lists; Add, Remove, Replace and Move
        /// notifications are ignored here. Off the UI thread the rebuild is queued with
        /// InvokeAsync, so it runs after this handler has returned rather than during it.
        /// </summary>
        private void RelationTypes_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Reset)
            {
                if (Dispatcher.CheckAccess())
                {
                    UpdateRelationTypeCollections();
                }
                else
                {
                    Dispatcher.InvokeAsync(UpdateRelationTypeCollections);
                }
            }
        }

        /// <summary>
        /// Project-level handlers are detached only when a session exists and is not Damaged. Node
        /// view models, relation-type view models and the filter refresh handler are unbound in
        /// every case. AddNodeVM is disposed last, so it must not be used after this call.
        /// </summary>
        public void UnbindModel()
        {
            if (Session != null && Session.State != SessionState.Damaged)
            {
                Unbind(Session.Project.ColorDefinition, ColorDefinitionsProperty);

                // unbind collection changed handling
                Session.Project.RelationTypes.CollectionChanged -= RelationTypes_CollectionChanged;
                Session.Project.Links.CollectionChanged -= Links_CollectionChanged;
            }

            foreach (NodeVM nodeVm in NodeViewModels)
            {
                nodeVm.Unbind();
            }

            foreach (RelationTypeVM relationTypeVm in RelationTypeViewModels)
            {
                relationTypeVm.Unbind();
            }

            FilterViewModel.Refresh -= FilterViewModel_Refresh;

            AddNodeVM.Dispose();
        }

        private void UpdateNodeViewModels()
        {
            // These sets are filled first and applied afterwards, so NodeViewModels is never
            // modified while it is being enumerated.
            var obsoleteNodeViewModels = new HashSet<NodeVM>();
            var newNodeViewModels = new HashSet<NodeVM>();
            // Collects the outgoing links of every current node, not only obsolete ones; the loop
            // below picks out the links that touch an obsolete node.
            var obsoleteSourceEdges = new HashSet<LinkVM>();
            var obsoleteTargetEdges = new HashSet<LinkVM>();

            //remove Nodes which are no longer in the view model (potentially also extended removal)
            foreach (NodeVM nodeVm in NodeViewModels)
            {
                // Matching is by reference against the node's NetworkViewNode; a node view model
                // whose model node has left NetworkView.Nodes becomes obsolete.
                if (!NetworkView.Nodes.Contains(nodeVm.NetworkViewNode))
                {
                    obsoleteNodeViewModels.Add(nodeVm);
                }

                // Links are gathered from all nodes so that a link from a surviving node into an
                // obsolete one is also found.
                obsoleteSourceEdges.UnionWith(nodeVm.OutgoingLinks);
            }

            //remove source edges - link view models need to be corrected as well
            foreach (LinkVM edge in obsoleteSourceEdges)
            {
                // The target is checked before the source, so a link with both ends obsolete takes
                // this branch and is removed from its source's OutgoingLinks; every link touching
                // an obsolete node goes into obsoleteTargetEdges for graph removal.
                if (obsoleteNodeViewModels.Contains(edge.Target))
                {
                    obsoleteTargetEdges.Add(edge);
                    edge.Source.OutgoingLinks.Remove(edge);
                }
                else if (obsoleteNodeViewModels.Contains(edge.Source))
                {
                    obsoleteTargetEdges.Add(edge);
                    edge.Target.OutgoingLinks.Remove(edge);
                }
            }

            var newNetworkViewNodes = new HashSet<NetworkViewNode>();

            //add NodeViewModels for newly added model entities
            foreach (NetworkViewNode networkViewNode in NetworkView.Nodes)
            {
                // Linear scan over NodeViewModels for each model node, comparing NetworkViewNode
                // by reference; nodes without a view model are new.
                if (!NodeViewModels.Any(each => each.NetworkViewNode == networkViewNode))
                {
                    newNetworkViewNodes.Add(networkViewNode);
                }
            }

            //create new view models sorted by order number
            foreach (NetworkViewNode networkViewNode in newNetworkViewNodes.OrderBy(nvn => nvn.Order))
            {
                NodeVM nodeVM = CreateNodeViewModel(networkViewNode);
                // A null result, from an unknown entity type or a missing style policy, skips the
                // node. Because no view model is stored, the node counts as new again on the next
                // update.
                if (nodeVM == null)
                {
                    continue;
                }

                ConfigureViewModel(nodeVM);
                newNodeViewModels.Add(nodeVM);
            }

            // Obsolete view models are unbound before they leave the collection, so they stop
            // reacting to model changes.
            foreach (NodeVM nodeRemoved in obsoleteNodeViewModels)
            {
                nodeRemoved.Unbind();
            }

            NodeViewModels.RemoveRange(obsoleteNodeViewModels);
            NodeViewModels.AddRange(newNodeViewModels);

            // View properties are refreshed after the collection holds its final members and
            // before the new nodes' display flags are applied.
            UpdateViewProperties();

            foreach (NodeVM nodeVM in newNodeViewModels)
            {
                // For each kind, a preview or comment shows when the editor-wide switch or the
                // node's own flag is on. Documents, quotations and memos also need HasComments for
                // comments. Example: a document without comments gets its preview but no comment
                // even if IsShowDocumentCommentsEnabled is true.
                if (nodeVM is DocumentVM documentVM)
                {
                    if (IsDocumentPreviewVisible || nodeVM.IsPreviewVisible)
                    {
                        nodeVM.ShowPreview();
                    }

                    if (nodeVM.HasComments && (IsShowDocumentCommentsEnabled || nodeVM.IsCommentVisible))
                    {
                        nodeVM.ShowComment();
                    }
                }

                // Unlike documents, codes show a comment on the switch or flag alone, without a
                // HasComments check.
                if (nodeVM is CodeVM codeVM)
                {
                    if (IsShowCodeCommentsEnabled || nodeVM.IsCommentVisible)
                    {
                        nodeVM.ShowComment();
                    }
                }

                if (nodeVM is QuotationVM quotationVM)
                {
                    if (IsQuotationPreviewVisible || nodeVM.IsPreviewVisible)
                    {
                        nodeVM.ShowPreview();
                    }

                    if (nodeVM.HasComments && (IsShowQuotationCommentsEnabled || nodeVM.IsCommentVisible))
                    {
                        nodeVM.ShowComment();
                    }
                }

                if (nodeVM is MemoVM memoVM)
                {
                    if (IsMemoPreviewVisible || nodeVM.IsPreviewVisible)
                    {
                        nodeVM.ShowPreview();
                    }

                    if (nodeVM.HasComments && (IsShowMemoCommentsEnabled || nodeVM.IsCommentVisible))
                    {
                        nodeVM.ShowComment();
                    }
                }

                // Network views are tested for HasComments together with the type, so a network
                // view without comments is skipped entirely.
                if (nodeVM is NetworkViewVM networkViewVM && nodeVM.HasComments)
                {
                    if (IsShowNetworkCommentsEnabled || nodeVM.IsCommentVisible)
                    {
                        nodeVM.ShowComment();
                    }
                }

                // Groups, like codes, show a comment without a HasComments check.
                if (nodeVM is GroupVM groupVM)
                {
                    if (IsShowGroupCommentsEnabled || nodeVM.IsCommentVisible)
                    {
                        nodeVM.ShowComment();
                    }
                }

                if (nodeVM.Frequencies != null)
                {
                    // These flags can only be switched on here: a true editor-wide switch forces
                    // true, and a false one leaves the node's own value. Example: the switch is
                    // off and HasDensity is true, so it stays true.
                    nodeVM.Frequencies.HasDensity = IsShowDensityEnabled || nodeVM.Frequencies.HasDensity;
                    nodeVM.Frequencies.HasGroundedness = IsShowGroundednessEnabled || nodeVM.Frequencies.HasGroundedness;
                }
            }

            // Graph nodes for the new view models exist before links are rebuilt, so edges to them
            // can find both endpoints. Obsolete edges are removed before their nodes.
            CreateGraphNodes(newNodeViewModels);
            RemoveGraphEdges(obsoleteTargetEdges);
            RemoveGraphNodes(obsoleteNodeViewModels);
            UpdateLinkViewModels();
            UpdateVisiblilty(newNodeViewModels);
            RemovePrematureEdges();

            UpdateEmptyStateStatus();
        }

        /// <summary>
        /// Each node rebuilds its own links; routing is then queued on the dispatcher and runs
        /// after the current dispatcher work, not before this method returns.
        /// </summary>
        private void UpdateLinkViewModels()
        {
            foreach (NodeVM nodeVM in NodeViewModels)
            {
                nodeVM.UpdateLinkViewModels();
            }
            Dispatcher.InvokeAsync(() => ApplyLastUsedRouting());
        }

        /// <summary>
        /// Same per-node rebuild as UpdateLinkViewModels, but held under UpdateLock and with
        /// routing applied synchronously inside the lock.
        /// </summary>
        private void UpdateLinkViewModelsFromProject()
        {
            lock (UpdateLock)
            {
                foreach (NodeVM nodeVM in NodeViewModels)
                {
                    nodeVM.UpdateLinkViewModels();
                }
                ApplyLastUsedRouting();
            }
        }

        /// <summary>
        /// Makes LinkRelationTypes and HyperlinkRelationTypes match the project by set difference.
        /// Example: LinkRelationTypes holds {A, B} and the project's tag-tag types are {B, C}, so A
        /// is removed and C is added. Matching view models and edge styles are removed or created
        /// with them.
        /// </summary>
        private void UpdateRelationTypeCollections()
        {
            // Both sides are copied into HashSets, so changing LinkRelationTypes below does not
            // alter the deferred Except results. removeSet is re-evaluated on every Contains call
            // in the Where filter.
            var linkRelationTypes = new HashSet<RelationType>(LinkRelationTypes);
            var tagTagRelationTypes = new HashSet<RelationType>(GetTagTagRelationTypes());
            var addSet = tagTagRelationTypes.Except(linkRelationTypes);
            var removeSet = linkRelationTypes.Except(tagTagRelationTypes);

            LinkRelationTypes.RemoveRange(removeSet);
            // ToArray materialises the matches before RelationTypeViewModels is modified, which
            // avoids changing the collection during enumeration.
            foreach (var relationTypeVM in RelationTypeViewModels.Where(r => removeSet.Contains(r.Model)).ToArray())
            {
                StyleRepository.RemoveEdgeStyle(relationTypeVM);
                RelationTypeViewModels.Remove(relationTypeVM);
            }

            LinkRelationTypes.AddRange(addSet);
            // Added types are appended at the end, so they do not take the name order that
            // GetTagTagRelationTypes produces.
            foreach (var relationTypeVM in addSet.Select(t => new RelationTypeVM(t, this)).ToArray())
            {
                StyleRepository.UpdateEdgeStyle(relationTypeVM);
                RelationTypeViewModels.Add(relationTypeVM);
            }

            // The same difference is repeated for quotation-quotation types.
            // RelationTypeViewModels is shared by both lists, so only view models whose Model is
            // in this second removeSet are removed.
            linkRelationTypes = new HashSet<RelationType>(HyperlinkRelationTypes);
            var quotationQuotationRelationTypes = new HashSet<RelationType>(GetQuotationQuotationRelationTypes());
            addSet = quotationQuotationRelationTypes.Except(linkRelationTypes);
            removeSet = linkRelationTypes.Except(quotationQuotationRelationTypes);

            HyperlinkRelationTypes.RemoveRange(removeSet);
            foreach (var relationTypeVM in RelationTypeViewModels
                         .Where(r => removeSet.Contains(r.Model))
                         .ToArray())
            {
                StyleRepository.RemoveEdgeStyle(relationTypeVM);    
                RelationTypeViewModels.Remove(relationTypeVM);
            }

            HyperlinkRelationTypes.AddRange(addSet);
            foreach (var relationTypeVM in addSet.Select(t => new RelationTypeVM(t, this)).ToArray())
            {
                StyleRepository.UpdateEdgeStyle(relationTypeVM);
                RelationTypeViewModels.Add(relationTypeVM);
            }
        }

        /// <summary>
        /// Deferred query: it reads Session.Project.RelationTypes each time it is enumerated,
        /// filtered by category and sorted by Name; Session must be set.
        /// </summary>
        private IEnumerable<RelationType> GetTagTagRelationTypes()
        {
            return Session.Project.RelationTypes.Where(r => r.Category == RelationCategory.TagTag).OrderBy(relType => relType.Name);
        }

        private IEnumerable<RelationType> GetQuotationQuotationRelationTypes()
        {
            return Session.Project.RelationTypes.Where(r => r.Category == RelationCategory.QuotationQuotation).OrderBy(relType => relType.Name);
        }

        /// <summary>
        /// The selectable lists are filled first, then one view model for each project relation
        /// type, then the virtual types appended after them.
        /// </summary>
        internal void CreateRelationTypeViewModels()
        {
            CreateLinkRelationTypes();
            RelationTypeViewModels = new ObservableCollection<RelationTypeVM>();
            CreateLinkRelationTypeViewModels();
            CreateVirtualRelationTypes();
        }

        private void CreateLinkRelationTypes()
        {
            LinkRelationTypes = new ObservableCollection<RelationType>();
            LinkRelationTypes.AddRange(GetTagTagRelationTypes());
            // The first type by name becomes the default selection; if there are none,
            // LinkRelation keeps its previous value.
            if (LinkRelationTypes.Any())
            {
                LinkRelation = LinkRelationTypes.First();
            }

            HyperlinkRelationTypes = new ObservableCollection<RelationType>();
            HyperlinkRelationTypes.AddRange(GetQuotationQuotationRelationTypes());
            if (HyperlinkRelationTypes.Any())
            {
                HyperlinkRelation = HyperlinkRelationTypes.First();
            }
        }

        private void CreateLinkRelationTypeViewModels()
        {
            RelationTypeViewModels = new ObservableCollection<RelationTypeVM>();
            // One view model is created for every project relation type, whatever its category,
            // while LinkRelationTypes and HyperlinkRelationTypes hold only the two categories.
            RelationTypeViewModels.AddRange(Session.Project.RelationTypes.Select(r => new RelationTypeVM(r, this)));
        }

        // New virtual RelationTypes for connections to new elements (similar to parent/child connections)
        private void CreateVirtualRelationTypes()
        {
            // Nine virtual types are built alike. Each has a name shared with its ColorDefinition,
            // a colour taken from the matching editor property, and a dash style. Each is stored
            // in its own property and appended to RelationTypeViewModels, so edges that have no
            // project relation type still get a style.
            var grpRelationType = new RelationType("GroupMembershipRelation", true, RelationCategory.Virtual, null, RelationTypeDashStyle.Dash) { ColorDefinition = new ColorDefinition("GroupMembershipRelation", GroupMembershipRelationColor.ToRgbColorValue(), null, null) };
            GroupMembershipRelationViewModel = new RelationTypeVM(grpRelationType, this, true);
            RelationTypeViewModels.Add(GroupMembershipRelationViewModel);

            var docCodeRelationType = new RelationType("DocumentCodeRelation", true, RelationCategory.Virtual, null, RelationTypeDashStyle.Dash) { ColorDefinition = new ColorDefinition("DocumentCodeRelation", DocumentCodeRelationColor.ToRgbColorValue(), null, null) };
            DocumentCodeRelationViewModel = new RelationTypeVM(docCodeRelationType, this, false);
            RelationTypeViewModels.Add(DocumentCodeRelationViewModel);

            var memoCodeRelationType = new RelationType("MemoCodeRelation", true, RelationCategory.Virtual, null, RelationTypeDashStyle.Dash) { ColorDefinition = new ColorDefinition("MemoCodeRelation", MemoCodeRelationColor.ToRgbColorValue(), null, null) };
            MemoCodeRelationViewModel = new RelationTypeVM(memoCodeRelationType, this, false);
            RelationTypeViewModels.Add(MemoCodeRelationViewModel);

            var grpGrpCodeRelationType = new RelationType("DocumentGroupCodeRelation", true, RelationCategory.Virtual, null, RelationTypeDashStyle.Dash) { ColorDefinition = new ColorDefinition("DocumentGroupCodeRelation", DocumentGroupCodeRelationColor.ToRgbColorValue(), null, null) };
            DocumentGroupCodeRelationViewModel = new RelationTypeVM(grpGrpCodeRelationType, this, false);
            RelationTypeViewModels.Add(DocumentGroupCodeRelationViewModel);

            var docQuotationRelationType = new RelationType("DocumentQuotationRelation", true, RelationCategory.Virtual, null, RelationTypeDashStyle.Solid) { ColorDefinition = new ColorDefinition("DocumentQuotationRelation", DocumentQuotationRelationColor.ToRgbColorValue(), null, null) };
            DocumentQuotationRelationViewModel = new RelationTypeVM(docQuotationRelationType, this, true);
            RelationTypeViewModels.Add(DocumentQuotationRelationViewModel);

            var memoQuotationRelationType = new RelationType("MemoQuotationRelation", true, RelationCategory.Virtual, null, RelationTypeDashStyle.Solid) { ColorDefinition = new ColorDefinition("MemoQuotationRelation", MemoQuotationRelationColor.ToRgbColorValue(), null, null) };
            MemoQuotationRelationViewModel = new RelationTypeVM(memoQuotationRelationType, this, true);
            RelationTypeViewModels.Add(MemoQuotationRelationViewModel);

            var parentChildRelationType = new RelationType("ParentChildRelation", false, RelationCategory.Virtual, null, RelationTypeDashStyle.Solid) { ColorDefinition = new ColorDefinition("ParentChildRelation", ParentChildRelationColor.ToRgbColorValue(), null, null) };
            ParentChildRelationViewModel = new RelationTypeVM(parentChildRelationType, this, true);
            RelationTypeViewModels.Add(ParentChildRelationViewModel);

            var folderCodeRelationType = new RelationType("FolderCodeRelation", false, RelationCategory.Virtual, null, RelationTypeDashStyle.Solid) { ColorDefinition = new ColorDefinition("FolderCodeRelation", FolderCodeRelationColor.ToRgbColorValue(), null, null) };
            FolderCodeRelationViewModel = new RelationTypeVM(folderCodeRelationType, this, false);
            RelationTypeViewModels.Add(FolderCodeRelationViewModel);

            var folderEntryRelationType = new RelationType("FolderEntryRelation", false, RelationCategory.Virtual, null, RelationTypeDashStyle.Dash) { ColorDefinition = new ColorDefinition("FolderEntryRelation", FolderEntryRelationColor.ToRgbColorValue(), null, null) };
            FolderEntryRelationViewModel = new RelationTypeVM(folderEntryRelationType, this, false);
            RelationTypeViewModels.Add(FolderEntryRelationViewModel);

        }

        /// <summary>
        /// Create the <see cref="NodeVM"/> for a given <see cref="NetworkViewNode"/>.
        /// </summary>
        /// <param name="node">The <see cref="NetworkViewNode"/></param>
        /// <returns>The <see cref="NodeVM"/> or null, if there was an unknown <see cref="EntityType"/></returns>
        private NodeVM CreateNodeViewModel(NetworkViewNode node)
        {
            // Without a node or a style policy no view model can be built; callers treat null as
            // "skip".
            if (node == null || CurrentStylePolicy == null)
            {
                return null;
            }

            // The entity type picks the view model class. A Tag entity type whose entity is not a
            // Tag returns null. Groups are tried as document, tag, memo and network view group in
            // that order, and any other group or entity type returns null.
            switch (node.Entity.EntityType)
            {
                case EntityType.Quotation:
                    return new QuotationVM(this, node, CurrentStylePolicy.NodeAppearance);
                case EntityType.Tag:
                    return node.Entity is Tag
                        ? new CodeVM(this, node, CurrentStylePolicy.NodeAppearance)
                        : null;
                case EntityType.PrimaryDocument:
                    return new DocumentVM(this, node, CurrentStylePolicy.NodeAppearance);
                case EntityType.Memo:
                    return new MemoVM(this, node, CurrentStylePolicy.NodeAppearance);
                case EntityType.Group:
                    if (node.Entity is DocumentGroup)
                    {
                        return new DocumentGroupVM(this, node, CurrentStylePolicy.NodeAppearance);
                    }

                    if (node.Entity is TagGroup)
                    {
                        return new CodeGroupVM(this, node, CurrentStylePolicy.NodeAppearance);
                    }

                    if (node.Entity is MemoGroup)
                    {
                        return new MemoGroupVM(this, node, CurrentStylePolicy.NodeAppearance);
                    }

                    if (node.Entity is NetworkViewGroup)
                    {
                        return new NetworkViewGroupVM(this, node, CurrentStylePolicy.NodeAppearance);
                    }

                    return null;
                case EntityType.NetworkView:
                    return new NetworkViewVM(this, node, CurrentStylePolicy.NodeAppearance);
                case EntityType.Folder:
                    return new FolderVM(this, node, CurrentStylePolicy.NodeAppearance);
            }

            return null;
        }

        /// <summary>
        /// Configure a <see cref="NodeVM"/> that matches a certain <see cref="NetworkViewNode"/>
        /// </summary>
        private void ConfigureViewModel(NodeVM nodeVM)
        {
            // Node appearance from the current style policy is merged into the new view model
            // before it is added to the collection.
            MergeNodeAppearance(nodeVM);
        }

        /// <summary>
        ///     Add Documents, Groups, Memos, Tags and Quotations to the NetworkView.
        /// </summary>
        public void AddEntitiesToNetwork(List<Entity> entities)
        {
            // The work is queued at Normal priority, so the method returns before the entities are
            // shown. Afterwards the selection is replaced by the graph nodes of exactly these
            // entities; entities that Graph.GetNode cannot resolve are left unselected.
            Dispatcher.InvokeAsync(() =>
            {
                ShowEntities(entities);
                Selection.Clear();
                foreach (Entity entity in entities)
                {
                    INode node = Graph.GetNode(entity);
                    if (node != null)
                    {
                        Selection.SetSelected(node, true);
                    }
                }
            }, DispatcherPriority.Normal);
        }

        /// <summary>
        /// Add a graph edge for each link view model and add the edge label.
        /// </summary>
        internal void AddGraphEdges(NodeVM sourceNodeVm, HashSet<LinkVM> addSet)
        {
            // Edges are added only where Graph.GetNode finds the target; links to targets without
            // a graph node are skipped.
            INode sourceNode = Graph.GetNode(sourceNodeVm);

            // add edges for sourceNodeVM
            foreach (LinkVM edge in addSet)
            {
                INode targetNode = Graph.GetNode(edge.Target);
                if (targetNode != null)
                {
                    AddGraphEdge(sourceNode, targetNode, edge);
                }
            }

            // update the opacity after all links were added !!
            UpdateLinkOpacity(sourceNodeVm);
        }

        /// <summary>
        /// Looks for an edge from source to target. The first one found is reused: it gets the new
        /// style, the LinkVM as its Tag, a label for real types, and is taken out of
        /// PrematureEdges. If none exists, the first edge running from target back to source is
        /// deleted and null is returned. Example: the graph holds B→A and the link is A→B, so B→A
        /// is removed and the caller creates A→B.
        /// </summary>
        internal IEdge UpdateExistingEdge(INode source, INode target, IEdgeStyle edgeStyle, LinkVM linkViewModel)
        {
            IEdge edge = null;

            // check the successors of source
            foreach (IEdge different in Graph.OutEdgesAt(source))
            {
                INode targetOfEdge = different.GetTargetNode();
                if (target == targetOfEdge)
                {
                    //edge was already added, but non existing link view models cause problems
                    //connection was added, but link view model needs to be updated
                    Graph.SetStyle(different, edgeStyle);
                    different.Tag = linkViewModel;
                    edge = different;

                    // only 'real' edges get a label
                    if (!linkViewModel.RelationTypeVM.IsVirtual() && !linkViewModel.RelationTypeVM.IsInternal())
                    {
                        AddEdgeLabel(different, linkViewModel);
                    }

                    PrematureEdges.Remove(different);

                    break;
                }
            }

            if (edge == null)
            {
                // check the predecessors of source
                foreach (IEdge different in Graph.OutEdgesAt(target))
                {
                    INode targetOfEdge = different.GetTargetNode();
                    if (source == targetOfEdge)
                    {
                        Graph.Remove(different);
                        PrematureEdges.Remove(different);
                        break;
                    }
                }
            }

            return edge;
        }

        internal void AddGraphEdge(INode source, INode target, LinkVM linkViewModel)
        {
            // The style is looked up by the link's relation type view model;
            // UpdateRelationTypeCollections registers styles for added types with UpdateEdgeStyle
            // and drops them for removed ones.
            IEdgeStyle edgeStyle = StyleRepository.EdgeStyles[linkViewModel.RelationTypeVM];

            IEdge edge = UpdateExistingEdge(source, target, edgeStyle, linkViewModel);

            if (edge == null)
            {
                //add a new edge
                edge = Graph.CreateEdge(source, target, edgeStyle, linkViewModel);
            }

            // only 'real' edges get a label
            if (!linkViewModel.RelationTypeVM.IsVirtual() && !linkViewModel.RelationTypeVM.IsInternal())
            {
                AddEdgeLabel(edge, linkViewModel);
            }
        }
    }
}
