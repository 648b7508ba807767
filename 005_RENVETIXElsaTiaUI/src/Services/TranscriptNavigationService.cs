/*
 * Exposes a TranscriptNavigator through the service framework. The constructor builds one
 * navigator for the project session, and each execution of that service instance returns the same
 * navigator, so its callers share its state. Execute passes default Parameters because the struct
 * has no members.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.TranscriptNavigation;

namespace RENVETIX.ElsaTia.UI.Services
{
    /// <summary>
    /// Provides access to the transcript timeline.
    /// </summary>
    public partial class TranscriptNavigationService : ServiceBase<TranscriptNavigationService.Parameters, TranscriptNavigator>
    {
        /// <summary>
        /// The service takes no parameters; callers pass the default value.
        /// </summary>
        public struct Parameters
        {
        }

        /// <summary>
        /// Set only in the constructor, so it never changes for the life of the service.
        /// </summary>
        private readonly TranscriptNavigator Navigator;

        /// <summary>
        /// Executes the service.
        /// </summary>
        public static Common.Services.ServiceResult<TranscriptNavigationService, TranscriptNavigator> Execute(ISession session)
        {
            return session.ExecuteService<TranscriptNavigationService, Parameters, TranscriptNavigator>(default(Parameters));
        }

        internal TranscriptNavigationService(ProjectSession projectSession)
        {
            // A null session fails here, before any navigator is built.
            Contract.RequiresNotNull(projectSession, nameof(projectSession));

            this.Navigator = new TranscriptNavigator(projectSession);
        }

        protected override TranscriptNavigator InternalExecute(Parameters parameters)
        {
            return this.Navigator;
        }

        protected override ServiceMerit InternalQueryMerit(Parameters parameters)
        {
            // The merit is Normal for any parameters, since the empty struct gives nothing to vary
            // on.
            return ServiceMerit.Normal;
        }


        /// <summary>
        /// Left empty because Parameters has no fields to check.
        /// </summary>
        protected override void CheckParameters(Parameters parameters)
        {
        }
    }
}
