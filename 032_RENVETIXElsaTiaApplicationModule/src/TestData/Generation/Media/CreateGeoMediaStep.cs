/*
 * Takes part in media creation for geo documents only through its iteration count and reuse
 * settings, and never produces a medium. The count comes from TypeDistributionGeo, as in
 * CreateMediaStep.GetIterationCount, and reuse from MediumReusePercentGeo. Because
 * ExecuteIteration is replaced by an empty body, the base logic that would call
 * GetNewMediaCollection or GenerateMedium does not run. Those two members only throw.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Text;

namespace RENVETIX.ElsaTia.ApplicationModules.Developer.TestData.Generation.Media
{
    using System;
    using System.Collections.Generic;
    using Common;
    using CoreFramework.WorkflowPipeline;
    using Model.MediaModel;
    using static DataParameters;


    internal class CreateGeoMediaStep : CreateMediaStep
    {
        #region Overrides of Step

        public override UiString ProgressStatusText =>
            "Creating Geo Media".NlsNeutral().UiString();

        #endregion

        #region Overrides of CreateMediaStep



        protected override int GetTypeDistribution(DocumentParameters documentParameters)
        {
            return documentParameters.TypeDistributionGeo;
        }

        protected override int GetReusagePercent(DocumentParameters documentParameters)
        {
            return documentParameters.MediumReusePercentGeo;
        }

        protected override MediaContentType MediaContentType => MediaContentType.Geo;

        /// <summary>
        /// Empty override: each iteration adds nothing to the result, so no geo providers appear in
        /// any result media list.
        /// </summary>
        protected override void ExecuteIteration(PipelineInstance<PipelineParameters> pipelineInstance, Result result, CreateMediaStep.MediaInfo executeData, int iteration)
        {
        }

        /// <summary>
        /// Throws InvalidOperationException; there is no geo list in the result that this could
        /// return.
        /// </summary>
        protected override List<MediumProvider> GetNewMediaCollection(Result result)
        {
            throw new InvalidOperationException();
        }

        protected override MediumProvider GenerateMedium(PipelineInstance<PipelineParameters> pipelineInstance, Result result, MediaInfo executeData, int iteration)
        {
            throw new InvalidOperationException();
        }

        #endregion
    }
}
