/*
 * Opens the code tree in the main window's auxiliary content area, or refreshes it if one is
 * already there. InternalExecute looks for an auxiliary item holding an object explorer of the
 * code-tree type. If none exists, it adds a new CodeTreeBrowser with the given codes and caption,
 * docked or floating; if one exists, it hands it the new codes. Either way, key bindings are set
 * up and the item is brought into view.
 */
using System.Collections.Generic;
using System.Linq;

using RENVETIX.ElsaTia.ApplicationModules.Managers.Browsers;
using RENVETIX.ElsaTia.ApplicationModules.Managers.ObjectExplorer;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.ApplicationModules.Common.ObjectExplorer;



namespace RENVETIX.ElsaTia.ApplicationModules.Managers.Services
{
  #region class OpenCodeTreeService

  public class OpenCodeTreeService : ServiceBase<OpenCodeTreeService.Parameters>
  {
    #region variables
    #endregion

    public ProjectUiSession Session { get; }

    #region new constructors
    public OpenCodeTreeService(ProjectUiSession session)
      : base()
    {
      Contract.RequiresNotNull(session, nameof(session));
      this.Session = session;
    }
    #endregion

    #region ServiceBase<TServiceParameters> members

    protected override void CheckParameters(Parameters parameters)
    {
      Contract.RequiresNotNull(parameters, nameof(parameters));
      // Caption and Codes must be set; the other parameters may stay null.
      Contract.RequiresNotNull(parameters.Caption, $"{nameof(parameters)}.{nameof(parameters.Caption)}".NlsPropertyPath());
      Contract.RequiresNotNull(parameters.Codes, $"{nameof(parameters)}.{nameof(parameters.Codes)}".NlsPropertyPath());
    }

    protected override void InternalExecute(Parameters parameters)
    {
      AuxiliaryItem codeTree = Session.MainWindow.AuxiliaryContent.Items.FirstOrDefault(
          pi => DeterminObjectExplorer(pi, ObjectExplorerTreeType.CodeTree));

      ObjectExplorerBrowser objExplorer = null;

      if (codeTree == null)
      {
        UiString caption = parameters.Caption;

        bool floating;
        // A configured setting wins over WindowOpenOption, and a missing option becomes -1, which
        // matches no case. Docked and Floating fix the mode, while WindowDependent and anything
        // else use Floating, which defaults to false. For example, no setting, no option and
        // Floating true give a floating window.
        switch (parameters.WindowOpenOptionSetting == null
            ? parameters.WindowOpenOption.GetValueOrDefault((WindowOpenOption)(-1))
            : (WindowOpenOption)Session.ApplicationSession.GetSetting(parameters.WindowOpenOptionSetting))
        {
          case WindowOpenOption.Docked:
            floating = false;
            break;
          case WindowOpenOption.Floating:
            floating = true;
            break;
          case WindowOpenOption.WindowDependent:
            floating = parameters.Floating.GetValueOrDefault();
            break;
          default:
            floating = parameters.Floating.GetValueOrDefault();
            break;
        }

        FloatingPosition floatingPosition = parameters.FloatingPosition.GetValueOrDefault(FloatingPosition.Default);

        // A new browser receives the codes ordered by name, while an existing one gets them in the
        // order given.
        codeTree = Session.MainWindow.AuxiliaryContent.Add(
            new AddAuxiliaryItemParameters(
                caption,
                new CodeTreeBrowser(
                    Session, Session.MainWindow.UiService,
                    parameters.Codes.OrderBy(t => t.Name)),
                ContentArea.Content,
                ContentLocation.TakeAll,
                floating,
                floatingPosition));
      }
      else
      {
        objExplorer = codeTree.Content as ObjectExplorerBrowser;
        if (objExplorer != null)
        {
          // The existing tree is updated in place instead of adding a second code tree item.
          objExplorer.UpdateTree(parameters.Codes);
        }
      }

      // Read again from the item so a freshly added browser is covered too; key bindings are set
      // up only when the content is an ObjectExplorerBrowser.
      objExplorer = codeTree.Content as ObjectExplorerBrowser;
      if (objExplorer != null)
      {
        objExplorer.SetupKeyBindings();
      }

      if (codeTree != null)
      {
        codeTree.EnsureVisible();
      }
    }

    protected override ServiceMerit InternalQueryMerit(Parameters parameters)
    {
      return new ServiceMerit(ServiceMerit.MeritEnum.UiBinding);
    }

    #endregion

    /// <summary>
    /// Items whose content is not an ObjectExplorerBrowser never match.
    /// </summary>
    bool DeterminObjectExplorer(AuxiliaryItem item, ObjectExplorerTreeType treeType)
    {
      ObjectExplorerBrowser objExplorerBrowser = item.Content as ObjectExplorerBrowser;
      if (objExplorerBrowser == null)
      {
        return false;
      }
      return objExplorerBrowser.ExplorerType == treeType;
    }

    #region static methods

    /// <summary>
    /// Requires a non-null session and passes the parameters on to the session's ExecuteService.
    /// </summary>
    public static ServiceResult<OpenCodeTreeService> Execute(
        ProjectSession session, Parameters parameters)
    {
      Contract.RequiresNotNull(session, nameof(session));
      return session.ExecuteService<OpenCodeTreeService, Parameters>(parameters);
    }

    #endregion

    #region structs
    public struct Parameters
    {
      public bool? OpenNewBrowser;
      public UiString Caption;
      public bool? Floating;
      public FloatingPosition? FloatingPosition;

      public IEnumerable<Tag> Codes;

      public WindowOpenOption? WindowOpenOption;
      /// <summary>
      /// When set, names an integer application setting whose value is read as a WindowOpenOption
      /// and overrides the WindowOpenOption field.
      /// </summary>
      public Model.Settings.ApplicationSetting<int> WindowOpenOptionSetting;

    }
    #endregion
  }

  #endregion


}
