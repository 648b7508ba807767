/*
 * Adds entities to the open network view, writes node positions and sizes back to the model, and
 * handles tag colours, link reversal, node removal, drag and drop and zoom. A drop runs QueryDrop,
 * then PerformDrop, which calls ImportEntities; the new nodes are then fitted to the window,
 * routed and laid out again. Bounds are saved by copying each yWorks node's layout into its NodeVM
 * and passing parallel arrays, together with LastUsedRouting and LastUsedLayout, to a
 * NetworkNodesChangeLayoutAction. Moved nodes can be queued in ModifiedNodes and saved together
 * later. Most model changes run as named work units through UiService.ExecuteWork.
 */
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.DragAndDrop;
using RENVETIX.ElsaTia.UI.Services;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Windows.Threading;
using DevExpress.Mvvm.UI.Interactivity;
using Microsoft.Msagl.Layout.Layered;
using Microsoft.Msagl.Layout.MDS;
using Microsoft.Msagl.Miscellaneous;
using static RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.Extensions;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Links;
using RENVETIX.ElsaTia.Model.BusinessModel.NetworkViews;
using RENVETIX.ElsaTia.Model.BusinessModel.Tags;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Geometry;
using RENVETIX.ElsaTia.ApplicationModules.Managers;
using RENVETIX.ElsaTia.UI.Controls;
using yWorks.Canvas;
using yWorks.Controls;
using yWorks.Graph;
using yWorks.Graph.Styles;
using yWorks.Geometry;
using yWorks.Input;
using yWorks.Layout;
using yWorks.Layout.Hierarchic;
using yWorks.Layout.Labeling;
using yWorks.Layout.Orthogonal;
using yWorks.Layout.Tree;
using yWorks.Structure;
using Color = System.Windows.Media.Color;
using DragDropData = RENVETIX.ElsaTia.UI.DragAndDrop.DragDropData;
using Size = System.Windows.Size;
using Point = System.Windows.Point;
using ModelSize = RENVETIX.ElsaTia.Model.Geometry.Size;
using ModelPoint = RENVETIX.ElsaTia.Model.Geometry.Point;
using RENVETIX.ElsaTia.Common.NetworkEditor;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups;
using RENVETIX.ElsaTia.Model.BusinessModel.Quotations;
using MessageBox = System.Windows.MessageBox;
using Rect = System.Windows.Rect;

namespace RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels
{
    public partial class EditorVM : ViewModel
    {
        #region method implementations

        /// <summary>
        /// Returns LastUsedLayout to AlgorithmDefault. That value is passed with every bounds save
        /// below, so later saves record the default layout rather than the previous choice.
        /// </summary>
        internal void ResetLastUsedLayout()
        {
            if (LastUsedLayout != LayoutType.AlgorithmDefault)
            {
                LastUsedLayout = LayoutType.AlgorithmDefault;
            }
        }

        /// <summary>
        /// Called after ImportEntities and RemoveFromView change the set of nodes, so links are
        /// routed again with the routing the user last chose.
        /// </summary>
        internal void ApplyLastUsedRouting()
        {
            Route(LastUsedRouting);
        }

        private void RemoveAllBends()
        {
            foreach (var link in Graph.Edges)
            {
                // The bends are copied with ToArray first, because Graph.Remove changes the link's
                // bend list while the loop would still be enumerating it.
                foreach (var bend in link.Bends.ToArray())
                {
                    Graph.Remove(bend);
                }
            }
        }
        internal void OpenNetworkView(IEnumerable<NodeVM> nodeVMs)
        {
            // Opens an ad hoc network built from the entities behind the given nodes.
            var entities = nodeVMs.Select(each => each.NetworkViewNode.Entity);
            DefaultOpenNetworkViewService.OpenAdHocNetwork(Session, entities, UiService);
        }

        internal void OpenNetworkView(IEnumerable<LinkVM> linkVMs)
        {
            // Same as the node overload, but the link models themselves are the entities opened.
            var entities = linkVMs.Select(each => each.Model);
            DefaultOpenNetworkViewService.OpenAdHocNetwork(Session, entities, UiService);
        }
        
        internal NetworkView CreateAdHocNetworkView()
        {
            // The cast on Tag assumes every selected graph node carries a NodeVM; any other tag
            // throws here.
            var entities = new List<Entity>();
            // Whether the library was changed before this call is recorded first. If it was not,
            // the flag is reset afterwards, so building an ad hoc view does not leave the library
            // marked as changed.
            var libraryHadChanges = Session.CurrentLibrary.HadChanges;
            foreach (var node in Selection.SelectedNodes)
            {
                var nodeVM = (NodeVM)node.Tag!;
                var networkViewNode = nodeVM.NetworkViewNode;
                entities.Add(networkViewNode.Entity);
            }

            // Stays null if the work unit never runs its body.
            NetworkView result = null;

            var action = new CreateAdHocNetworkViewAction(entities, Session);
            UiService.ExecuteWork(false, UiStrings.EditorVM__Open_Ad_Hoc_Network.UiString(), wu =>
            {
                result = action.Execute((WorkUnit)wu);
                return WorkUnit.WorkOutcome.Success;
            });
            
            if (!libraryHadChanges)
            {
                Session.CurrentLibrary.ResetHadChanges();
            }
            
            return result;
        }

        private IEnumerable<Entity> FilterEntities(IEnumerable<Entity> source)
        {
            // Only these five types have a filter predicate. Lookup is by exact runtime type, so
            // an entity whose type is not one of these keys gets no predicate and passes through
            // unfiltered.
            var predicates = new Dictionary<Type, Predicate<Entity>>
            {
                [typeof(Tag)] = FilterViewModel.GetPredicateForType(typeof(Tag)),
                [typeof(Document)] = FilterViewModel.GetPredicateForType(typeof(Document)),
                [typeof(Quotation)] = FilterViewModel.GetPredicateForType(typeof(Quotation)),
                [typeof(Memo)] = FilterViewModel.GetPredicateForType(typeof(Memo)),
                [typeof(NetworkView)] = FilterViewModel.GetPredicateForType(typeof(NetworkView))
            };

            var result = new List<Entity>();
            foreach (var each in source)
            {
                // Example: a Memo rejected by its predicate is dropped, while an entity of an
                // unlisted type returns null here and is kept.
                var predicate = predicates.GetValueOrNull(each.GetType());
                if (predicate is null || predicate.Invoke(each))
                {
                    result.Add(each);
                }
            }

            return result.ToArray();
        }
        
        internal void ImportEntities(IEnumerable<Entity> entityCandidates, Point position, bool ignoreFilter = false, bool refreshSidePanel = true, bool selectNodes = false)
        {
            // A null input does nothing. Entities already in the view are skipped, so importing
            // the same entity twice adds no duplicate node.
            if(entityCandidates == null) return;

            var currentEntities = GetNetworkViewEntities();

            var entitiesToBeImported = (ignoreFilter ? entityCandidates : FilterEntities(entityCandidates)).Where(en => !currentEntities.Contains(en))
                .ToArray();

            // When nothing new remains after filtering, no work unit runs and the zoom and routing
            // are left unchanged.
            if (entitiesToBeImported.Length == 0) return;

            var addNodesToNetworkViewAction = new AddNodesToNetworkViewAction(Session, NetworkView);
            UiService.ExecuteWork(false, UiStrings.EditorVM__Add_Entities.UiString(), wu =>
            {

                // Each further node is placed 40 units right and down from the one before.
                // Dropping three entities at (100,100) places them at (100,100), (140,140) and
                // (180,180).
                var offset = new Vector(40, 40);
                var currentPosition = position;

                var nodeDescriptions = new List<NetworkViewNodeDescription>();
                foreach (var each in entitiesToBeImported)
                {
                    // The pre-increment gives every new node an order number above all numbers
                    // handed out before.
                    var description = new NetworkViewNodeDescription(each, currentPosition.ToModel(), ++HighwaterOrderNumber);

                    // Dispatcher.Invoke runs SetShowProperties on the UI thread and waits for it,
                    // so the description is complete before it is added to the list.
                    Dispatcher.Invoke((() =>
                    {
                        SetShowProperties(description, each);
                    }));

                    nodeDescriptions.Add(description);

                    currentPosition += offset;
                }

                addNodesToNetworkViewAction.NodeDescriptions = nodeDescriptions;
                
                addNodesToNetworkViewAction.Execute(wu);
                return WorkUnit.WorkOutcome.Success;
            });

            // The view is fitted to all nodes, but the zoom is capped at 100 percent, so a small
            // network is not enlarged.
            ApplyFitToWindow();
            if (ZoomClient.ZoomFactor > 1)
            {
                ZoomClient.SetZoomFactor(1);
            }

            ApplyLastUsedRouting();
            if (selectNodes)
            {
                // Selection is deferred to a later dispatcher pass. Entities with no graph node
                // found at that time are left unselected.
                Dispatcher.InvokeAsync(() =>
                {
                    Selection.Clear();
                    foreach (var entity in entitiesToBeImported)
                    {
                        var graphNode = Graph.GetNode(entity);
                        if (graphNode is not null)
                        {
                            Selection.SetSelected(graphNode, true);
                        }
                    }
                }, DispatcherPriority.Normal);
            }
        }

        /// <summary>
        /// Returns a new set on each call, and an empty one when no view or no node list exists, so
        /// callers can test membership without null checks.
        /// </summary>
        internal ISet<Entity> GetNetworkViewEntities() => NetworkView?.Nodes is null ? new HashSet<Entity>() : new HashSet<Entity>(NetworkView.Nodes.Select(n => n.Entity));

        internal void SaveModelBounds()
        {
            if (Graph?.Nodes is null)
            {
                return;
            }
            // Saves every graph node; returns early when there is no graph or node list.
            SaveModelBounds(Graph.Nodes);
        }

        internal void SaveModelBounds(IEnumerable<INode> nodes)
        {
            // The view is read once into a local, so the action uses the same view even if the
            // property changes.
            var networkView = NetworkView;
            if (networkView is null)
            {
                return;
            }
            
            // Nodes without a NodeVM tag are dropped first, so the arrays below stay
            // index-aligned. Entry i of every array describes nodesA[i].
            var nodesA = nodes.Where(n => n.Tag is NodeVM).ToArray();
            var networkViewNodes = new NetworkViewNode[nodesA.Length];
            var userSpecifiedSize = new ModelSize[nodesA.Length];
            var layoutPosition = new ModelPoint[nodesA.Length];
            var showProperties = new(bool IsCommentVisible, bool IsPreviewVisible, bool IsShowGroundedness, bool IsShowDensity)[nodesA.Length];
            for (int i = 0; i < userSpecifiedSize.Length; i++)
            {
                if (nodesA[i].Tag is NodeVM node)
                {
                    networkViewNodes[i] = node.NetworkViewNode;

                    // update node viewmodel from yWorks nodes
                    node.Position = new Point(nodesA[i].Layout.X, nodesA[i].Layout.Y);
                    node.Extent = new Size(nodesA[i].Layout.Width, nodesA[i].Layout.Height);
                    // HasUserExtent handles whether we use this
                    userSpecifiedSize[i] = node.HasUserExtent ? node.Extent.ToModel() : ModelSize.Empty;
                    layoutPosition[i] = node.Position.ToModel();
                    showProperties[i] = (node.IsCommentVisible, node.IsPreviewVisible, node.Frequencies?.HasGroundedness ?? false, node.Frequencies?.HasDensity ?? false);
                }
            }

            var actionName = UiStrings.Global__Move_or_Resize_Network_Node.UiString();
            // The current routing and layout choices are saved together with the bounds.
            var action = new NetworkNodesChangeLayoutAction(Session, networkViewNodes, networkView, userSpecifiedSize, layoutPosition, LastUsedRouting, LastUsedLayout, showProperties);
            UiService.ExecuteWork(false, actionName, UiString.Null, wu =>
            {
                action.Execute(wu);
                return WorkUnit.WorkOutcome.Success;
            });
        }

        internal void StoreMovedNodes(NodeVM node)
        {
            // Queues the node until SaveModifiedNodes stores every queued node in one action.
            ModifiedNodes.Add(node);
        }

        private void SaveModifiedNodes()
        {
            if (ModifiedNodes.Any())
            {
                SaveModelBounds(ModifiedNodes);
            }

            // The queue is cleared even when it was empty, so each call starts a fresh batch.
            ModifiedNodes.Clear();
        }

        /// <summary>
        /// Unlike the INode overload, this reads position and extent from the view models, not from
        /// the graph. The sequence is counted and enumerated several times, so it must yield the
        /// same items each time.
        /// </summary>
        internal void SaveModelBounds(IEnumerable<NodeVM> nodes)
        {
            var networkView = NetworkView;
            if (networkView is null)
            {
                return;
            }

            var networkViewNodes = new NetworkViewNode[nodes.Count()];
            var userSpecifiedSize = new ModelSize[nodes.Count()];
            var layoutPosition = new ModelPoint[nodes.Count()];
            var showProperties = new(bool IsCommentVisible, bool IsPreviewVisible, bool IsShowGroundedness, bool IsShowDensity)[nodes.Count()];
            int index = 0;
            foreach (var node in nodes)
            {
                networkViewNodes[index] = node.NetworkViewNode;
                node.Position = new Point(node.Position.X, node.Position.Y);
                node.Extent = new Size(node.Extent.Width, node.Extent.Height);
                // HasUserExtent handles whether we use this
                userSpecifiedSize[index] = node.HasUserExtent ? node.Extent.ToModel() : ModelSize.Empty;
                layoutPosition[index] = node.Position.ToModel();
                showProperties[index] = (node.IsCommentVisible, node.IsPreviewVisible, node.Frequencies?.HasGroundedness ?? false, node.Frequencies?.HasDensity ?? false);
                index++;
            }


            var actionName = UiStrings.Global__Move_or_Resize_Network_Node.UiString();
            var action = new NetworkNodesChangeLayoutAction(Session, networkViewNodes, networkView, userSpecifiedSize, layoutPosition, LastUsedRouting, LastUsedLayout, showProperties);
            UiService.ExecuteWork(false, actionName, UiString.Null, wu =>
            {
                action.Execute(wu);
                return WorkUnit.WorkOutcome.Success;
            });
        }

        internal void SaveModelBoundsFromSelection()
        {
            // Selected items are graph nodes, so this uses the INode overload and copies the
            // current graph layout.
            SaveModelBounds(Selection.SelectedNodes);
        }

        internal void UpdateViewModelBoundsFromSelection()
        {
            // Marks each selected node as user-sized and pulls its extent from the graph node, but
            // saves nothing to the model.
            foreach (var node in Selection.SelectedNodes)
            {
                if (node.Tag is NodeVM nodeVM)
                {
                    nodeVM.HasUserExtent = true;
                    nodeVM.UpdateExtent(node);
                }
            }
        }

        internal void SaveModelExtentFromSelectedGraphNodes()
        {
            foreach (var node in Selection.SelectedNodes)
            {
                if (node.Tag is NodeVM nodeVM)
                {
                    // The flag is set before saving, so the selected sizes are stored as user
                    // sizes instead of ModelSize.Empty.
                    nodeVM.HasUserExtent = true;
                }
            }

            SaveModelBoundsFromSelection();
        }

        private void ClearUserLayout(NodeVM[] viewModels)
        {
            var nodesToClear = new List<INode>(viewModels.Length);
            foreach (var viewModel in viewModels)
            {
                // Only nodes that had a user size are cleared and saved. Saving them with the flag
                // off writes ModelSize.Empty as their size.
                if (viewModel.HasUserExtent)
                {
                    viewModel.HasUserExtent = false;

                    nodesToClear.Add(Graph.GetNode(viewModel));
                }
            }

            if (nodesToClear.Any())
            {
                SaveModelBounds(nodesToClear);
            }
        }

        private void RemoveTagColor(IEnumerable<Tag> tags)
        {
            // A null colour definition removes the tags' colour. An invalid action returns without
            // starting a work unit.
            var action = new ChangeTagsColorAction(Session, null, tags);
            if (!action.IsValid()) return;

            UiService.ExecuteWork(false, UiStrings.EditorVM__Remove_Code_Color.UiString(), wu =>
            {
                action.Execute(wu);
                return WorkUnit.WorkOutcome.Success;
            });
        }

        private void ChangeTagColor(IEnumerable<Tag> tags, ColorDefinition colorDefinition)
        {
            // The same action as RemoveTagColor, given a colour to apply.
            var action = new ChangeTagsColorAction(Session, colorDefinition, tags);
            if (!action.IsValid()) return;

            UiService.ExecuteWork(false, UiStrings.EditorVM__Change_Code_Color.UiString(), wu =>
            {
                action.Execute(wu);
                return WorkUnit.WorkOutcome.Success;
            });
        }

        internal void Flip(IEnumerable<LinkVM> linkViewModels)
        {
            // The link selection is lazy and is only enumerated inside the work unit. Every link
            // is reversed by its own action within one shared work unit.
            var links = linkViewModels.Select(each => each.Model);
            UiService.ExecuteWork(false, UiStrings.EditorVM__Reverse_Links.UiString(), wu =>
                {
                    foreach (var link in links)
                    {
                        var action = new ReverseLinkAction(Session, link);
                        action.Execute(wu);
                    }
                    return WorkUnit.WorkOutcome.Success;
                });
        }

        internal void RemoveFromView(IEnumerable<NodeVM> nodes)
        {
            // An empty selection returns before any work unit or rerouting.
            if (!nodes.Any())
            {
                return;
            }
            
            // The view and the node list are captured before the work runs, so the deletion uses
            // them even if the selection changes.
            var networkView = NetworkView;
            var networkViewNodes = nodes.Select(each => each.NetworkViewNode).ToArray();
            UiService.ExecuteWork(false, UiStrings.EditorVM__Remove_Nodes_from_Network.UiString(), wu =>
            {
                var action = new DeleteNetworkViewNodesAction(Session, networkView, networkViewNodes);
                action.Execute(wu);
                // The view is marked dirty after the deletion so the change is recorded on it.
                networkView.BeDirty();
                return WorkUnit.WorkOutcome.Success;
            });
            ApplyLastUsedRouting();
        }

        internal void RemoveSelectedNodes()
        {
            RemoveFromView(GetSelectedNodeViewModels());
        }

        internal DragDropEffects? QueryDrop(Point dropPoint, IDataObject dragData)
        {
            // Without drag data nothing can be dropped.
            if (dragData is null)
            {
                return DragDropEffects.None;
            }
            
            var data = dragData.GetSessionData(Session);
            // A move is offered only when the data holds at least one entity that is not a group.
            if (data.HasItems<Entity>())
            {
                var items = data.GetItems<Entity>();

                if (CanImport(items))
                {
                    return DragDropEffects.Move;
                }
            }
            
            return DragDropEffects.None;
        }

        /// <summary>
        /// True when the dragged entities hold one that a drop imports: groups are not imported
        /// directly (see <see cref="PerformDrop"/>).
        /// </summary>
        private static bool CanImport(IEnumerable<Entity> entities)
        {
            // Null gives false. So does a drag made up only of groups, because every group is left
            // out of the import.
            return entities != null && entities.Any(entity => entity.EntityType != EntityType.Group);
        }

        /// <summary>
        /// Performs the drag and drop operation
        /// </summary>
        /// <param name="dropPoint"></param>
        /// <param name="dragData"></param>
        /// <returns>The <see cref="DragDropEffects"/> indicating the result of the drop operation</returns>
        internal DragDropEffects PerformDrop(Point dropPoint, IDataObject dragData)
        {
            // Groups are dropped from the entity set. The HashSet removes duplicates, for example
            // an entity dragged directly that is also the end of a dragged link.
            var data = dragData.GetSessionData(Session);

            var entitiesToImport = new HashSet<Entity>();

            entitiesToImport.UnionWith(
                data.GetItems<Entity>().Where(ent => ent.EntityType != EntityType.Group));
            var items = data.GetItems<Link>();
            if (items != null)
            {
                // Only hyperlinks and user relations bring their source and target into the view;
                // links of other categories are ignored.
                var associatedEntities = items.Where(l =>
                        l.RelationType.Category == RelationCategory.Hyperlink ||
                        l.RelationType.Category == RelationCategory.UserRelation)
                    .SelectMany(link => new[] { link.Source, link.Target });

                entitiesToImport.UnionWith(associatedEntities);
            }

            // The layout is read before the import and applied after it, so nodes placed on the
            // diagonal are arranged with the last used layout.
            var layout = LastUsedLayout;
            ImportEntities(entitiesToImport, dropPoint);
            Layout(layout);
            // Move is returned even when ImportEntities found nothing new to add.
            return DragDropEffects.Move;
        }
        
        #endregion // method implementations


        #region zoom/center to window

        /// <summary>
        /// Centeres the network to the window with zoom to 100 percent if needed.
        /// </summary>
        public void CenterToWindow()
        {
            // Fits the view, then caps the zoom at 100 percent, as ImportEntities does.
            ZoomClient.ApplyFitToWindow();
            if (ZoomClient.ZoomFactor > 1)
            {
                ZoomClient.SetZoomFactor(1);
            }
        }

        /// <summary>
        /// Fits the network into the window.
        /// </summary>
        private void ApplyFitToWindow()
        {
            // Fits without the zoom cap. ImportEntities applies the cap itself after calling this.
            ZoomClient.ApplyFitToWindow();
        }

        #endregion // zoom/center to window
    }
}
