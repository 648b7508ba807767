/*
 * Opens the word-frequency tool for a set of entities and a classification. It adds the tool to
 * the main window's active region, using a window-open option read from an application setting, or
 * Docked when the setting is absent. It applies the optional icon, activates the item, and starts
 * the word count at once if any entities were given. OpenWordCruncher is a convenience entry that
 * fills in the icon and the localized caption.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Common.Telemetry.Interfaces;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.Services;
using System.Collections.Generic;
using RENVETIX.ElsaTia.I18N;
using System.Linq;
using RENVETIX.ElsaTia.ApplicationModules.Common.WordCruncher;
using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Services
{
    /// <summary>
    /// Service to open the word cruncher tool.
    /// </summary>
    public class OpenWordCruncherService : ServiceBase<OpenWordCruncherService.Parameters>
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
        public OpenWordCruncherService(ProjectUiSession session)
        {
            // Rejects a null session so Session is always available to InternalExecute and
            // GetWindowOpenOption.
            Contract.RequiresNotNull(session, nameof(session));
            Session = session;
        }

        #endregion Constructors

        #region Service Methods

        /// <summary>
        /// Service Parameters
        /// </summary>
        public struct Parameters
        {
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
            /// Cluster type
            /// </summary>
            public ScopeClassification Classification;

            /// <summary>
            /// List of text units to process for word frequency extraction
            /// </summary>
            public IEnumerable<Entity> Entities;
        }

        /// <see cref="ServiceBase{TParameters}.CheckParameters(TParameters)"/>
        protected override void CheckParameters(Parameters parameters)
        {
            // Only the parameter struct and Caption are checked; Classification, IconPath and
            // PreferredRegion may be left unset.
            Contract.RequiresNotNull(parameters, nameof(parameters));
            Contract.RequiresNotNull(parameters.Caption, nameof(parameters.Caption));
        }


        /// <see cref="ServiceBase{TParameters}.InternalQueryMerit(TParameters)"/>
        protected override ServiceMerit InternalQueryMerit(Parameters parameters)
        {
            return new ServiceMerit(ServiceMerit.MeritEnum.Normal);
        }

        /// <see cref="ServiceBase{TParameters}.InternalExecute(TParameters)"/>
        protected override void InternalExecute(Parameters parameters)
        {
            // A telemetry event is recorded on every run, before the tool is created.
            ITelemetry.TrackEvent("Feature.Analysis.WordFrequencies");

            // PreferredRegion is not consulted; the tool opens in whichever region is active, even
            // when OpenWordCruncher supplied a region.
            IPrimaryRegion preferredRegion = Session.MainWindow.PrimaryContent.ActiveRegion;

            // Entities is materialized into a new list for the view model, so later changes to the
            // caller's sequence do not reach the tool.
            var viewModel = new WordCruncherControl(parameters.Classification, parameters.Entities.ToList(), Session);
            // The floating argument is false, but OpenOption comes from the stored setting and may
            // still request another placement.
            AddPrimaryItemParameters args =
                new AddPrimaryItemParameters(parameters.Caption, viewModel, false)
                {
                    OpenOption = GetWindowOpenOption()
                };

            PrimaryItem primaryItem = preferredRegion.AddItem(args);
            // A null IconPath leaves the item's default icon untouched.
            if (parameters.IconPath != null)
            {
                primaryItem.IconPath = parameters.IconPath;
            }

            // The item is activated before processing starts, so the tool is visible while the
            // count runs.
            primaryItem.MakeActive();

            // Immediately process all entities.
            if (parameters.Entities.Any())
            {
                // With an empty entity list the tool opens without counting; with at least one
                // entity the count starts immediately.
                viewModel.ProcessWordCount();
            }
        }

        /// <summary>
        /// Opens the word cruncher.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="parameters"></param>

        public static ServiceResult<OpenWordCruncherService> Execute(
            ProjectUiSession session, Parameters parameters)
        {
            // Same path as OpenWordCruncher, but the caller supplies every parameter.
            Contract.RequiresNotNull(session, nameof(session));
            return session.ExecuteService<OpenWordCruncherService, Parameters>(parameters);
        }

        /// <summary>
        /// Open the word cruncher for the preferred region with the given entities.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="region"></param>
        /// <param name="classification"></param>
        /// <param name="entities"></param>
        /// <returns></returns>
        public static ServiceResult<OpenWordCruncherService> OpenWordCruncher(ProjectUiSession session,
                IPrimaryRegion region, ScopeClassification classification, List<Entity> entities)
        {
            // Floating and FloatingPosition are left unset here; InternalExecute does not read
            // them anyway.
            var parameters = new Parameters
            {
                Classification = classification,
                Entities = entities,
                PreferredRegion = region,
                IconPath = "UI/Commands/Documents/OpenWordCloud".NlsNeutral(),
                Caption = UiStrings.ApplicationPreferences__Word_Frequencies.UiString()
            };

            return session.ExecuteService<OpenWordCruncherService, Parameters>(parameters);
        }

        /// <summary>
        /// Converts the stored integer setting straight to the enum. If the setting was never
        /// stored, Docked is returned.
        /// </summary>
        private WindowOpenOption GetWindowOpenOption()
        {
            if (Session.ApplicationSession.HasSetting<int>(WordCruncherControl.OpenOptionSetting))
            {
                return (WindowOpenOption)Session.ApplicationSession.GetSetting<int>(WordCruncherControl.OpenOptionSetting);
            }
            else
            {
                return WindowOpenOption.Docked;
            }
        }
        #endregion Service Methods
    }


}
