using RENVETIX.ElsaTia.ApplicationModules.Common.ContextMenus;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Services;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Services
{
    /// <summary>
    /// Common overrides that go to the significate work on the MOD side.
    /// </summary>
    public class DeleteEntityServiceImplementation : DeleteEntityService
    {
        /// <summary>
        /// Initializes a new instance of the DeleteEntityService class.
        /// </summary>
        public DeleteEntityServiceImplementation(ProjectUiSession session)
            : base(session)
        {
        }

        /// <summary>
        /// Calculates and returns the the merit of the service for the given request. If the merit is 0, the service will
        /// not be executed. Execution is performed for the first resolver service that has the highest
        /// merit. If no service is found to fulfil the request (all services report
        /// 0 merit), the first service that is found that does not implement IServiceOptions
        /// is used. If this fall back search also fails to find a resolver, execution fails. 
        /// </summary>
        /// <param name="parameters">The input parameters of the service request.</param>
        protected override ServiceMerit InternalQueryMerit(Parameters parameters)
        {
            // Claims every delete request with full merit; there is no per-entity check here.
            return new ServiceMerit(ServiceMerit.MeritEnum.Full);
        }

        /// <summary>
        /// To be overridden by derived classes. Must do the actual work of the service.
        /// </summary>
        /// <param name="parameters">Input parameters for the service call.</param>
        protected override void InternalExecute(Parameters parameters)
        {
	        // All deletion, including any UI interaction, is handed to CommonCommands together
	        // with the session and the caller's UI service; the entities are passed unchanged.
	        CommonCommands.DeleteEntities(Session, parameters.UiService, parameters.Entities);
        }
    }
}
