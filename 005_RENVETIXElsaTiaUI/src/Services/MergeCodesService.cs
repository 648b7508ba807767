/*
 * Defines the parameter contract for services that merge a list of tags and return a success flag.
 * The static Execute fills in the main window's UI service when none is given and dispatches the
 * request through the project session to whichever implementation handles it.
 */
namespace RENVETIX.ElsaTia.UI.Services
{
    using ElsaTia.Common.Internal;
    using Common;
    using ElsaTia.Common.Services;
    using Model.CoreModel;
    using System.Collections.Generic;

    public abstract class MergeCodesService : ServiceBase<MergeCodesService.Parameters, bool>
    {
        /// <summary>
        /// Tags and service are required in the constructor and exposed read-only, so a built
        /// instance never holds null for either.
        /// </summary>
        public class Parameters
        {
            public List<Tag> Tags { get; }
            public IUiService Service { get; }

            public Parameters(List<Tag> tags, IUiService service)
            {
                Contract.RequiresNotNull(tags, nameof(tags)); Contract.RequiresNotNull(service, nameof(service));
                this.Tags = tags;
                this.Service = service;
            }
        }

        /// <summary>
        /// Without a UI service, the one of the session's main window is used.
        /// </summary>
        public static ServiceResult<MergeCodesService, bool> Execute(ProjectUiSession session,
            List<Tag> tags,
            IUiService uiService = null)
        {
            Contract.RequiresNotNull(tags, nameof(tags));

            // The main window is read only when no UI service is given; the fallback is resolved
            // here so the Parameters constructor's non-null rule holds.
            var param = new MergeCodesService.Parameters(tags, uiService ?? session.MainWindow.UiService);

            return session.ExecuteService<MergeCodesService, Parameters, bool>(param);
        }

        public ProjectUiSession Session { get; }

        public MergeCodesService(ProjectUiSession session)
        {
            this.Session = session;
        }
        protected override void CheckParameters(Parameters parameters)
        {
            // Re-checks the parameters object and its tags, since a caller may call ExecuteService
            // directly without going through Execute.
            Contract.RequiresNotNull(parameters, nameof(parameters));
            Contract.RequiresNotNull(parameters.Tags, nameof(parameters.Tags));
        }
    }
}
