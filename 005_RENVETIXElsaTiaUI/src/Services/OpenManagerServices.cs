/*
 * Provides three abstract service types, each with an entry point that runs the service through a
 * project session. Each type has an Execute that checks the session and passes the Parameters to
 * session.ExecuteService, with that type as the service. A second Execute without parameters
 * forwards a default-constructed Parameters. The constructors take a ProjectUiSession and hand it
 * to OpenManagerService, while the Execute methods take a ProjectSession.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.Core;

using static RENVETIX.ElsaTia.Common.Contract;

namespace RENVETIX.ElsaTia.UI.Services
{
    public abstract class OpenProjectExplorerManagerService : OpenManagerService
    {
        protected OpenProjectExplorerManagerService(ProjectUiSession session) : base(session)
        {
        }

        /// <summary>
        /// The type argument is this abstract class, so the session works out which concrete
        /// service runs.
        /// </summary>
        public static ServiceResult<OpenProjectExplorerManagerService> Execute(
            ProjectSession session,
            Parameters parameters)
        {
            RequiresNotNull(session, nameof(session));

            return session.ExecuteService<
                OpenProjectExplorerManagerService,
                Parameters>(parameters);
        }

        public static ServiceResult<OpenProjectExplorerManagerService> Execute(
            ProjectSession session)
        {
            // new Parameters() gives the struct's default or parameterless values, the same as the
            // caller passing them explicitly.
            return Execute(session, new Parameters());
        }
    }

    public abstract class OpenCodeForestManagerService : OpenManagerService
    {
        protected OpenCodeForestManagerService(ProjectUiSession session) : base(session)
        {
        }

        public static ServiceResult<OpenCodeForestManagerService> Execute(
            ProjectSession session,
            Parameters parameters)
        {
            // The session must not be null, since ExecuteService is called on it.
            RequiresNotNull(session, nameof(session));

            return session.ExecuteService<
                OpenCodeForestManagerService,
                Parameters>(parameters);
        }

        public static ServiceResult<OpenCodeForestManagerService> Execute(
            ProjectSession session)
        {
            // This is a shorthand for the parameterised Execute with default Parameters.
            return Execute(session, new Parameters());
        }
    }

    public abstract class OpenCodeCoooccurenceManagerService : OpenManagerService
    {
        protected OpenCodeCoooccurenceManagerService(ProjectUiSession session) : base(session)
        {
        }

        public static ServiceResult<OpenCodeCoooccurenceManagerService> Execute(
            ProjectSession session,
            Parameters parameters)
        {
            RequiresNotNull(session, nameof(session));

            // The session is asked for the service registered under this abstract type, as in the
            // other two classes.
            return session.ExecuteService<OpenCodeCoooccurenceManagerService, Parameters>(parameters);
        }

        public static ServiceResult<OpenCodeCoooccurenceManagerService> Execute(
            ProjectSession session)
        {
            // This forwards default Parameters, so the session's null check happens in the
            // overload it calls.
            return Execute(session, new Parameters());
        }
    }
}
