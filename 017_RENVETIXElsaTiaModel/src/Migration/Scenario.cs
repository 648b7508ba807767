using System;

namespace RENVETIX.ElsaTia.Model.Migration
{
    /// <summary>
    /// The run that the current thread carries out (a migration step's walk over a project), which long
    /// walks ask whether they are to stop.
    /// </summary>
    /// <remarks>
    /// Nothing in the program stops a running step: the <see cref="ProjectMigrationPlan"/> checks
    /// cancellation between steps only, so a scenario is never stopped.
    /// </remarks>
    public static class Scenario
    {
        /// <summary>
        /// Tells whether the current run is to stop.
        /// </summary>
        /// <param name="throwIfStopped">Throws <see cref="OperationCanceledException"/> instead of returning
        /// <c>true</c> when the run is to stop.</param>
        /// <returns><c>false</c>: a running step is never interrupted.</returns>
        public static bool IsStopped(bool throwIfStopped)
        {
            return false;
        }
    }
}
