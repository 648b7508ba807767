/*
 * Defines a network-creation step that reports zero iterations and whose iteration body is empty,
 * so it adds nothing to the result.
 */
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.ApplicationModules.Developer.TestData.Generation.Networks
{
    using Common;
    using CoreFramework.WorkflowPipeline;


    internal class CreateNetworksStep : PipelineStep<object>
    {
        #region Overrides of Step

        public override UiString ProgressStatusText =>
            "Creating Networks".NlsNeutral().UiString();

        #endregion

        #region Overrides of PipelineStep<object>

        /// <summary>
        /// Ignores all parameters and always returns 0.
        /// </summary>
        protected override int GetIterationCount(PipelineInstance<PipelineParameters> pipelineInstance, Result result)
        {
            return 0;
        }

        protected override void ExecuteIteration(PipelineInstance<PipelineParameters> pipelineInstance, Result result, object executeData, int iteration)
        {
        }

        #endregion
    }
}
