/*
 * Opens a network view in the UI through the session's service mechanism, and also builds and
 * opens ad hoc networks from entities. OpenAdHocNetwork creates the view with
 * CreateAdHocNetworkViewAction inside a unit of work. That work runs through either the given UI
 * service or the application session. It then restores the library's change flag and opens the
 * view with the layouter enabled. InitializePrimaryItem lets subclasses set an item's icon,
 * falling back to a neutral network icon.
 */
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.NetworkViews;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.UI.Services;

public abstract class DefaultOpenNetworkViewService : ServiceBase<DefaultOpenNetworkViewService.Parameters>
{
    #region properties

    public ProjectUiSession Session { get; }

    #endregion

    #region constructors

    public DefaultOpenNetworkViewService(
        ProjectUiSession session)
    {
        session.RequiresNotNull(nameof(session));

        this.Session = session;
    }
    #endregion

    protected override void CheckParameters(
        Parameters parameters)
    {
        parameters.RequiresNotNull(nameof(parameters));
        parameters.View.RequiresNotNull(nameof(parameters.View));
    }

    protected void InitializePrimaryItem(PrimaryItem primaryItem, Parameters parameters)
    {
        // An empty path counts as unset, the same as null.
        primaryItem.IconPath = string.IsNullOrEmpty(parameters.IconPath)
                                   ? "UI/Entities/Network".NlsNeutral()
                                   : parameters.IconPath;
    }

    public static ServiceResult<DefaultOpenNetworkViewService> Execute(
        ProjectSession session,
        Parameters parameters)
    {
        session.RequiresNotNull(nameof(session));

        return session.ExecuteService<DefaultOpenNetworkViewService, Parameters>(parameters);
    }

    public static bool OpenAdHocNetwork(
        ProjectSession projectSession,
        IEnumerable<Entity> entities,
        IBasicUiService? uiService = null)
    {
        projectSession.RequiresNotNull(nameof(projectSession));

        NetworkView? networkView = null;

        // Recorded before the action runs, so that creating the ad hoc view alone does not leave a
        // clean library marked as changed.
        var previousChangesState = projectSession.CurrentLibrary.HadChanges;

        var action = new CreateAdHocNetworkViewAction(entities, projectSession);
        // With a UI service the work runs through its ExecuteWork with a caption. Without one, it
        // runs on the application session. Both paths assign networkView from the closure.
        if(uiService != null)
        {
            uiService.ExecuteWork(false, UiStrings.DefaultOpenNetworkViewService__Opening_Ad_Hoc_Network.UiString(),
                                  wu =>
                                      {
                                          networkView = action.Execute(wu);
                                          // Reports Done whether or not a view was produced. A
                                          // null view is handled after the work returns.
                                          return WorkUnit.WorkOutcome.Done;
                                      });
        }
        else
        {
            projectSession.ApplicationSession.ExecuteWork((wu =>
                                                              {
                                                                  networkView = action.Execute(wu);
                                                              }));
        }

        // Without a view there is nothing to open. The early return also skips the change flag
        // reset below.
        if(networkView == null)
        {
            return false;
        }

        // Resets only when the library was clean beforehand, so changes that existed earlier stay
        // flagged.
        if(!previousChangesState)
        {
            projectSession.CurrentLibrary.ResetHadChanges();
        }

        // Ad hoc views request the layouter, whereas the single-argument constructor leaves it
        // off.
        var parameters = new Parameters(networkView, true);
        Execute(projectSession, parameters);
        return true;
    }

    #region structs

    public struct Parameters
    {
        #region constructors

        /// <summary>
        /// Defaults RunLayouter to false.
        /// </summary>
        public Parameters(NetworkView view) : this(view, false)
        {
        }

        public Parameters(NetworkView view, bool runLayouter)
        {
            // Clears every field first, so the optional fields start as null before View and
            // RunLayouter are set.
            this = new Parameters();
            this.View = view;
            this.RunLayouter = runLayouter;
        }
        #endregion

        public NetworkView View;

        public IPrimaryRegion? PreferredRegion;

        public UiString? Caption;

        public bool? Floating;
        public bool? OpenMultiple;

        public FloatingPosition? FloatingPosition;

        public string? IconPath;

        /// <summary>
        /// Set to true by OpenAdHocNetwork and false by the one-argument constructor.
        /// </summary>
        public bool RunLayouter;
    }

    #endregion
}
