using RENVETIX.ElsaTia.ApplicationModules.Common.TextQuery;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Common.Telemetry.Interfaces;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.UI;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Services
{
    /// <summary>
    /// Service to open the text search hitlist tool.
    /// </summary>
    public class OpenTextSearchHitlistService : ServiceBase<OpenTextSearchHitlistService.Parameters>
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
        public OpenTextSearchHitlistService(ProjectUiSession session)
        {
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
            /// The hits to display in the hitlist
            /// </summary>
            public IEnumerable<Hit> Hits;

            /// <summary>
            /// The text search configuration used
            /// </summary>
            public TextSearchConfiguration Configuration;

            /// <summary>
            /// List of entities configuring the hitlist search scope
            /// </summary>
            public IEnumerable<Entity> Entities;
        }

        /// <see cref="ServiceBase{TParameters}.CheckParameters(TParameters)"/>
        protected override void CheckParameters(Parameters parameters)
        {
            Contract.RequiresNotNull(parameters, nameof(parameters));
            Contract.RequiresNotNull(parameters.Caption, nameof(parameters.Caption));
            // hits may be null
        }

        /// <see cref="ServiceBase{TParameters}.InternalQueryMerit(TParameters)"/>
        protected override ServiceMerit InternalQueryMerit(Parameters parameters)
        {
            return new ServiceMerit(ServiceMerit.MeritEnum.Normal);
        }

        /// <see cref="ServiceBase{TParameters}.InternalExecute(TParameters)"/>
        protected override void InternalExecute(Parameters parameters)
        {
            ITelemetry.TrackEvent("Feature.Tools.SearchProject");

            // PreferredRegion from the parameters is ignored; the hitlist always opens in the
            // active region.
            IPrimaryRegion preferredRegion = Session.MainWindow.PrimaryContent.ActiveRegion;

            // The hitlist floats by default unless the caller sets Floating.
            var floating = parameters.Floating ?? true;
            var floatingPosition = parameters.FloatingPosition ?? UI.FloatingPosition.Default;

            // Hits, Configuration and Entities are passed on unchecked and may be null, as the
            // parameter check allows.
            var viewModel = new RENVETIX.ElsaTia.ApplicationModules.Common.TextQuery.HitlistControl(Session, parameters.Hits, parameters.Configuration, parameters.Entities);
            // The new item is activated straight away so the hitlist is in front after a search.
            preferredRegion.AddItem(new AddPrimaryItemParameters(parameters.Caption, viewModel, floating, floatingPosition)).MakeActive();
        }

        /// <summary>
        /// Opens the text search hitlist.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="parameters"></param>

        public static ServiceResult<OpenTextSearchHitlistService> Execute(
            ProjectSession session, Parameters parameters)
        {
            Contract.RequiresNotNull(session, nameof(session));
            return (session.ExecuteService<OpenTextSearchHitlistService, Parameters>(parameters));
        }
        #endregion Service Methods
    }
}
