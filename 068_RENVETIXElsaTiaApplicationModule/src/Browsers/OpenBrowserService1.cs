/*
 * Opens a browser panel in the main window's auxiliary content area, or brings an already open one
 * into view. Callers pass Parameters through the static Execute, which hands them to the session's
 * service dispatch. CheckParameters requires a caption and both browser functions; every other
 * field is optional. InternalExecute reuses the panel that GetOpenBrowserFunction finds unless a
 * new one is forced, and OpenNewBrowser decides between docked and floating from a setting, an
 * explicit option or DefaultFloating.
 */
using System;
using RENVETIX.ElsaTia.ApplicationModules.Managers.ObjectExplorer;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.ViewModels;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.Browsers
{
    public class OpenBrowserService1 : ServiceBase<OpenBrowserService1.Parameters>
    {
        public class Parameters
        {
            /// <summary>
            /// Receives the main window's auxiliary content and returns the open browser, or null
            /// when none exists, which leads to a new browser.
            /// </summary>
            public Func<IAuxiliaryContent, AuxiliaryItem> GetOpenBrowserFunction;

            public Func<ProjectUiSession, object> CreateBrowserFunction;

            /// <summary>
            /// True always creates a new browser; null or false first looks for an existing one.
            /// </summary>
            public bool? OpenNewBrowser;

            public UiString Caption;

            public bool? DefaultFloating;

            public bool? RegisterClosing;

            public FloatingPosition? FloatingPosition;

            public WindowOpenOption? WindowOpenOption;

            /// <summary>
            /// When set, its stored integer is cast to WindowOpenOption and takes precedence over
            /// the WindowOpenOption field.
            /// </summary>
            public ApplicationSetting<int> WindowOpenOptionSetting;
        }

        public ProjectUiSession Session { get; }

        public OpenBrowserService1(ProjectUiSession session)
        {
            Contract.RequiresNotNull(session, "session");
            Session = session;
        }

        protected override void CheckParameters(Parameters parameters)
        {
            Contract.RequiresNotNull(parameters, "parameters");
            Contract.RequiresNotNull(parameters.Caption, "parameters.Caption");
            Contract.RequiresNotNull(parameters.GetOpenBrowserFunction, "parameters.GetOpenBrowserFunction");
            Contract.RequiresNotNull(parameters.CreateBrowserFunction, "parameters.CreateBrowserFunction");
        }

        protected override ServiceMerit InternalQueryMerit(Parameters parameters)
        {
            // Preferred for every parameter set.
            return new ServiceMerit(ServiceMerit.MeritEnum.Preferred);
        }

        protected override void InternalExecute(Parameters parameters)
        {
            if (parameters.OpenNewBrowser ?? false)
            {
                OpenNewBrowser(parameters);
                return;
            }

            AuxiliaryItem auxiliaryItem = parameters.GetOpenBrowserFunction(Session.MainWindow.AuxiliaryContent);
            if (auxiliaryItem == null)
            {
                OpenNewBrowser(parameters);
            }
            else
            {
                auxiliaryItem.EnsureVisible();
            }
        }

        private void OpenNewBrowser(Parameters parameters)
        {
            UiString caption = parameters.Caption;
            bool floating;
            bool restoreLastWindowPosition = false;
            // Precedence is the setting, then WindowOpenOption, then Unspecified. Example: with no
            // setting and WindowOpenOption RememberLast, floating comes from DefaultFloating and
            // the last window position is restored.
            WindowOpenOption windowOpenOption = ((parameters.WindowOpenOptionSetting != null) ? ((WindowOpenOption)Session.ApplicationSession.GetSetting(parameters.WindowOpenOptionSetting)) : (parameters.WindowOpenOption ?? WindowOpenOption.Unspecified));
            switch (windowOpenOption)
            {
                case WindowOpenOption.Tabbed:
                    floating = false;
                    break;
                case WindowOpenOption.Floating:
                    floating = true;
                    break;
                case WindowOpenOption.RememberLast:
                    floating = parameters.DefaultFloating ?? false;
                    restoreLastWindowPosition = true;
                    break;
                // Unspecified and any other value fall back to DefaultFloating; a null
                // DefaultFloating means docked.
                default:
                    floating = parameters.DefaultFloating ?? false;
                    break;
            }

            FloatingPosition floatingPosition = parameters.FloatingPosition ?? FloatingPosition.Default;
            // CreateBrowserFunction runs once per new browser, and the content goes into the
            // secondary area at the right or center location.
            AddAuxiliaryItemParameters parameters2 = new AddAuxiliaryItemParameters(caption, parameters.CreateBrowserFunction(Session), ContentArea.Secondary, ContentLocation.RightOrCenter, floating, floatingPosition)
            {
                RestoreLastWindowPosition = restoreLastWindowPosition
            };
            AuxiliaryItem auxiliaryItem = Session.MainWindow.AuxiliaryContent.Add(parameters2);
            // Only content implementing IRegisterOnClosing is registered; other content is skipped
            // without error.
            if (parameters.RegisterClosing ?? false)
            {
                IRegisterOnClosing registerOnClosing = auxiliaryItem.Content as IRegisterOnClosing;
                registerOnClosing?.RegisterForClosingEvent(auxiliaryItem);
            }

            // Key bindings are set up only after the item is added, and only for content of these
            // two browser types.
            if (auxiliaryItem.Content is ObjectExplorerBrowser objectExplorerBrowser)
            {
                objectExplorerBrowser.SetupKeyBindings();
            }

            if (auxiliaryItem.Content is Browser browser)
            {
                browser.SetupKeyBindings();
            }

            auxiliaryItem.EnsureVisible();
        }

        /// <summary>
        /// Requires a non-null session, then dispatches the service through it.
        /// </summary>
        public static ServiceResult<OpenBrowserService1> Execute(ProjectSession session, Parameters parameters)
        {
            Contract.RequiresNotNull(session, "session");
            return session.ExecuteService<OpenBrowserService1, Parameters>(parameters);
        }
    }
}
