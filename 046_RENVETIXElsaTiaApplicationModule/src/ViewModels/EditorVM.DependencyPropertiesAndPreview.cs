/*
 * Part of the network editor's view model. It registers the WPF dependency properties that back
 * the editor's toggles, lists and bindings, and adds helpers for undo/redo viewport handling, link
 * creation, selection queries and node previews. Undo/redo works as a pair: EnterUndoRedoState
 * snapshots node bounds, and LeaveUndoRedoState compares against that snapshot to decide whether
 * to reset bends and refit the view. CreateLinks gathers drag-drop actions into a collection,
 * validates it and then executes it. Code-to-code moves route their result through OnCompleted,
 * which warns about failed moves and reapplies routing. LoadPreview and UnloadPreview switch
 * previews for one entity type, recompute the node layout once, and then adjust each affected
 * node.
 */
using RENVETIX.ElsaTia.ApplicationModules.Managers;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.NetworkEditor;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.DragDrop;
using RENVETIX.ElsaTia.Model.BusinessModel.Links;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Internals;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Documents.Preview;
using RENVETIX.ElsaTia.UI.DragAndDrop;
using static RENVETIX.ElsaTia.UI.ObserverCommand;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Windows;
using yWorks.Graph;
using yWorks.Graph.Styles;

namespace RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels
{
    public partial class EditorVM : ViewModel
    {
        /// <summary>
        /// Every property is registered with EditorVM as owner, and the string passed to Register
        /// is the name that bindings resolve. Where PropertyMetadata receives only a callback, the
        /// default stays at the type default, which is null for these reference types.
        /// </summary>
        public static readonly DependencyProperty ColorDefinitionsProperty = DependencyProperty.Register("ColorDefinitions", typeof(ProjectLibraryObjectRelationshipSet<ColorDefinition, Project>), typeof(EditorVM), new PropertyMetadata(null));
        public static readonly DependencyProperty HyperlinkRelationProperty = DependencyProperty.Register("HyperlinkRelation", typeof(RelationType), typeof(EditorVM), new PropertyMetadata(null));
        public static readonly DependencyProperty LinkRelationProperty = DependencyProperty.Register("LinkRelation", typeof(RelationType), typeof(EditorVM), new PropertyMetadata(null));
        public static readonly DependencyProperty LinkRelationTypesProperty = DependencyProperty.Register("LinkRelationTypes", typeof(ObservableCollection<RelationType>), typeof(EditorVM), new PropertyMetadata(null));
        public static readonly DependencyProperty HyperlinkRelationTypesProperty = DependencyProperty.Register("HyperlinkRelationTypes", typeof(ObservableCollection<RelationType>), typeof(EditorVM), new PropertyMetadata(null));
        /// <summary>
        /// GridEnabled and IsGridEnabled (below) are separate properties with different defaults,
        /// false here and true there.
        /// </summary>
        public static readonly DependencyProperty GridEnabledProperty = DependencyProperty.Register("GridEnabled", typeof(bool), typeof(EditorVM), new PropertyMetadata(false));
        /// <summary>
        /// The default is true, and every change runs IsVirtualLinkDisplayEnabledPropertyCallback.
        /// </summary>
        public static readonly DependencyProperty IsVirtualLinkDisplayEnabledProperty = DependencyProperty.Register("IsVirtualLinkDisplayEnabled", typeof(bool), typeof(EditorVM), new PropertyMetadata(true, IsVirtualLinkDisplayEnabledPropertyCallback));
        public static readonly DependencyProperty IsShowIconEnabledProperty = DependencyProperty.Register("IsShowIconEnabled", typeof(bool), typeof(EditorVM), new PropertyMetadata(true, IsShowIconEnabledPropertyChanged));
        public static readonly DependencyProperty ZoomClientProperty = DependencyProperty.Register("ZoomClient", typeof(ZoomClient), typeof(EditorVM), new PropertyMetadata(null));
        /// <summary>
        /// Passing only NetworkViewChangedCallback leaves the default NetworkView null until one is
        /// assigned.
        /// </summary>
        public static readonly DependencyProperty NetworkViewProperty = DependencyProperty.Register("NetworkView", typeof(NetworkView), typeof(EditorVM), new PropertyMetadata(NetworkViewChangedCallback));
        public static readonly DependencyProperty NodeViewModelsProperty = DependencyProperty.Register("NodeViewModels", typeof(ObservableCollection<NodeVM>), typeof(EditorVM), new PropertyMetadata(null));
        public static readonly DependencyProperty SelectionProperty = DependencyProperty.Register("Selection", typeof(IListEnumerable), typeof(EditorVM), new PropertyMetadata(OnSelectionPropertyChanged));
        public static readonly DependencyProperty CurrentStylePolicyProperty = DependencyProperty.Register("CurrentStylePolicy", typeof(StylePolicy), typeof(EditorVM), new PropertyMetadata(OnCurrentStylePolicyPropertyChanged));
        public static readonly DependencyProperty SelectedColorDefinitionProperty = DependencyProperty.Register("SelectedColorDefinition", typeof(ColorDefinition), typeof(EditorVM), new PropertyMetadata(SelectedColorDefinitionPropertyCallback));
        /// <summary>
        /// The field name starts lowercase, but the registered name is "IsLinkLabelVisible", so
        /// bindings must use that name.
        /// </summary>
        public static readonly DependencyProperty isLinkLabelVisibleProperty = DependencyProperty.Register("IsLinkLabelVisible", typeof(bool), typeof(EditorVM), new PropertyMetadata(true));
        public static readonly DependencyProperty IsGridEnabledProperty = DependencyProperty.Register("IsGridEnabled", typeof(bool), typeof(EditorVM), new PropertyMetadata(true));
        public static readonly DependencyProperty OverviewEnabledProperty = DependencyProperty.Register("OverviewEnabled", typeof(bool), typeof(EditorVM), new PropertyMetadata(false));
        /// <summary>
        /// Each comment kind below has an Enabled flag and an Intermediate flag, and all of them
        /// start as false.
        /// </summary>
        public static readonly DependencyProperty IsShowDocumentCommentsEnabledProperty = DependencyProperty.Register("IsShowDocumentCommentsEnabled", typeof(bool), typeof(EditorVM), new PropertyMetadata(false));
        public static readonly DependencyProperty IsShowDocumentCommentsIntermediateProperty = DependencyProperty.Register("IsShowDocumentCommentsIntermediate", typeof(bool), typeof(EditorVM), new PropertyMetadata(false));
        public static readonly DependencyProperty IsShowQuotationCommentsEnabledProperty = DependencyProperty.Register("IsShowQuotationCommentsEnabled", typeof(bool), typeof(EditorVM), new PropertyMetadata(false));
        public static readonly DependencyProperty IsShowQuotationCommentsIntermediateProperty = DependencyProperty.Register("IsShowQuotationCommentsIntermediate", typeof(bool), typeof(EditorVM), new PropertyMetadata(false));
        public static readonly DependencyProperty IsShowCodeCommentsEnabledProperty = DependencyProperty.Register("IsShowCodeCommentsEnabled", typeof(bool), typeof(EditorVM), new PropertyMetadata(false));
        public static readonly DependencyProperty IsShowCodeCommentsIntermediateProperty = DependencyProperty.Register("IsShowCodeCommentsIntermediate", typeof(bool), typeof(EditorVM), new PropertyMetadata(false));
        public static readonly DependencyProperty IsShowMemoCommentsEnabledProperty = DependencyProperty.Register("IsShowMemoCommentsEnabled", typeof(bool), typeof(EditorVM), new PropertyMetadata(false));
        public static readonly DependencyProperty IsShowMemoCommentsIntermediateProperty = DependencyProperty.Register("IsShowMemoCommentsIntermediate", typeof(bool), typeof(EditorVM), new PropertyMetadata(false));
        public static readonly DependencyProperty IsShowGroupCommentsEnabledProperty = DependencyProperty.Register("IsShowGroupCommentsEnabled", typeof(bool), typeof(EditorVM), new PropertyMetadata(false));
        public static readonly DependencyProperty IsShowGroupCommentsIntermediateProperty = DependencyProperty.Register("IsShowGroupCommentsIntermediate", typeof(bool), typeof(EditorVM), new PropertyMetadata(false));
        public static readonly DependencyProperty IsShowNetworkCommentsEnabledProperty = DependencyProperty.Register("IsShowNetworkCommentsEnabled", typeof(bool), typeof(EditorVM), new PropertyMetadata(false));
        public static readonly DependencyProperty IsShowNetworkCommentsIntermediateProperty = DependencyProperty.Register("IsShowNetworkCommentsIntermediate", typeof(bool), typeof(EditorVM), new PropertyMetadata(false));
        public static readonly DependencyProperty IsSnapActivatedProperty = DependencyProperty.Register("IsSnapActivated", typeof(bool), typeof(EditorVM), new PropertyMetadata(false));
        public static readonly DependencyProperty IsShowDensityEnabledProperty = DependencyProperty.Register("IsShowDensityEnabled", typeof(bool), typeof(EditorVM), new PropertyMetadata(false));
        public static readonly DependencyProperty IsShowDensityIntermediateProperty = DependencyProperty.Register("IsShowDensityIntermediate", typeof(bool), typeof(EditorVM), new PropertyMetadata(false));
        public static readonly DependencyProperty IsShowGroundednessEnabledProperty = DependencyProperty.Register("IsShowGroundednessEnabled", typeof(bool), typeof(EditorVM), new PropertyMetadata(false));
        public static readonly DependencyProperty IsShowGroundednessIntermediateProperty = DependencyProperty.Register("IsShowGroundednessIntermediate", typeof(bool), typeof(EditorVM), new PropertyMetadata(false));
        public static readonly DependencyProperty IsEmptyStateVisibleProperty = DependencyProperty.Register("IsEmptyStateVisible", typeof(bool), typeof(EditorVM), new PropertyMetadata(true));
        /// <summary>
        /// LastUsedLayout and LastUsedRouting start at their enum's default value.
        /// </summary>
        public static readonly DependencyProperty LastUsedLayoutProperty = DependencyProperty.Register("LastUsedLayout", typeof(LayoutType), typeof(EditorVM), new PropertyMetadata(default(LayoutType)));
        public static readonly DependencyProperty LastUsedRoutingProperty = DependencyProperty.Register("LastUsedRouting", typeof(RouteType), typeof(EditorVM), new PropertyMetadata(default(RouteType)));
        /// <summary>
        /// The lock is static, so a single lock object is shared by every EditorVM instance.
        /// </summary>
        private static readonly object UpdateLock = new object();
        private static readonly NLog.Logger Log = NLog.LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Builds the union box of the given node layouts and scrolls it into view. For example,
        /// nodes at (10,20) sized 30x40 and at (100,5) sized 20x10 give minX 10, minY 5, maxX 120
        /// and maxY 60, so the Rect is (10,5,110,55).
        /// </summary>
        private void ScrollNewNodesToView(IEnumerable<INode> newNodes)
        {
            double minX = double.MaxValue;
            double minY = double.MaxValue;
            double maxX = double.MinValue;
            double maxY = double.MinValue;
            bool anyNodes = false;

            foreach (INode newNode in newNodes)
            {
                minX = Math.Min(minX, newNode.Layout.X);
                minY = Math.Min(minY, newNode.Layout.Y);
                maxX = Math.Max(maxX, (newNode.Layout.X + newNode.Layout.Width));
                maxY = Math.Max(maxY, (newNode.Layout.Y + newNode.Layout.Height));
                anyNodes = true;
            }

            // With no nodes the extremes stay at MaxValue/MinValue, and maxX - minX would be
            // negative, which the Rect constructor rejects. Returning early avoids that.
            if (!anyNodes)
            {
                return;
            }

            ZoomClient.ScrollToNodes(new Rect(minX, minY, maxX - minX, maxY - minY));
        }

        /// <summary>
        /// Returns true only when the current NetworkView has no Project attached.
        /// </summary>
        internal bool WantToSave()
        {
            return NetworkView.Project == null;
        }

        /// <summary>
        /// Must run before LeaveUndoRedoState, which compares the graph against the bounds captured
        /// here.
        /// </summary>
        internal void EnterUndoRedoState()
        {
            UndoRedo = true;
            BoundingRectangle = GetBoundingRectangle();
        }

        internal void LeaveUndoRedoState()
        {
            UndoRedo = false;

            Rect boundsBefore = BoundingRectangle;
            Rect boundsAfter = GetBoundingRectangle();

            // Any of the four values moving by more than 50 units counts as a large change. For
            // example, a width going from 400 to 460 differs by 60, so bends are removed and the
            // view is refit.
            if (Math.Abs(boundsBefore.Width - boundsAfter.Width) > 50 ||
                Math.Abs(boundsBefore.Height - boundsAfter.Height) > 50 ||
                Math.Abs(boundsBefore.X - boundsAfter.X) > 50 ||
                Math.Abs(boundsBefore.Y - boundsAfter.Y) > 50)
            {
                // Remove all bends after undo/redo
                RemoveAllBends();
                ApplyFitToWindow();

                // After fitting, zoom is capped at 1, so a small graph is not shown magnified.
                if (ZoomClient.ZoomFactor > 1)
                {
                    ZoomClient.SetZoomFactor(1);
                }
            }
        }

        /// <summary>
        /// X and Y track the smallest node coordinates, while Width and Height track the largest
        /// single node size, not the span of all nodes. The result is only compared between calls.
        /// For example, nodes (0,0,100x50) and (300,200,80x60) give (0,0,100,60). An empty graph
        /// yields (MaxValue, MaxValue, 0, 0).
        /// </summary>
        private Rect GetBoundingRectangle()
        {
            var bounds = new Rect(double.MaxValue, double.MaxValue, 0, 0);
            foreach (var node in Graph.Nodes)
            {
                bounds.X = node.Layout.X.AtMost(bounds.X);
                bounds.Y = node.Layout.Y.AtMost(bounds.Y);
                bounds.Width = node.Layout.Width.AtLeast(bounds.Width);
                bounds.Height = node.Layout.Height.AtLeast(bounds.Height);
            }

            return bounds;
        }

        internal void CreateLinks(IReadOnlyCollection<Entity> sources, Entity target)
        {
            var command = CreateLinksCommand;
            var par = new CreateLinksCommandParameters
            {
                Sources = sources.ToArray(),
                Target = target
            };

            // Asks for the drag-drop actions of dropping sources on target. They are copied into a
            // new collection that starts with no title and no actions.
            var actions = GetDragDropActions<Entity>(sources, target);
            ActionsCollection collection = ActionsCollection.Create(
                                                UiString.Null,
                                                Array.Empty<IBusinessAction>());
            foreach (IBusinessAction action in actions)
            {
                // Only a DragDropAction where both the first source and the target are Code
                // entities gets a completion callback. Every other action is added unchanged.
                if (action is DragDropAction dnd && sources?.FirstOrDefault()?.EntityType == EntityType.Code && target.EntityType == EntityType.Code)
                {
                    collection.AddAction(dnd, dragDropResult => OnCompleted(dragDropResult));
                    continue;
                }
                collection.AddAction(action);
            }
            // A null result or None means no action is valid, so nothing is executed.
            DragDropEffects? effects = LinkingHelper.ValidateLinkActions(Session as ProjectUiSession, UiService, collection); 

            if (effects is not null && effects != System.Windows.DragDropEffects.None)
            {
                // The interaction provider's menu placement target is handed to the execution
                // along with the actions.
                LinkingHelper.ExecuteLinkActions(Session as ProjectUiSession, UiService, collection, InteractionProvider.MenuPlacementTarget);
            }
        }

        /// <summary>
        /// Only reparent results are inspected. The warning lists at most five failures, and
        /// routing is reapplied on every completion, whether or not anything failed.
        /// </summary>
        private void OnCompleted(DragDropResult dragDropResult)
        {
            DragDropReparentResult result = dragDropResult as DragDropReparentResult;
            if (result is not null)
            {
                if (result.ReparentResults.Any(rr => rr.WasSuccessful is false))
                {
                    int count = 0;
                    StringBuilder sb = new StringBuilder();
                    foreach (var reparentResult in result.ReparentResults)
                    {
                        if (reparentResult.WasSuccessful is false)
                        {
                            sb.AppendLine(reparentResult.Error?.DefaultErrorText.Value);
                            sb.AppendLine();
                            count++;
                            // The check comes after the increment, so the loop stops after the
                            // fifth failure. With seven failures, only the first five error texts
                            // appear.
                            if (count > 4)
                            {
                                break;
                            }
                        }
                    }
                    // Each error text is followed by a blank line, and Trim removes the trailing
                    // newlines before the warning is shown.
                    this.UiService.Warn(sb.ToString().Trim().UiString(), UiStrings.Global__Could_not_move_codes.UiString());
                }
            }
            this.ApplyLastUsedRouting();
        }

        /// <summary>
        /// Compares the simple runtime type names of the selected nodes' view models. The first
        /// node's name is the reference, and true is returned as soon as another name differs. An
        /// empty or single-node selection gives false. Types with the same simple name in different
        /// namespaces count as the same.
        /// </summary>
        internal bool HasMixedNodeTypeSelection
        {
            get
            {
                string nodeName = string.Empty;

                foreach (INode node in NodeSelection)
                {
                    NodeVM nVM = node.GetNetworkViewNodeVM();
                    if (string.IsNullOrEmpty(nodeName))
                    {
                        nodeName = nVM.GetType().Name;
                    }
                    else if (nodeName != nVM.GetType().Name)
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// Gathers the distinct non-null entities behind the selected nodes. Duplicates collapse
        /// through the HashSet, so the list order is not guaranteed to follow the selection order.
        /// </summary>
        internal List<Entity> GetSelectedEntities
        {
            get
            {
                var entities = new HashSet<Entity>();
                foreach (INode node in NodeSelection)
                {
                    NodeVM nVM = node.GetNetworkViewNodeVM();
                    if (nVM.Entity is not null)
                    {
                        entities.Add(nVM.Entity);
                    }
                }

                return entities.ToList();
            }
        }

        /// <summary>
        /// The backing field is always assigned, but PropertyChanged is raised only when the value
        /// actually differs. The five preview properties that follow use the same pattern.
        /// </summary>
        public bool IsDocumentPreviewVisible
        {
            get => _IsDocumentPreviewVisible;
            set
            {
                var hasChanges = _IsDocumentPreviewVisible != value;
                _IsDocumentPreviewVisible = value;
                if (hasChanges)
                {
                    OnPropertyChanged(nameof(IsDocumentPreviewVisible));
                }
            }
        }

        public bool IsDocumentPreviewIntermediate
        {
            get => _IsDocumentPreviewIntermediate;
            set
            {
                var hasChanges = _IsDocumentPreviewIntermediate != value;
                _IsDocumentPreviewIntermediate = value;
                if (hasChanges)
                {
                    OnPropertyChanged(nameof(IsDocumentPreviewIntermediate));
                }
            }
        }

        public bool IsMemoPreviewVisible
        {
            get => _IsMemoPreviewVisible;
            set
            {
                var hasChanges = _IsMemoPreviewVisible != value;
                _IsMemoPreviewVisible = value;
                if (hasChanges)
                {
                    OnPropertyChanged(nameof(IsMemoPreviewVisible));
                }
            }
        }

        public bool IsMemoPreviewIntermediate
        {
            get => _IsMemoPreviewIntermediate;
            set
            {
                var hasChanges = _IsMemoPreviewIntermediate != value;
                _IsMemoPreviewIntermediate = value;
                if (hasChanges)
                {
                    OnPropertyChanged(nameof(IsMemoPreviewIntermediate));
                }
            }
        }

        public bool IsQuotationPreviewVisible
        {
            get => _IsQuotationPreviewVisible;
            set
            {
                var hasChanges = _IsQuotationPreviewVisible != value;
                _IsQuotationPreviewVisible = value;
                if (hasChanges)
                {
                    OnPropertyChanged(nameof(IsQuotationPreviewVisible));
                }
            }
        }

        public bool IsQuotationPreviewIntermediate
        {
            get => _IsQuotationPreviewIntermediate;
            set
            {
                var hasChanges = _IsQuotationPreviewIntermediate != value;
                _IsQuotationPreviewIntermediate = value;
                if (hasChanges)
                {
                    OnPropertyChanged(nameof(IsQuotationPreviewIntermediate));
                }
            }
        }

        /// <summary>
        /// True between EnterUndoRedoState and LeaveUndoRedoState.
        /// </summary>
        internal bool IsInUndoRedoState => UndoRedo;

        /// <summary>
        /// Enabled when zero or one node is selected.
        /// </summary>
        private void CanExecuteIfAtMostOneNodeSelected(object sender, CanExecuteEventArgs e)
        {
            e.CanExecute = NodeSelection.Count < 2;
        }

        /// <summary>
        /// Enabled when at least one node is selected.
        /// </summary>
        private void CanExecuteIfAnyNodeSelected(object sender, CanExecuteEventArgs e)
        {
            e.CanExecute = NodeSelection.Count > 0;
        }

        /// <summary>
        /// Shows previews on nodes of the given entity type that support one and do not yet show
        /// it. Layout is computed once for all of them, and only then is each node's height
        /// checked.
        /// </summary>
        private void LoadPreview(EntityType entityType)
        {
            // The query is materialized with ToArray, so the second loop visits the same nodes
            // even if ShowPreview changes IsPreviewVisible, which the filter tests.
            NodeVM[] nodeVMsToUpdate = NodeViewModels.Where(each => each.Entity is not null && each.Entity.EntityType == entityType && each.IsPreviewSupported && !each.IsPreviewVisible).ToArray();
            foreach (NodeVM nodeVM in nodeVMsToUpdate)
            {
                nodeVM.ShowPreview();
            }

            ComputeNodeLayout();
            foreach (NodeVM nodeVM in nodeVMsToUpdate)
            {
                nodeVM.CheckNodeHeight();
            }
        }

        /// <summary>
        /// Mirrors LoadPreview for nodes currently showing a preview, but after the shared layout
        /// pass it updates each node's layout and extent instead of checking its height.
        /// </summary>
        private void UnloadPreview(EntityType entityType)
        {
            NodeVM[] nodeVMsToUpdate = NodeViewModels.Where(each => each.Entity is not null && each.Entity.EntityType == entityType && each.IsPreviewSupported && each.IsPreviewVisible).ToArray();
            foreach (NodeVM nodeVM in nodeVMsToUpdate)
            {
                nodeVM.HidePreview();
            }

            ComputeNodeLayout();
            foreach (NodeVM nodeVM in nodeVMsToUpdate)
            {
                nodeVM.UpdateLayoutAndExtent();
            }
        }

        /// <summary>
        /// Enabled when at least one node view model exists.
        /// </summary>
        private void CanExecuteIfAnyNodeExists(object sender, CanExecuteEventArgs e)
        {
            e.CanExecute = NodeViewModels.Count > 0;
        }

        /// <summary>
        /// Uses the same test as CanExecuteIfAnyNodeExists, so both enable in exactly the same
        /// cases.
        /// </summary>
        private void CanExecuteIfNetworkNotEmpty(object sender, CanExecuteEventArgs e)
        {
            e.CanExecute = NodeViewModels.Count > 0;
        }

        public IDocumentPreviewProvider[] PreviewProviders { get; private set; }

        /// <summary>
        /// PreviewProviders stays null until this runs. It is then filled with the providers the
        /// service returns for the current session at the Basic preference.
        /// </summary>
        private void LoadPreviewProviders()
        {
            IEnumerable<IDocumentPreviewProvider> providers = DocumentPreviewProviderService.Execute(Session, DocumentPreviewProviderService.PreviewPreference.Basic);
            PreviewProviders = providers.ToArray();
        }

        /// <summary>
        /// Hands the entity to the interaction provider, which performs the comment editing.
        /// </summary>
        internal void EditEntityComment(Entity entity)
        {
            InteractionProvider.EditComment(entity);
        }

        /// <summary>
        /// Each instance takes an id from a static counter shared by all instances. ToString
        /// prefixes that id to the default object text, which is the type's full name, so the third
        /// instance created renders as "(3)" followed by the type name.
        /// </summary>
        public class CreateLinksCommandParameters
        {
            private static int LastId;
            /// <summary>
            /// The pre-increment means the first id issued is 1.
            /// </summary>
            private static int NextId => ++LastId;

            private readonly int id;

            public Entity[] Sources { get; set; }

            public Entity Target { get; set; }

            public RelationType RelationType { get; set; }

            public IEnumerable<ValidationError> Errors { get; set; }

            public CreateLinksCommandParameters()
            {
                id = NextId;
            }

            public override string ToString()
            {
                return $"({id})" + base.ToString();
            }
        }

        /// <summary>
        /// Carries the link to change and the relation type it should receive.
        /// </summary>
        public class ChangeRelationTypeCommandParameters
        {
            public Link Link { get; set; }

            public RelationType NewRelation { get; set; }
        }
    }
}
