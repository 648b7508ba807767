/*
 * Wires the network view editor's command handlers and dependency-property callbacks to model
 * actions and view-model refreshes. Relation, group and node changes run as model actions inside
 * `UiService.ExecuteWork` work units. Clipboard commands move entities through `SecureClipboard`,
 * `QueryDrop`/`PerformDrop` and `InteractionProvider`. Property callbacks turn dependency-property
 * changes into refreshes of links, labels, icons, layout and style. Static selection handlers hang
 * on the yWorks graph selection and route each node, edge or label change back to its owning
 * `EditorVM` through the item's `Tag` view model, keeping an edge and its labels selected
 * together.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Threading;
using RENVETIX.ElsaTia.ApplicationModules.Managers;
using RENVETIX.ElsaTia.ApplicationModules.Managers.RelationTypes;
using RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.Views;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.NetworkEditor;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Links;
using RENVETIX.ElsaTia.Model.BusinessModel.NetworkViews;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Geometry;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.DragAndDrop;
using RENVETIX.ElsaTia.UI.Utilities;
using yWorks.Geometry;
using yWorks.Graph;
using yWorks.Graph.Highlight;
using yWorks.Graph.LabelModels;
using yWorks.Graph.Styles;
using yWorks.Controls;
using yWorks.Rendering;
using Point = System.Windows.Point;
using Size = RENVETIX.ElsaTia.Model.Geometry.Size;
using SecureClipboard = RENVETIX.ElsaTia.UI.DragAndDrop.SecureClipboard;

#endregion

namespace RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels;

public partial class EditorVM : ViewModel
{
    // =================================================================================================================================

    #region Commands

    internal void ChangeRelation(LinkVM linkViewModel, RelationTypeVM relationViewModel)
    {
        Link             link         = linkViewModel.Model;
        RelationType     relationType = relationViewModel.Model;
        // The action is built before `ExecuteWork` and captured by the lambda, which reports
        // `Success` unless `Execute` throws.
        ChangeLinkRelationTypeAction action = new ChangeLinkRelationTypeAction(Session, link, relationType);
        UiString                     label  = UiStrings.Global__Change_Relation.UiString();
        UiService.ExecuteWork(false, label, wu =>
                                            {
                                                action.Execute(wu);
                                                return WorkUnit.WorkOutcome.Success;
                                            });
    }

    internal void CreateRealtionTypeAndLink(LinkVM linkViewModel)
    {
        Link                link   = linkViewModel.Model;
        // The category starts as a hyperlink relation and switches to a tag relation only when the
        // link's source entity is a `Tag`. For example, a link drawn from a tag gets
        // `TagRelation`, and one drawn from a document keeps `HyperlinkRelation`.
        RelationCategory    category = RelationCategory.HyperlinkRelation;
        if (linkViewModel.Source.Entity.EntityType == EntityType.Tag)
        {
            category = RelationCategory.TagRelation;
        }

        // The naming rule is built for the same category that `CreateRelationTypeAction` later
        // receives, so the dialog and the created type share one category.
        var namingRule = new RelationTypeNamingRule(Session.Project, category);
        CreateRelationTypeDialog? newRelationTypeDialog = CreateRelationTypeDialog.OpenDialog(UiService, namingRule, Session.Project.ColorDefinitions.ToList());
        // A null dialog ends the method without starting any work unit, so the link stays
        // unchanged.
        if (newRelationTypeDialog != null)
        {
            UiString                     label            = UiStrings.Global__Change_Relation.UiString();
            // The dialog's choices are copied into locals first, so the work lambda captures plain
            // values rather than the dialog itself.
            string                       name             = newRelationTypeDialog.RelationTypeName;
            ColorDefinition? color            = newRelationTypeDialog.SelectedColorDefinition;
            LineTypeItem     formalProperty   = newRelationTypeDialog.SelectedLineType;
            UiService.ExecuteWork(false, label, wu =>
                                                {
                                                    var createRelationTypeAction = new CreateRelationTypeAction(Session, category, name);
                                                    RelationType relationType =
                                                        createRelationTypeAction.Execute(wu);
                                                    // If no relation type comes back, the work unit
                                                    // reports `Failure` and the link keeps its old
                                                    // relation type.
                                                    if(relationType == null)
                                                        return WorkUnit.WorkOutcome.Failure;

                                                    // The color is only overwritten when the dialog
                                                    // supplied one; otherwise the new type keeps
                                                    // whatever color creation gave it.
                                                    if(color != null)
                                                        relationType.ColorDefinition = color;

                                                    relationType.IsSymmetric = formalProperty.IsSymmetric;

                                                    // The link is switched within the same work unit,
                                                    // after the new type's color and symmetry are set.
                                                    var changeRelationTypeAction = new ChangeLinkRelationTypeAction(Session, link, relationType);
                                                    changeRelationTypeAction.Execute(wu);

                                                    return WorkUnit.WorkOutcome.Success;
                                                });
        }
    }
    public ObservableCollection<ChangeRelationCommandItem> ChangeRelationCommandItems { get; }

    #region Commands: FileCommandGroup

    private void Save_Execute(object sender, ObserverCommand.ExecuteEventArgs e)
    {
        InteractionProvider.SaveAdHoc(NetworkView);
    }

    private void Save_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs e)
    {
        // Saving is enabled only for a view with no owning `Project`, which is the case
        // `SaveAdHoc` handles.
        e.CanExecute = NetworkView != null && NetworkView.Project == null;
    }

    #endregion

    #region Commands: EditCommandGroup

    private void RemoveNodesCommand_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs e)
    {
        // The command needs at least one selected node whose view model has a parent editor. With
        // two selected nodes, one lacking a parent, `All` is false and the command stays enabled.
        // An empty selection makes `All` true, but `Count > 0` already disables it.
        bool canExecute = NodeSelection.Count > 0;
        var  onlyHasMissingNodes = NodeSelection.All(n => n.GetNetworkViewNodeVM().ParentViewModel == null);

        canExecute    &= !onlyHasMissingNodes;
        e.CanExecute =  canExecute;
    }

    private void RemoveNodes_Execute(object sender, ObserverCommand.ExecuteEventArgs e)
    {
        RemoveSelectedNodes();
    }

    private void ResetNodeSizes_Execute(object sender, ObserverCommand.ExecuteEventArgs e)
    {
        ClearUserLayout(GetSelectedNodeViewModels());
    }

    #endregion

    #region Commands: ViewCommandGroup

    private void RoutingCommand_Execute(object sender, ObserverCommand.ExecuteEventArgs e)
    {
        // The previous routing is kept before `LastUsedRouting` is overwritten, so that a change
        // can be detected below.
        RouteType oldRouting = LastUsedRouting;
        RouteType newRouting = default;
        if (e.Parameter == null)
        {
            // A null parameter repeats the last routing. Otherwise the parameter is unboxed as
            // `RouteType`, which throws if it holds any other type.
            newRouting = LastUsedRouting;
        }
        else
        {
            newRouting = (RouteType) e.Parameter;
        }

        Route(newRouting);
        LastUsedRouting = newRouting;
        // Model bounds are saved only when the routing type actually changed, not when the same
        // routing is re-run.
        if (oldRouting != LastUsedRouting)
        {
            SaveModelBounds();
        }
    }

    private void RoutingCommand_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs e)
    {
        // `NodeViewModels` may be null; the `?? false` then disables routing, just as it does for
        // an empty collection.
        e.CanExecute = NodeViewModels?.Any() ?? false;
    }

    private void LayoutCommand_Execute(object sender, ObserverCommand.ExecuteEventArgs e)
    {
        LayoutType type = default;
        if (e.Parameter == null)
        {
            type = LastUsedLayout;
        }
        else
        {
            // Unlike routing, a parameter of the wrong type falls back to `LastUsedLayout` instead
            // of throwing. `LastUsedLayout` is not updated here.
            type = e.Parameter is LayoutType ? (LayoutType) e.Parameter : LastUsedLayout;
        }

        Layout(type);
    }

    private void LayoutCommand_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs e)
    {
        e.CanExecute = NodeViewModels?.Any() ?? false;
    }

    #endregion

    #region EditCommandGroupExtended

    public ObserverCommand PasteFromClipboardCommand { get; private set; }

    private void PasteFromClipboardCommand_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs e)
    {
        if (NetworkView == null)
        {
            e.CanExecute = false;
            return;
        }

        // Enabling depends on whether the clipboard content could be dropped. The probe uses the
        // origin point, since only the effect matters here, not the position.
        var data = SecureClipboard.GetDataObject();
        if (data == null)
        {
            e.CanExecute = false;
            return;
        }

        DragDropEffects? effect = QueryDrop(new Point(), data);
        // A null effect becomes `None` through `GetValueOrDefault`, so an unanswered query
        // disables paste.
        e.CanExecute = effect.GetValueOrDefault() != DragDropEffects.None;
    }

    private void PasteFromClipboardCommand_Execute(object sender, ObserverCommand.ExecuteEventArgs e)
    {
        // By default the paste uses the provider's insert position. A context-menu invocation
        // passes the neutral string `"ContextMenu"`, and the paste then lands at the last
        // right-click instead.
        Point point = InteractionProvider.GetInsertPosition();
        if (e.Parameter as string == "ContextMenu".NlsNeutral())
        {
            point = LastRightClickLocation;
        }

        // `Point` is a struct, so `Offset` shifts only this local copy, for example from (100,50)
        // to (110,60).
        point.Offset(10.0, 10.0);
        var data = SecureClipboard.GetDataObject();
        if (data == null)
        {
            return;
        }

        // The drop is queried again at the real target point before `PerformDrop` runs.
        // `OnCanExecuteChanged` then makes the UI re-evaluate
        // `PasteFromClipboardCommand_CanExecute`.
        DragDropEffects? effect = QueryDrop(point, data);
        if (effect.GetValueOrDefault() != DragDropEffects.None)
        {
            PerformDrop(point, data);
            PasteFromClipboardCommand.OnCanExecuteChanged();
        }
    }

    #endregion

    public CollectionObserverCommand CopyToClipboardCommand { get; private set; }

    public void CopyToClipboardCommand_Execute(object sender, ObserverCommand.ExecuteEventArgs e)
    {
        // Entities come from the selected node view models. When there are none, nothing reaches
        // the clipboard.
        Entity[] selectedEntities = GetSelectedNodeViewModels().Select(nvm => nvm.Entity).ToArray();
        if (!selectedEntities.Any())
        {
            return;
        }

        InteractionProvider.CopyToClipboard(selectedEntities, false);
    }

    public void CopyToClipboardCommand_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs e)
    {
        // This checks `NodeSelection`, while `Execute` reads `GetSelectedNodeViewModels`, so
        // `Execute` repeats its own emptiness check.
        if (NetworkView == null || NodeSelection == null || !NodeSelection.Any())
        {
            e.CanExecute = false;
            return;
        }

        e.CanExecute = true;
    }

    public CollectionObserverCommand CutToClipboardCommand { get; private set; }

    public void CutToClipboardCommand_Execute(object sender, ObserverCommand.ExecuteEventArgs e)
    {
        // The entity array is built before `RemoveSelectedNodes` runs, so the clipboard gets the
        // entities that were selected before the removal call.
        Entity[] selectedEntities = GetSelectedNodeViewModels().Select(nvm => nvm.Entity).ToArray();
        if (!selectedEntities.Any())
        {
            return;
        }

        RemoveSelectedNodes();
        InteractionProvider.CopyToClipboard(selectedEntities, false);
    }

    public void CutToClipboardCommand_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs e)
    {
        if (NetworkView == null || NodeSelection == null || !NodeSelection.Any())
        {
            e.CanExecute = false;
            return;
        }

        e.CanExecute = true;
    }

    private void CreateGroupFromSelectedCommand_Execute(object sender, ObserverCommand.ExecuteEventArgs e)
    {
        // Grouping needs a non-empty selection that holds no hyperlink and has a single entity
        // type. Two memos plus a tag, for instance, return here without a group.
        NodeVM[] selectedNodeVMs = GetSelectedNodeViewModels();
        if (selectedNodeVMs.Count() == 0)
        {
            return;
        }

        NodeVM firstVM = selectedNodeVMs.First();
        if (firstVM.Entity.EntityType == EntityType.Hyperlink)
        {
            return;
        }

        if (selectedNodeVMs.Any(vm => vm.Entity.EntityType != firstVM.Entity.EntityType))
        {
            return;
        }

        Group newGroup = null;
        // Document and quotation selections both go to `CreateDocumentGroup`. Any entity type
        // without a case here leaves `newGroup` null, and the method returns below.
        switch (firstVM.Entity.EntityType)
        {
            case EntityType.Document:
                IEnumerable<RENVETIX.ElsaTia.Model.CoreModel.Document> nodeDocuments = selectedNodeVMs.ExceptNulls().Select(vm => vm.Entity).OfType<RENVETIX.ElsaTia.Model.CoreModel.Document>();
                newGroup = InteractionProvider.CreateDocumentGroup(nodeDocuments.ToArray());
                break;
            case EntityType.Quotation:
                IEnumerable<Quotation> nodeQuotations = selectedNodeVMs.ExceptNulls().Select(vm => vm.Entity).OfType<Quotation>();
                newGroup = InteractionProvider.CreateDocumentGroup(nodeQuotations.ToArray());
                break;
            case EntityType.Memo:
                Memo[] nodeMemos = selectedNodeVMs.Select(vm => vm.Entity).OfType<Memo>().ToArray();
                newGroup = InteractionProvider.CreateMemoGroup(nodeMemos);
                break;
            case EntityType.Tag:
                Tag[] tags = selectedNodeVMs.Select(vm => vm.Entity).OfType<Tag>().ToArray();
                newGroup = InteractionProvider.CreateTagGroup(tags);
                break;
            case EntityType.NetworkView:
                NetworkView[] nvs = selectedNodeVMs.Select(vm => vm.Entity).OfType<NetworkView>().ToArray();
                newGroup = InteractionProvider.CreateNetworkViewGroup(nvs);
                break;
        }

        if (newGroup == null)
        {
            return;
        }

        NetworkView networkView = NetworkView;
        Point insertPoint = new Point();
        // When the command comes from a node, the group is placed below and right of it by
        // (30,60): a node at (200,100) puts the group at (230,160). Otherwise the provider's
        // insert position is used.
        if (e.Parameter is INode)
        {
            NodeVM vm = (e.Parameter as INode).GetNetworkViewNodeVM();
            insertPoint = vm.Position;
            insertPoint.Offset(30.0, 60.0);
        }
        else
        {
            insertPoint = InteractionProvider.GetInsertPosition();
        }

        // `networkView` is captured as a local so the lambda works on the view current at command
        // time. `++HighwaterOrderNumber` runs when the lambda executes, giving the group node the
        // next order number. The view is then marked dirty.
        UiService.ExecuteWork(false, UiStrings.EditorVM_CreateLinksCommandParameters_MergeTagsCommandParameter_ChangeRelationTypeCommandParameters__Adding_new_group_node.UiString(), workUnit =>
        {
            new AddNodesToNetworkViewAction(Session, networkView) {
                NodeDescriptions = new[] {
                    new NetworkViewNodeDescription(newGroup, insertPoint.ToModel(), ++HighwaterOrderNumber)
                }
            }.Execute(workUnit);
            networkView.BeDirty();
            return WorkUnit.WorkOutcome.Success;
        });
    }

    private void CreateGroupFromSelectedCommand_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs e)
    {
        // Starts disabled and applies the same three checks as `Execute` (non-empty, no hyperlink,
        // one type) before enabling.
        e.CanExecute = false;
        NodeVM[] selectedNodeVMs = GetSelectedNodeViewModels();
        if (selectedNodeVMs.Count() == 0)
        {
            return;
        }

        NodeVM firstVM = selectedNodeVMs.First();
        if (firstVM.Entity.EntityType == EntityType.Hyperlink)
        {
            return;
        }

        if (selectedNodeVMs.Any(vm => vm.Entity.EntityType != firstVM.Entity.EntityType))
        {
            return;
        }

        e.CanExecute = true;
    }

    #endregion

    // =================================================================================================================================

    public static double DefaultNodeWidth => 200.0;
    public static double DefaultNodeHeight => 250.0;

    public bool IsVirtualLinkDisplayEnabled { get => (bool)GetValue(IsVirtualLinkDisplayEnabledProperty); set => SetValue(IsVirtualLinkDisplayEnabledProperty, value); }
    /// <summary>
    /// Any non-null new value, true or false, rebuilds the link view models through
    /// `UpdateLinkViewModels`.
    /// </summary>
    private static void IsVirtualLinkDisplayEnabledPropertyCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        EditorVM vm = (EditorVM)d;
        if (e.NewValue == null)
        {
            return;
        }

        vm.UpdateLinkViewModels();
    }

    public bool IsShowIconEnabled { get => (bool)GetValue(IsShowIconEnabledProperty); set => SetValue(IsShowIconEnabledProperty, value); }
    private static void IsShowIconEnabledPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        EditorVM vm = (EditorVM)d;
        if (e.NewValue == null)
        {
            return;
        }

        // The new boolean is passed straight to `ShowNodeIcon`, which applies it to every node.
        if ((bool)e.NewValue)
        {
            vm.ShowNodeIcon(true);
        }
        else
        {
            vm.ShowNodeIcon(false);
        }
    }
    /// <summary>
    /// Sets `HasIcon` on each node's appearance, then recomputes the node layout once after the
    /// loop rather than once per node.
    /// </summary>
    private void ShowNodeIcon(bool isIconEnabled)
    {
        foreach (NodeVM nvm in NodeViewModels)
        {
            nvm.Appearance.HasIcon = isIconEnabled;
        }
        ComputeNodeLayout();
    }

    /// <summary>
    /// Any non-null value of the link label policy refreshes all edge labels through
    /// `UpdateEdgeLabels`.
    /// </summary>
    private static void LinkLablePolicyCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        EditorVM vm = (EditorVM)d;
        if (e.NewValue != null)
        {
            vm.UpdateEdgeLabels();
        }
    }

    #region NetworkViewProperty

    private static void NetworkViewChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        EditorVM ed = (EditorVM) d;
        // Both old and new views are handed to `NetworkViewChanged`. Either may be null, since a
        // null reference cast succeeds.
        ed.NetworkViewChanged((NetworkView) e.OldValue, (NetworkView) e.NewValue);
    }

    #endregion

    // ==========================================================================================

    #region Selection

    private static void OnSelectionPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        // Handlers are removed from the replaced selection before being added to the new one, so a
        // swapped selection no longer notifies this editor. Because the handlers are static, each
        // one finds its editor through the selected item's `Tag`.
        var editorVM = (EditorVM) d;
        IGraphSelection oldValue = (IGraphSelection) e.OldValue;
        if (oldValue != null)
        {
            oldValue.SelectedNodes.ItemSelectionChanged  -= SelectedNodes_ItemSelectionChanged;
            oldValue.SelectedEdges.ItemSelectionChanged  -= SelectedEdges_ItemSelectionChanged;
            oldValue.SelectedLabels.ItemSelectionChanged -= SelectedLabels_ItemSelectionChanged;
        }

        IGraphSelection newValue = (IGraphSelection) e.NewValue;
        if (newValue != null)
        {
            newValue.SelectedNodes.ItemSelectionChanged  += SelectedNodes_ItemSelectionChanged;
            newValue.SelectedEdges.ItemSelectionChanged  += SelectedEdges_ItemSelectionChanged;
            newValue.SelectedLabels.ItemSelectionChanged += SelectedLabels_ItemSelectionChanged;
        }
    }

    /// <summary>
    /// A label's selection is mirrored onto its owning edge. If the owner is not an edge, or
    /// carries no `LinkVM` or parent editor, the change is ignored.
    /// </summary>
    private static void SelectedLabels_ItemSelectionChanged(object sender, ItemSelectionChangedEventArgs<ILabel> e)
    {
        ILabel label = e.Item;
        if (label != null)
        {
            IEdge edge = label.Owner as IEdge;
            if (edge != null)
            {
                LinkVM linkVM = edge.Tag as LinkVM;
                if (linkVM != null)
                {
                    EditorVM editorVM = linkVM.ParentViewModel;
                    if (editorVM != null)
                    {
                        editorVM.Selection.SelectedEdges.SetSelected(edge, e.IsSelected);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Edge selection is reported to the editor and then pushed to every label of the edge, so the
    /// edge and its labels stay selected together.
    /// </summary>
    private static void SelectedEdges_ItemSelectionChanged(object sender, ItemSelectionChangedEventArgs<IEdge> e)
    {
        IEdge edge = e.Item;
        if (edge == null)
        {
            return;
        }

        LinkVM linkVM = edge.Tag as LinkVM;
        if (linkVM == null)
        {
            return;
        }

        EditorVM editorVM = linkVM.ParentViewModel;
        if (editorVM == null)
        {
            return;
        }

        if (e.IsSelected)
        {
            editorVM.OnEdgeSelected(edge);
        }
        else
        {
            editorVM.OnEdgeDeselected(edge);
        }

        foreach (ILabel label in edge.Labels)
        {
            editorVM.Selection.SelectedLabels.SetSelected(label, e.IsSelected);
        }
    }

    /// <summary>
    /// Nodes reach the editor as the yWorks `INode` itself, not as the `NodeVM`. The editor is
    /// found through the view model's parent.
    /// </summary>
    private static void SelectedNodes_ItemSelectionChanged(object sender, ItemSelectionChangedEventArgs<INode> e)
    {
        NodeVM vm = (e.Item.Tag as NodeVM);

        //if it is only missing id vm has no parent viewmodel (happens when node has no corresponding entity)
        EditorVM viewModel = vm.ParentViewModel;
        if (viewModel == null)
        {
            return;
        }
        if (e.IsSelected)
        {
            viewModel.OnNodeSelected(e.Item);
        }
        else
        {
            viewModel.OnNodeDeselected(e.Item);
        }

    }

    #endregion
 
    /// <summary>
    /// The style policy is applied only when it is non-null and a style repository exists.
    /// `MergeNodeAppearance` then updates the node appearances for the new policy.
    /// </summary>
    private static void OnCurrentStylePolicyPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        EditorVM viewModel = (EditorVM) d;
        StylePolicy newValue = (StylePolicy) e.NewValue;
        if (newValue != null && viewModel.StyleRepository != null)
        {
            viewModel.StyleRepository.Policy = newValue;
            viewModel.MergeNodeAppearance();
        }
    }

    private static void SelectedColorDefinitionPropertyCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        EditorVM ed = (EditorVM)d;
        if (e.NewValue != null)
        {
            // Only a non-null new color triggers the handler. The previous definition, which may
            // be null, is passed along with the new one.
            ed.SelectedColorColorDefinitionChanged((ColorDefinition)e.OldValue, (ColorDefinition)e.NewValue);
        }
    }

    /// <summary>
    /// Read by the paste command when it is invoked from the context menu, so pasted content lands
    /// near the right-click.
    /// </summary>
    public PointD       LastRightClickLocation  { get; internal set; }
    /// <summary>
    /// Each group node added by `CreateGroupFromSelectedCommand_Execute` takes the incremented
    /// value as its order number.
    /// </summary>
    private   int       HighwaterOrderNumber    { get; set; }

    public bool IsLinkLabelVisible
    {
        get => (bool)GetValue(isLinkLabelVisibleProperty);
        set => SetValue(isLinkLabelVisibleProperty, value);
    }

    #region GridStyles

    /// <summary>
    /// Backed by `IsGridEnabledProperty`, which is a separate dependency property from the one
    /// behind `GridEnabled` below.
    /// </summary>
    public bool IsGridEnabled { get => (bool)GetValue(IsGridEnabledProperty); set => SetValue(IsGridEnabledProperty, value); }

    #endregion

    public RelationTypeVM DocumentQuotationRelationViewModel { get; set; }
    public RelationTypeVM MemoQuotationRelationViewModel { get; set; }
    public RelationTypeVM DocumentGroupCodeRelationViewModel { get; set; }

    #region grid

    public bool GridEnabled { get => (bool)GetValue(GridEnabledProperty); set => SetValue(GridEnabledProperty, value); }
    #endregion
    #region NodeViewModelsProperty

    /// <summary>
    /// May hold null; the routing and layout `CanExecute` handlers treat null the same as an empty
    /// collection.
    /// </summary>
    public ObservableCollection<NodeVM> NodeViewModels
    {
        get => (ObservableCollection<NodeVM>) GetValue(NodeViewModelsProperty);
        set => SetValue(NodeViewModelsProperty, value);
    }

    public ObservableCollection<RelationTypeVM> RelationTypeViewModels { get; set; }

    #endregion

    public ObservableCollection<RelationType> HyperlinkRelationTypes
    {
        get => (ObservableCollection<RelationType>) GetValue(HyperlinkRelationTypesProperty);
        set => SetValue(HyperlinkRelationTypesProperty, value);
    }
}
