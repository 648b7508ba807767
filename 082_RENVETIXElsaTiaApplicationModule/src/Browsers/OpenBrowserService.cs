/*
 * Opens a browser panel in the project window's auxiliary content area, or brings an already open
 * matching one to the front. The static Execute passes the parameters to the session's service
 * runner, and InternalExecute first asks GetOpenBrowserFunction for an existing item unless
 * OpenNewBrowser is true. When a new panel is needed, OpenNewBrowser picks docked or floating from
 * a setting or option, builds the content with CreateBrowserFunction, and adds it. It then wires
 * closing registration and key bindings and shows the panel.
 */
using RENVETIX.ElsaTia.ApplicationModules.Common.Browsers;
using RENVETIX.ElsaTia.ApplicationModules.Common.Internal;
using RENVETIX.ElsaTia.ApplicationModules.Common.ObjectExplorer;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Services;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.UI;
using System;
using RENVETIX.ElsaTia.Common.Services;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Browsers
{
    public class OpenBrowserService : ServiceBase<OpenBrowserService.Parameters>
    {
        public ProjectUiSession Session { get; }

        public OpenBrowserService(ProjectUiSession session)
        {
            Contract.RequiresNotNull(session, nameof(session));
            this.Session = session;
        }

        protected override void CheckParameters(OpenBrowserService.Parameters parameters)
        {
            // Caption and both delegates are required; every other parameter may stay null and
            // then falls back to a default.
            Contract.RequiresNotNull(parameters, nameof(parameters));
            Contract.RequiresNotNull(parameters.Caption, nameof(parameters.Caption));
            Contract.RequiresNotNull(parameters.GetOpenBrowserFunction, nameof(parameters.GetOpenBrowserFunction));
            Contract.RequiresNotNull(parameters.CreateBrowserFunction, nameof(parameters.CreateBrowserFunction));
        }

        protected override ServiceMerit InternalQueryMerit(OpenBrowserService.Parameters parameters)
        {
            // Full merit is returned whatever the parameters hold.
            return new ServiceMerit(ServiceMerit.MeritEnum.Full);
        }

        protected override void InternalExecute(OpenBrowserService.Parameters parameters)
        {
            // Only an explicit true skips the lookup; null or false first try to reuse an open
            // browser.
            if (parameters.OpenNewBrowser == true)
            {
                OpenNewBrowser(parameters);
                return;
            }

            // check if a tab with given caption and content is opened
            AuxiliaryItem item = parameters.GetOpenBrowserFunction(Session.MainWindow.AuxiliaryContent);

            // A null result means no matching tab is open, so control falls through to create one.
            if (item != null)
            {
                item.EnsureVisible();
                return;
            }

            OpenNewBrowser(parameters);
        }

        private void OpenNewBrowser(Parameters parameters)
        {
            // prepare parameters
            var caption = parameters.Caption;

            bool floating = false;
            bool rememberWindowPosition = false;

            // A configured setting takes precedence over WindowOpenOption; its stored int is cast
            // to the enum.
            WindowOpenOption? windowOpenType = parameters.WindowOpenOptionSetting != null
                ? (WindowOpenOption)Session.ApplicationSession.GetSetting(parameters.WindowOpenOptionSetting)
                : parameters.WindowOpenOption;

            switch (windowOpenType)
            {
                // This is the only case that restores the last window position; DefaultFloating
                // then gives the initial state, with null meaning docked.
                case WindowOpenOption.RemeberLastState:
                    floating = parameters.DefaultFloating ?? false;
                    rememberWindowPosition = true;
                    break;
                case WindowOpenOption.AlwaysDocked:
                    floating = false;
                    break;
                case WindowOpenOption.AlwaysFloating:
                    floating = true;
                    break;
                // This also covers a null option: DefaultFloating true gives floating, while null
                // or false gives docked.
                default:
                    floating = parameters.DefaultFloating == true;
                    break;
            }

            var floatingPosition = parameters.FloatingPosition ?? FloatingPosition.Default;

            // The content is created here, once for each new panel, and is placed in the project
            // area on the right.
            var objParameters = new AddAuxiliaryItemParameters(caption, parameters.CreateBrowserFunction(Session), ContentArea.Project, ContentLocation.Right, floating, floatingPosition)
            {
                RestoreLastWindowPosition = rememberWindowPosition
            };

            var projectBrowser = Session.MainWindow.AuxiliaryContent.Add(objParameters);

            // Closing registration only happens when the content implements IRegisterOnClosing.
            if (parameters.RegisterClosing == true)
            {
                var registerOnClosing = projectBrowser.Content as IRegisterOnClosing;

                registerOnClosing?.RegisterForClosingEvent(projectBrowser);
            }

            // The content may be either browser type; other content types skip key binding setup.
            var cont = projectBrowser.Content as ProjectExplorerBrowser;
            cont?.SetupKeyBindings();

            var browser = projectBrowser.Content as Browser;
            browser?.SetupKeyBindings();

            projectBrowser.EnsureVisible();
        }

        public static ServiceResult<OpenBrowserService> Execute(ProjectSession session, Parameters parameters)
        {
            Contract.RequiresNotNull(session, nameof(session));
            return session.ExecuteService<OpenBrowserService, Parameters>(parameters);
        }

        public class Parameters
        {
            /// <summary>
            /// Returns the already open item for this browser, or null when none is open.
            /// </summary>
            public Func<IAuxiliaryContent, AuxiliaryItem> GetOpenBrowserFunction;
            public Func<ProjectUiSession, object> CreateBrowserFunction;
           
            public bool? OpenNewBrowser;
            public UiString Caption;

            public bool? DefaultFloating;
            public bool? RegisterClosing;

            public FloatingPosition? FloatingPosition;

            public WindowOpenOption? WindowOpenOption;
            /// <summary>
            /// When set, it overrides WindowOpenOption.
            /// </summary>
            public ApplicationSetting<int> WindowOpenOptionSetting;
            
        }
    }
}
