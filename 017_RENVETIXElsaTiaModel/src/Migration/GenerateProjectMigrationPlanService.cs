using System.Diagnostics;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;

namespace RENVETIX.ElsaTia.Model.Migration
{
    /// <summary>
    /// Base class for service where we might assume we want to generate a data upgrade plan.
    /// </summary>
    public abstract class GenerateProjectMigrationPlanService : MultipleProviderServiceBase<ProjectMigrationPlan>
    {
        /// <summary>
        /// Returns the merit for the given service provider, when it is given the parameters object provided.
        /// </summary>
        protected override ServiceMerit InternalQueryMerit(ProjectMigrationPlan parameters)
        {
            // Every provider reports the same merit, so merit alone never favours one plan
            // generator over another.
            return ServiceMerit.Normal;
        }

        /// <summary>
        /// Provides the service with a chance to check the parameters before the service is activated.
        /// </summary>
        /// <remarks>
        /// The reason this method is called in addition to the service parameter requesting a service parameter in 
        /// its constructor is to allow each service to decide whether or not it can perform its operation given the 
        /// parameters.  This avoids other services implementing parameter checks that are specific to another service 
        /// instead of the current service.
        /// </remarks>
        protected override void CheckParameters(ProjectMigrationPlan parameters)
        {
            // Only null is rejected here; any further parameter checks belong to the derived
            // service.
            Contract.RequiresNotNull(parameters, nameof(parameters));
        }

        /// <summary>
        /// When overriden in a derived class allows clients to perform actions by invoking the serivce.
        /// </summary>
        /// <param name="parameters">The parameters provided to the service.</param>
        protected sealed override void InternalExecute(ProjectMigrationPlan parameters)
        {
            // The timing wraps only ExecuteOverride, so checks and merit queries are not counted
            // in the reported duration.
            Stopwatch stopwatch = new Stopwatch();
            stopwatch.Start();
            // If ExecuteOverride throws, Stop and the report below are skipped and no duration is
            // recorded for this service.
            ExecuteOverride(parameters);
            stopwatch.Stop();
            // The entry is keyed by the concrete type name, so two instances of the same service
            // produce duplicate names in the plan's diag list.
            parameters.DiagReportDuration(GetType().Name, stopwatch.ElapsedMilliseconds);
        }

        /// <summary>
        /// When overridden in a derived class allows clients to perform actions by invoking the serivce.
        /// </summary>
        /// <param name="parameters">The parameters provided to the service.</param>
        protected abstract void ExecuteOverride(ProjectMigrationPlan parameters);
    }
}
