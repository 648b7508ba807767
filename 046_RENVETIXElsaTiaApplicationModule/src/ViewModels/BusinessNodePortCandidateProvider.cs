/*
 * Supplies yFiles port candidates for one graph node, offering a single target port at the node's
 * center when a drag-drop business action from the source node's entity onto this node's entity
 * validates to an allowed effect. The constructor builds a style decoration installer from the
 * given node style and registers it as the highlight decorator. GetTargetPortCandidates reads both
 * entities from the NodeVM tags and gets one DragDropAction from GetActions. It attaches
 * OnCompleted only when both entities are codes, then asks LinkingHelper to validate the actions
 * and filters on the resulting effect. OnCompleted reports failed reparent results as a single
 * warning.
 */
#nullable enable

using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.DragDrop;
using RENVETIX.ElsaTia.Model.BusinessModel.Tags;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.DragAndDrop;
using yWorks.Controls;
using yWorks.Controls.Input;
using yWorks.Graph;
using yWorks.Graph.LabelModels;
using yWorks.Graph.Styles;
using UiStrings = RENVETIX.ElsaTia.I18N.UiStrings;
// ReSharper disable All

namespace RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels
{
  // Manages yFiles node port candidates
  public class BusinessNodePortCandidateProvider : PortCandidateProviderBase
  {
    #region Public fields
    
    public IUiService UiService { get; }

    #endregion

    #region Private fields

    private readonly ProjectSession Session;

    private INode Node { get; }

    public NodeStyleDecorationInstaller? NodeDecorationInstaller { get; private set; }
    public INodeStyle? NodeStyle { get; }
    
    public IGraph? Graph { get; }

    #endregion

    #region Constructors

    public BusinessNodePortCandidateProvider(IGraph graph, INode portOwner, ProjectSession session, IUiService uiService, INodeStyle? nodeStyle)
    {
      Graph = graph;
      Session = session;
      Node = portOwner;
      UiService = uiService;
      NodeStyle = nodeStyle;
      CreateDecorationInstaller();
      InstallDecoration();
    }
    #endregion

    private void InstallDecoration()
    {
      // The factory ignores its node argument, so every node the graph highlights is drawn with
      // this provider's installer. Graph must be non-null here even though the property is
      // nullable.
      Graph!.GetDecorator().NodeDecorator.HighlightDecorator.SetFactory((node) =>
      {
        return NodeDecorationInstaller;
      });
    }

    private void CreateDecorationInstaller()
    {
      var installer = new NodeStyleDecorationInstaller()
      {
        NodeStyle = NodeStyle
      };
      installer.ZoomPolicy = StyleDecorationZoomPolicy.WorldCoordinates;
      NodeDecorationInstaller = installer;
    }

    #region Override - overridden methods

    public override IEnumerable<IPortCandidate> GetTargetPortCandidates(IInputModeContext context, IPortCandidate? source)
    {
      // Requires a non-null source, and both the source owner's and this node's Tag must be NodeVM
      // instances; otherwise the cast throws.
      var sourceNode = source!.Owner;
      NodeVM sourceViewModel = (NodeVM)sourceNode.Tag!;
      var sourceEntity = sourceViewModel.Entity;

      NodeVM targetViewModel = (NodeVM) Node.Tag!;
      var target = targetViewModel.Entity;

      {
        var actions = GetActions<Entity>(sourceEntity, target);
        var linkActions = ActionsCollection.Create(UiString.Null);
        foreach (var action in actions)
        {
          if (action is DragDropAction dragDropAction)
          {
            // Only a code dropped onto a code gets the completion callback, because OnCompleted
            // reports failed code reparenting; all other drag-drop actions are added without it.
            if (sourceEntity.EntityType == EntityType.Code && target!.EntityType == EntityType.Code)
            {
              linkActions.AddAction(dragDropAction,OnCompleted);
            }
            else
            {
              linkActions.AddAction(action);
            }

            continue;
          }

          linkActions.AddAction(action);
        }

        var effect = LinkingHelper.ValidateLinkActions(Session as ProjectUiSession, UiService, linkActions);

        var portCandidates = new List<IPortCandidate>();

        // With no actions, for example when Session or the source entity is null, the empty list
        // is returned without checking the effect.
        if (actions.Any())
        {
          // Only these four single effect values allow linking. None, Scroll or a combination such
          // as Copy|Move yields no candidates, so no edge can end at this node.
          if(effect != DragDropEffects.All &&
             effect != DragDropEffects.Copy &&
             effect != DragDropEffects.Move &&
             effect != DragDropEffects.Link)
            return Enumerable.Empty<IPortCandidate>();
          portCandidates.AddRange(PortCandidateProviders.FromNodeCenter(Node).GetTargetPortCandidates(context));
        }

        return portCandidates;
      }
    }

    private void OnCompleted(DragDropResult dragDropResult)
    {
      if (dragDropResult is DragDropReparentResult result)
      {
        if (result.ReparentResults.Any(rr => rr.WasSuccessful == false))
        {
          var errorCounter = 0;
          var errorMessages = new StringBuilder();

          foreach (var reparentResult in result.ReparentResults)
          {
            if (!reparentResult.WasSuccessful)
            {
              // A missing error appends an empty line. Trim later removes leading and trailing
              // blank lines from the combined text.
              errorMessages.AppendLine(reparentResult.Error?.DefaultErrorText.Value);
              errorMessages.AppendLine();
              errorCounter++;
              // Stops after the fifth failure, so seven failed results produce five messages in
              // the warning.
              if (errorCounter > 4) break;
            }
          }

          UiService.Warn(errorMessages.ToString().Trim().UiString(), UiStrings.Global__Could_not_move_codes.UiString());
        }
      }
    }

    /// <summary>
    /// Returns the same center-of-node candidates that a validated target would receive, with no
    /// business-rule check.
    /// </summary>
    protected override IEnumerable<IPortCandidate> GetPortCandidates(IInputModeContext context)
    {
      return PortCandidateProviders.FromNodeCenter(Node).GetTargetPortCandidates(context);
    }

    #endregion

    private IEnumerable<IBusinessAction> GetActions<TEntity>(Entity sourceEntity, Entity? target) where TEntity : Entity
    {
      if (Session == null || sourceEntity == null)
      {
        return new IBusinessAction[0];
      }

      var actions = new List<IBusinessAction>();

      // Grouping a one-element array always yields exactly one group, so the list holds one
      // DragDropAction for the single source entity.
      foreach (var grouping in new[] { sourceEntity }.GroupBy(e => e.GetType()))
      {
        actions.Add(new DragDropAction(Session, grouping.ToArray(), target, DragDropActionType.All, null, 1000));
      }

      return actions;
    }
  }
}
