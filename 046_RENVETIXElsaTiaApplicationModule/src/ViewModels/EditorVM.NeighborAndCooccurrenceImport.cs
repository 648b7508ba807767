/*
 * Adds entities related to the selected nodes to the open network view, and removes selected
 * links. Neighbor import gathers each node's neighbors for a flag option, and co-occurrence import
 * finds tags that co-occur with the selected codes. Both paths drop entities already in the view
 * and apply the per-type predicates from FilterViewModel. Each new node is placed diagonally from
 * its source node and numbered from HighwaterOrderNumber. Persistent views receive the new nodes
 * through AddNodesToNetworkViewAction inside a UiService work unit, while ad hoc views get
 * NetworkViewNode objects added directly and synchronously.
 */
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Threading;
using yWorks.Graph;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.NetworkEditor;
using static RENVETIX.ElsaTia.I18N.UiStrings;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.BusinessModel.NetworkViews;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Cooccurrence;
using RENVETIX.ElsaTia.Model.Core;
using static RENVETIX.ElsaTia.UI.ObserverCommand;
using System;
using System.Collections.Generic;
using System.Linq;
#pragma warning disable CA2211

namespace RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels;

partial class EditorVM
{
  /// <summary>
  /// Enabled only for a non-null parameter, a non-empty node selection, and when the OR of every
  /// selected NodeVM's ImportNeighborsOptions contains all bits of the requested option. For
  /// example, node A offering Tags and node B offering Documents together enable Tags|Documents,
  /// even though neither node offers both.
  /// </summary>
  private void ImportSpecificNeighborsCommand_CanExecute(object sender, CanExecuteEventArgs e)
  {
    if (e.Parameter == null)
    {
      e.CanExecute = false;
      return;
    }
    // The parameter must be a boxed NeighborhoodOption, because the cast is an unboxing
    // conversion.
    NeighborhoodOption option = (NeighborhoodOption)e.Parameter;
    e.CanExecute = NodeSelection.Count > 0;
    if (!e.CanExecute) { return; }
    NeighborhoodOption neighborhoodOptionsForSelection = NeighborhoodOption.None;
    // Selected graph nodes whose Tag is not a NodeVM add no flags.
    foreach (INode selectedNode in from INode node in Selection.SelectedNodes where node.Tag is NodeVM select node)
    {
      neighborhoodOptionsForSelection |= ((NodeVM)selectedNode.Tag).ImportNeighborsOptions;
    }
    if (!neighborhoodOptionsForSelection.HasFlag(option))
    {
      e.CanExecute = false;
      return;
    }
    e.CanExecute = true;
  }

  /// <summary>
  /// Applies the same union-of-flags rule to an explicit node list. An empty list gives false, and
  /// for any non-empty list HasFlag(None) is true.
  /// </summary>
  internal bool CanImportNeighbors(IEnumerable<NodeVM> nodes, NeighborhoodOption options)
  {
    if(nodes.Count() == 0) return false;
    var neighborhoodOptionsForSelection = NeighborhoodOption.None;
    foreach (var nodeVM in nodes)
    {
      neighborhoodOptionsForSelection |= nodeVM.ImportNeighborsOptions;
    }

    return neighborhoodOptionsForSelection.HasFlag(options);
  }

  /// <summary>
  /// Imports for the current selection, with the option taken from the command parameter.
  /// </summary>
  private void ImportSpecificNeighborsCommand_Execute(object sender, ExecuteEventArgs e)
  {
    NeighborhoodOption option = (NeighborhoodOption)e.Parameter;
    ImportNeighbors(option);
  }

  internal bool CanImportNeighbors(NeighborhoodOption options)
  {
    IEnumerable<NodeVM> nodes = GetSelectedNodeViewModels();
    return CanImportNeighbors(nodes, options);
  }

  internal void ImportNeighbors(NeighborhoodOption options)
  {
    IEnumerable<NodeVM> nodes = GetSelectedNodeViewModels();
    ImportNeighbors(nodes, options);
  }

  internal void ImportNeighbors(IEnumerable<NodeVM> nodes, NeighborhoodOption options)
  {
    var thisNetworkView = NetworkView;

    // Ad hoc networks take a synchronous path without progress, cancellation or an undoable
    // action.
    if (thisNetworkView.IsAdHocNetwork)
    {
      ImportNeighborsForAdHocNetwork(nodes, options);
      return;
    }

    // Seeded with the entities already shown and grown after each node. An entity that neighbors
    // two selected nodes is therefore placed once, beside whichever node is processed first.
    var allEntitiesInNetworkView = new HashSet<Entity>();
    allEntitiesInNetworkView.AddRange(thisNetworkView.Nodes.Select((NetworkViewNode each) => each.Entity));
    // Positions are read here, before the work unit starts.
    var positionMap = new Dictionary<NodeVM, Point>();
    foreach (NodeVM node in nodes)
    {
      positionMap[node] = node.Position;
    }
    Predicate<Tag> tagFilter = (Predicate<Tag>)FilterViewModel.GetPredicateForType(typeof(Tag));
    Predicate<Document> documentFilter = (Predicate<Document>)FilterViewModel.GetPredicateForType(typeof(Document));
    Predicate<Quotation> quotationFilter = (Predicate<Quotation>)FilterViewModel.GetPredicateForType(typeof(Quotation));
    Predicate<Memo> memoFilter = (Predicate<Memo>)FilterViewModel.GetPredicateForType(typeof(Memo));
    Predicate<NetworkView> networkViewFilter = (Predicate<NetworkView>)FilterViewModel.GetPredicateForType(typeof(NetworkView));

    // The lookup uses the exact runtime type. Entities whose type has no entry, or whose predicate
    // is null, pass unfiltered.
    var filter = new Dictionary<Type, Predicate<Entity>>
    {
      [typeof(Tag)] = (Predicate<Entity>)FilterViewModel.GetPredicateForType(typeof(Tag)),
      [typeof(Document)] = (Predicate<Entity>)FilterViewModel.GetPredicateForType(typeof(Document)),
      [typeof(Quotation)] = (Predicate<Entity>)FilterViewModel.GetPredicateForType(typeof(Quotation)),
      [typeof(Memo)] = (Predicate<Entity>)FilterViewModel.GetPredicateForType(typeof(Memo)),
      [typeof(NetworkView)] = (Predicate<Entity>)FilterViewModel.GetPredicateForType(typeof(NetworkView))
    };

    UiString header = Global__Add_Neighbors.UiString();
    UiString message = EditorVM_CreateLinksCommandParameters__Add_Neighbors〳Ellipsis〵.UiString();
    UiString messageOnFinish = EditorVM_CreateLinksCommandParameters__Saving_Network〳Ellipsis〵.UiString();
    UiString titleOnFinish = Global__Add_Neighbors.UiString();
    UiString messageOnCancel = EditorVM_CreateLinksCommandParameters__Canceled_〳QuotOpen〵Add_Neighbors〳QuotClose〵.UiString();
    UiString messageOnNoResults = EditorVM_CreateLinksCommandParameters__No_Neighbors_Added.UiString();
    var nodeDescriptions = new List<NetworkViewNodeDescription>();
    // Captured before the work runs, so the later layout uses the value from the start of the
    // import.
    LayoutType existingLayout = LastUsedLayout;
    UiService.ExecuteWork(true, header, message, messageOnFinish, titleOnFinish, messageOnCancel, messageOnNoResults, (AsyncWorkUnit wu) =>
    {
      wu.AsyncClient.StatusText = EditorVM_CreateLinksCommandParameters__Searching_Neighborhood〳Ellipsis〵.UiString();
      wu.AsyncClient.IsProgressVisible = true;
      // Each node advances progress by an equal share. For example, a range of 0 to 100 with 4
      // nodes gives 25 per node.
      double increment = (wu.AsyncClient.ProgressMaximum - wu.AsyncClient.ProgressMinimum) / nodes.Count();
      double currentProgress = wu.AsyncClient.ProgressMinimum;
      wu.AsyncClient.SetProgress(currentProgress);
      foreach (var nodeVM in nodes)
      {
        IEnumerable<Entity> nonDuplicateNeighbors = nodeVM.CollectNeighbors(options);
        // Cancellation is checked once per node. Breaking out leaves nodeDescriptions partly
        // filled, but the check below keeps those nodes from being added.
        if (wu.AsyncClient.IsCanceled) break;

        // ToArray materializes the difference now, before UnionWith below changes the set it was
        // taken against.
        nonDuplicateNeighbors = nonDuplicateNeighbors.Except(allEntitiesInNetworkView).ToArray();
        var update = new List<Entity>();
        foreach (Entity entity in nonDuplicateNeighbors)
        {
          Predicate<Entity> valueOrNull = filter.GetValueOrNull(entity.GetType());
          if (valueOrNull == null || valueOrNull(entity))
          {
            update.Add(entity);
          }
        }
        allEntitiesInNetworkView.UnionWith(update);
        // Point is a struct, so Offset only moves this local copy and positionMap keeps the source
        // position. With a source at (100,100), new nodes go to (140,140), (180,180) and so on,
        // and each source node starts again from its own position.
        Point referenceLocation = positionMap[nodeVM];
        foreach (Entity each in update)
        {
          referenceLocation.Offset(40, 40);
          var descr = new NetworkViewNodeDescription(each, referenceLocation.ToModel(), ++HighwaterOrderNumber);
          // Dispatcher.Invoke runs the call on the dispatcher's thread and waits, so the
          // description's show flags are set before it is collected.
          Dispatcher.Invoke(() =>
          {
            SetShowProperties(descr, each);
          });

          nodeDescriptions.Add(descr);
        }
        currentProgress += increment;
        wu.AsyncClient.SetProgress(currentProgress);
      }
      // All collected nodes are added in one action, and only if the run was not canceled and
      // found anything.
      if (!wu.AsyncClient.IsCanceled && nodeDescriptions.Any())
      {
        wu.AsyncClient.StatusText = EditorVM_CreateLinksCommandParameters__Adding_Neighbors〳Ellipsis〵.UiString();
        new AddNodesToNetworkViewAction(Session, thisNetworkView)
        {
          NodeDescriptions = nodeDescriptions
        }.Execute(wu);
      }
      // Success is returned whether or not nodes were added or the run was canceled.
      return WorkUnit.WorkOutcome.Success;
    });
    // Runs after ExecuteWork returns. An Unknown layout falls back to Hierarchic.
    LayoutType layout = existingLayout == LayoutType.Unknown ? LayoutType.Hierarchic : existingLayout;
    Layout(layout);
    Route(LastUsedRouting);
  }

  /// <summary>
  /// Uses the same duplicate, filter and placement rules as ImportNeighbors, but creates
  /// NetworkViewNode objects and adds them straight to the view's Nodes. The IDs of added entities
  /// are recorded so the new graph nodes can be found after layout.
  /// </summary>
  private void ImportNeighborsForAdHocNetwork(IEnumerable<NodeVM> nodes, NeighborhoodOption options)
  {
    var thisNetworkView = NetworkView;

    var allEntitiesInNetworkView = new HashSet<Entity>();
    allEntitiesInNetworkView.AddRange(thisNetworkView.Nodes.Select(each => each.Entity));
    var positionMap = new Dictionary<NodeVM, Point>();
    foreach (NodeVM node in nodes)
    {
      positionMap[node] = node.Position;
    }

    var filter = new Dictionary<Type, Predicate<Entity>>
    {
      [typeof(Tag)] = (Predicate<Entity>)FilterViewModel.GetPredicateForType(typeof(Tag)),
      [typeof(Document)] = (Predicate<Entity>)FilterViewModel.GetPredicateForType(typeof(Document)),
      [typeof(Quotation)] = (Predicate<Entity>)FilterViewModel.GetPredicateForType(typeof(Quotation)),
      [typeof(Memo)] = (Predicate<Entity>)FilterViewModel.GetPredicateForType(typeof(Memo)),
      [typeof(NetworkView)] = (Predicate<Entity>)FilterViewModel.GetPredicateForType(typeof(NetworkView))
    };

    var addedEntityIds = new HashSet<Guid>();

    foreach (NodeVM nodeVM in nodes)
    {
      IEnumerable<Entity> nonDuplicateNeighbors = nodeVM.CollectNeighbors(options);
      nonDuplicateNeighbors = nonDuplicateNeighbors.Except(allEntitiesInNetworkView).ToArray();
      var update = new List<Entity>();
      foreach (Entity entity in nonDuplicateNeighbors)
      {
        Predicate<Entity> valueOrNull = filter.GetValueOrNull(entity.GetType());
        if (valueOrNull == null || valueOrNull(entity))
        {
          update.Add(entity);
        }
      }
      allEntitiesInNetworkView.UnionWith(update);
      Point referenceLocation = positionMap[nodeVM];
      foreach (Entity entity in update)
      {
        referenceLocation.Offset(40, 40);
        var node = new NetworkViewNode(entity, referenceLocation.ToModel(), ++HighwaterOrderNumber);
        SetShowProperties(node, entity);
        thisNetworkView.Nodes.Add(node);
        addedEntityIds.Add(entity.Id);
      }
    }

    // When nothing was added, there is no relayout, routing or scrolling.
    if (addedEntityIds.Count == 0) return;

    LayoutType layout = LastUsedLayout == LayoutType.Unknown ? LayoutType.Hierarchic : LastUsedLayout;
    LayoutCore(layout);
    Route(LastUsedRouting);

    // Lazily matches graph nodes whose entity ID was added. Graph nodes without an entity are
    // skipped.
    IEnumerable<INode> affectedNodes = Graph.Nodes.Where(n =>
    {
      Entity e = n.GetEntity();
      return e != null && addedEntityIds.Contains(e.Id);
    });
    ScrollNewNodesToView(affectedNodes);
  }

  /// <summary>
  /// Builds a temporary description with the node's position and order, lets the description
  /// overload decide the show flags, and copies the four flags back. ShowGrounding maps to
  /// ShowGroundedness.
  /// </summary>
  private void SetShowProperties(NetworkViewNode node, Entity entity)
  {
    var properties = new NetworkViewNodeDescription(entity, node.Position, node.Order);
    SetShowProperties(properties, entity);
    node.ShowComment = properties.ShowComment;
    node.ShowPreview = properties.ShowPreview;
    node.ShowDensity = properties.ShowDensity;
    node.ShowGroundedness = properties.ShowGrounding;
  }

  /// <summary>
  /// Enabled when at least one selected node view model is a CodeVM.
  /// </summary>
  private void ImportCooccurringCodesCommand_CanExecute(object sender, CanExecuteEventArgs e)
  {
    bool any = GetSelectedNodeViewModels().Any(each => each is CodeVM);
    e.CanExecute = any;
  }

  private void ImportCooccurringCodesCommand_Execute(object sender, ExecuteEventArgs e)
  {
    ImportCooccurringCodes(GetSelectedNodeViewModels());
  }

  /// <summary>
  /// Only CodeVM nodes are considered. Co-occurrence is computed over all project tags with the
  /// active quotation filter, and non-tag results are discarded.
  /// </summary>
  internal void ImportCooccurringCodes(IEnumerable<NodeVM> nodes)
  {
    NetworkView thisNetworkView = NetworkView;
    Predicate<Quotation> quotationFilter = (Predicate<Quotation>)FilterViewModel.GetPredicateForType(typeof(Quotation));
    Predicate<Tag> tagFilter = (Predicate<Tag>)FilterViewModel.GetPredicateForType(typeof(Tag));

    var allEntitiesInNetworkView = new HashSet<Entity>();
    allEntitiesInNetworkView.AddRange(thisNetworkView.Nodes.Select(each => each.Entity));
    var positionMap = new Dictionary<NodeVM, Point>();
    IEnumerable<CodeVM> codes = nodes.Where(each => each is CodeVM).OfType<CodeVM>();

    foreach (NodeVM node in codes)
    {
      positionMap[node] = node.Position;
    }

    var nodeDescriptions = new List<NetworkViewNodeDescription>();

    // No cancel or finish messages are supplied, and the loop below never checks for cancellation.
    UiService.ExecuteWork(false,
      Global__Add_Co〳Hyphen〵Occurring_Codes.UiString(),
      EditorVM_CreateLinksCommandParameters__Add_Co〳Hyphen〵Occurring_Codes〳Ellipsis〵.UiString(),
      UiString.Null,
      Global__Add_Co〳Hyphen〵Occurring_Codes.UiString(),
      UiString.Null,
      UiString.Null,
      (AsyncWorkUnit wu) =>
      {
        ICooccurrenceAnalysis analytics = new CooccurrenceCalculator(Session.Project.Tags, quotationFilter, null);
        foreach (CodeVM nodeVM in codes)
        {
          Entity entity = nodeVM.Entity;
          // The HashSet removes duplicates that FindCooccurring may return.
          IEnumerable<Entity> nonDuplicateNeighbors = new HashSet<Entity>(analytics.FindCooccurring(entity));
          nonDuplicateNeighbors = nonDuplicateNeighbors.Except(allEntitiesInNetworkView).ToArray();
          var update = new List<Entity>();
          foreach (Entity each in nonDuplicateNeighbors)
          {
            if (each is Tag t)
            {
              // A null tag predicate lets every co-occurring tag through.
              if (tagFilter == null || tagFilter(t))
              {
                update.Add(each);
              }
            }
          }
          allEntitiesInNetworkView.UnionWith(update);
          Point referenceLocation = positionMap[nodeVM];
          foreach (Entity each in update)
          {
            referenceLocation.Offset(40, 40);
            var desc = new NetworkViewNodeDescription(each, referenceLocation.ToModel(), ++HighwaterOrderNumber);
            Dispatcher.Invoke(() =>
            {
              SetShowProperties(desc, each);
            });
            nodeDescriptions.Add(desc);
          }
        }
        // Unlike neighbor import, no layout or routing follows the addition.
        if (nodeDescriptions.Any())
        {
          new AddNodesToNetworkViewAction(Session, thisNetworkView)
          {
            NodeDescriptions = nodeDescriptions
          }.Execute(wu);
        }
        return WorkUnit.WorkOutcome.Success;
      });
  }

  internal void ImportCooccurringCodes()
  {
    ImportCooccurringCodes(GetSelectedNodeViewModels());
  }

  private void RemoveEdgeCommand_CanExecute(object sender, CanExecuteEventArgs e)
  {
    // Enabled when any selected edge carries a LinkVM that reports CanCut.
    e.CanExecute = EdgeSelection.Any(edge => edge.Tag is LinkVM linkVM && linkVM.CanCut());
  }

  private void RemoveEdgeCommand_Execute(object sender, ExecuteEventArgs e)
  {
    // The query is lazy, so Any and CutLinks each enumerate it and call CanCut again.
    IEnumerable<LinkVM> affectedLinks = EdgeSelection.Select(edge => edge.Tag).OfType<LinkVM>().Where(linkVM => linkVM.CanCut());
    if (affectedLinks.Any())
    {
      CutLinks(affectedLinks);
    }
  }
}
