using System;
using System.Linq;
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.ApplicationModules.Common.Browsers;

namespace RENVETIX.ElsaTia.UI.Services;

/// <summary>
/// Opens a browser pane, or brings an existing one to front unless a new instance is requested.
/// </summary>
public abstract class OpenBrowserService : ServiceBase<OpenBrowserService.Parameters>
{
    public ProjectUiSession Session { get; }

    public class Parameters
    {
        /// <summary>
        /// Gets a specific AuxiliaryItem object of AuxiliaryContent.
        /// </summary>
        public Func<IAuxiliaryContent, AuxiliaryItem> GetOpenBrowserFunction;
        /// <summary>
        /// Create the specific browser.
        /// </summary>
        public Func<ProjectUiSession, object> CreateBrowserFunction;
        /// <summary>
        /// Optional execution function executed after the creation (and additional actions via parameters) of the browser.
        /// </summary>
        public Action<AuxiliaryItem> PostCreationAction;
        /// <summary>
        /// Open a new browser instance (if true) or attempt to re-use an existing, if one exists (if false).
        /// </summary>
        public bool? OpenNewBrowser;
        /// <summary>
        /// Caption of the browser tab.
        /// </summary>
        public UiString Caption;
        /// <summary>
        /// Indicate whether the browser should be floating by default on first usage
        /// (which means that the settings on how to dock are/were not yet set). This
        /// also sets the window 'IsFloating' property on first usage (when no 'last used'
        /// value yet exists).
        /// </summary>
        /// <remarks>
        /// If RENVETIX.ATLASti.ApplicationSettings.KeepPaneAppearanceAcrossRestarts is enabled,
        /// this only applies the first time.  Otherwise, it will always use the parameter.
        /// </remarks>
        public bool? DefaultFloating;
        /// <summary>
        /// Register the browser item for the 'RegisterForClosingEvent' event afterwards.
        /// </summary>
        public bool? RegisterClosing;
        /// <summary>
        /// FloatingPosition if IsFloating is set. Corner position for closing the floating
        /// auxiliary window (and inline item).
        /// </summary>
        public FloatingPosition? FloatingPosition;
        /// <summary>
        /// Determines how the client gets access to this pane, e.g. whether it is
        /// always floating or docked by default, or it remembers how the pane was used
        /// on the previous invocation.
        /// </summary>
        /// <remarks>
        /// The values are assumed to map exactly to the WindowOpenOptionValues enum
        /// as used in the SettingsService.
        /// </remarks>
        public WindowOpenOption? WindowOpenOption;
        /// <summary>
        /// The specific setting setup for a browser type.
        /// </summary>
        public ApplicationSetting<int> WindowOpenOptionSetting;
    }

    public OpenBrowserService( ProjectUiSession session )
    {
        Contract.RequiresNotNull( session, nameof( session ) );
        Session = session;
    }

    protected override void CheckParameters( Parameters parameters )
    {
        Contract.RequiresNotNull( parameters, nameof( parameters ) );
        // Caption and both functions are required; the other fields are optional and fall back to
        // defaults in OpenNewBrowser.
        Contract.RequiresNotNull( parameters.Caption, nameof( parameters.Caption ) );
        Contract.RequiresNotNull( parameters.GetOpenBrowserFunction, nameof( parameters.GetOpenBrowserFunction ) );
        Contract.RequiresNotNull( parameters.CreateBrowserFunction, nameof( parameters.CreateBrowserFunction ) );
    }

    protected override void InternalExecute( Parameters parameters )
    {
        // A null OpenNewBrowser counts as false, so the default is to reuse an existing browser.
        if( parameters.OpenNewBrowser ?? false )
        {
            OpenNewBrowser( parameters );
            return;
        }

        var item = parameters.GetOpenBrowserFunction( Session.MainWindow.AuxiliaryContent );

        // No existing browser was found, so reuse falls back to creating one.
        if( item is null )
        {
            OpenNewBrowser( parameters );
            return;
        }

        item.EnsureVisible();
    }

    private void OpenNewBrowser( Parameters parameters )
    {
        var caption = parameters.Caption;
        bool isFloating;
        var rememberLastState = false;

        // Without a setting the pane is always docked and its last window position is not
        // restored.
        var windowOpenSetting = (parameters.WindowOpenOptionSetting != null)
            ? (WindowOpenOption)Session.ApplicationSession.GetSetting( parameters.WindowOpenOptionSetting )
            : WindowOpenOption.AlwaysDocked;

        switch( windowOpenSetting )
        {
            // Floats only if DefaultFloating asks for it, but later placement is restored from the
            // last state.
            case WindowOpenOption.RemeberLastState:
                isFloating = parameters.DefaultFloating ?? false;
                rememberLastState = true;
                break;
            case WindowOpenOption.AlwaysDocked:
                isFloating = false;
                break;
            // Forced floating still restores the last window position.
            case WindowOpenOption.AlwaysFloating:
                isFloating = true;
                rememberLastState = true;
                break;
            // Unknown setting values behave like RemeberLastState.
            default:
                isFloating = parameters.DefaultFloating ?? false;
                rememberLastState = true;
                break;
        }

        var floatingPosition = parameters.FloatingPosition ?? FloatingPosition.Default;
        // The browser content is created here, only after the docking decision; new panes go to
        // the upper left content area.
        var auxParams = new AddAuxiliaryItemParameters( caption, parameters.CreateBrowserFunction( Session ), ContentArea.Left, ContentLocation.Upper, isFloating, floatingPosition )
        {
            RestoreLastWindowPosition = rememberLastState
        };
        var item = Session.MainWindow.AuxiliaryContent.Add( auxParams );
        // Registration for closing only happens when the content implements IRegisterOnClosing;
        // other content is silently skipped.
        if( parameters.RegisterClosing ?? false )
        {
            if( item.Content is IRegisterOnClosing content )
                content.RegisterForClosingEvent( item );
        }

        // Runs before EnsureVisible so the action can set up the item before it is shown.
        parameters.PostCreationAction?.Invoke( item );
        item.EnsureVisible();
    }

    public static ServiceResult<OpenBrowserService> Execute( ProjectSession session, Parameters parameters )
    {
        Contract.RequiresNotNull( session, nameof( session ) );
        return session.ExecuteService<OpenBrowserService, Parameters>( parameters );
    }
}
