using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.UI;
using System;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Services
{
    /// <summary>
    /// Service to open a primary tool in the main window.
    /// </summary>
    public class OpenPrimaryToolService : ServiceBase<OpenPrimaryToolService.Parameters>
    {
        #region Constructors

        /// <summary>
        /// Session
        /// </summary>
        public ProjectUiSession Session { get; }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="session"></param>
        public OpenPrimaryToolService(ProjectUiSession session)
        {
            Contract.RequiresNotNull(session, nameof(session));
            Session = session;
        }

        #endregion Constructors

        #region Service Methods
        /// <summary>
        /// Service Parameters
        /// </summary>
        public class Parameters
        {
            /// <summary>
            /// Function to get an open tool on primary regions
            /// </summary>
            public Func<IPrimaryContent, PrimaryItem> GetOpenToolFunction;

            /// <summary>
            /// Create tool function
            /// </summary>
            public Func<ProjectUiSession, object> CreateToolFunction;

            /// <summary>
            /// Function to check if session is ready to use
            /// </summary>
            public Func<ProjectUiSession, bool> ReadyToCreateToolFunction = ps => true;

            /// <summary>
            /// Preferred region
            /// </summary>
            public IPrimaryRegion PreferredRegion;

            /// <summary>
            /// Caption
            /// </summary>
            public UiString Caption;

            /// <summary>
            /// Floating option
            /// </summary>
            public bool? Floating;

            /// <summary>
            /// Floating position option
            /// </summary>
            public FloatingPosition? FloatingPosition;

            /// <summary>
            /// Icon path
            /// </summary>
            public string IconPath;

            /// <summary>
            /// A specific window open option
            /// </summary>
            public WindowOpenOption? WindowOpenOption;

            /// <summary>
            /// A settings object for open option
            /// </summary>
            public ApplicationSetting<int> WindowOpenOptionSetting;
        }

        /// <see cref="ServiceBase{TParameters}.CheckParameters(TParameters)"/>
        protected override void CheckParameters(Parameters parameters)
        {
            Contract.RequiresNotNull(parameters, nameof(parameters));
            Contract.RequiresNotNull(parameters.Caption, nameof(parameters.Caption));
            Contract.RequiresNotNull(parameters.IconPath, nameof(parameters.IconPath));
            Contract.RequiresNotNull(parameters.GetOpenToolFunction, nameof(parameters.GetOpenToolFunction));
            Contract.RequiresNotNull(parameters.CreateToolFunction, nameof(parameters.CreateToolFunction));
        }

        /// <see cref="ServiceBase{TParameters}.InternalQueryMerit(TParameters)"/>
        protected override ServiceMerit InternalQueryMerit(Parameters parameters)
        {
            return new ServiceMerit(ServiceMerit.MeritEnum.Normal);
        }

        /// <see cref="ServiceBase{TParameters}.InternalExecute(TParameters)"/>
        protected override void InternalExecute(Parameters parameters)
        {
            var item = parameters.GetOpenToolFunction.Invoke(Session.MainWindow.PrimaryContent);
            //if we specify a non existing tool, create a new one
            if (item == null)
            {
                // The result is not used further; a null from OpenNewTool simply means nothing was
                // opened.
                item = OpenNewTool(parameters);
            }
            else
            {
                item.MakeActive();
            }
        }

        /// <summary>
        /// Creates and adds a new tool item; returns null when the session is not ready or the
        /// region did not add an item.
        /// </summary>
        private PrimaryItem OpenNewTool(Parameters parameters)
        {
            // The default readiness check always returns true, so only callers that set their own
            // function can block creation here.
            if (!parameters.ReadyToCreateToolFunction.Invoke(Session))
            {
                return null;
            }

            // Falls back to the currently active region when the caller names none.
            IPrimaryRegion preferredRegion = (parameters.PreferredRegion ?? Session.MainWindow.PrimaryContent.ActiveRegion);

            var caption = parameters.Caption;

            var floating = false;
            var restorePosition = false;

            WindowOpenOption option;
            if (parameters.WindowOpenOptionSetting != null)
            {
                // A stored setting wins over the explicit WindowOpenOption parameter; the stored
                // int is cast to the enum without a range check.
                option = (WindowOpenOption)Session.ApplicationSession.GetSetting(parameters.WindowOpenOptionSetting);
            }
            else
            {
                option = parameters.WindowOpenOption ?? WindowOpenOption.IgnoreRestore;
            }

            // Docked and Floating override the caller's Floating flag; the restore and ignore
            // options honour it, defaulting to docked.
            switch (option)
            {
                case WindowOpenOption.RestoreLastPosition:
                    floating = parameters.Floating ?? false;
                    restorePosition = true;
                    break;

                case WindowOpenOption.Docked:
                    floating = false;
                    break;

                case WindowOpenOption.Floating:
                    floating = true;
                    break;

                // Any unknown value, for example a stale stored setting, is handled like
                // IgnoreRestore.
                default:
                case WindowOpenOption.IgnoreRestore:
                    floating = parameters.Floating ?? false;
                    break;
            }

            var floatingPosition = parameters.FloatingPosition ?? UI.FloatingPosition.Default;

            // Don't add icon path, since it is set below anyway and would break the default icon if parameters.IconPath == null
            PrimaryItem primaryItem = preferredRegion.AddItem(new AddPrimaryItemParameters(
                caption,
                parameters.CreateToolFunction.Invoke(Session),
                floating,
                floatingPosition)
            {
                RestoreLastWindowPosition = restorePosition
            },
            pi => InitializePrimaryItem(pi, parameters));

            // AddItem may return null, so activation is guarded.
            if (primaryItem != null)
            {
                primaryItem.MakeActive();
            }

            return primaryItem;
        }


        /// <summary>
        /// Called by the region while the item is being added, so the icon is already in place when
        /// the item first shows.
        /// </summary>
        private void InitializePrimaryItem(PrimaryItem primaryItem, Parameters parameters)
        {
            if (parameters.IconPath != null)
            {
                primaryItem.IconPath = parameters.IconPath;
            }
        }

        /// <summary>
        /// Open a tool by a given function, or create a new one
        /// </summary>
        /// <param name="session"></param>
        /// <param name="parameters"></param>
        public static ServiceResult<OpenPrimaryToolService> Execute(
            ProjectSession session, Parameters parameters)
        {
            Contract.RequiresNotNull(session, nameof(session));
            return (session.ExecuteService<OpenPrimaryToolService, Parameters>(parameters));
        }
        #endregion Service Methods
    }
}
