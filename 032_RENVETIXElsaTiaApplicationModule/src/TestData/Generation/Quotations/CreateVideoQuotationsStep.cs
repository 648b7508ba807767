/*
 * Supplies the video-specific values to the multimedia quotation base: documents whose medium is
 * Video, the VideoQuotations count stored by DistributeQuotationsStep, and
 * VideoQuotationSizePercentage as the quotation size setting.
 */
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.ApplicationModules.Developer.TestData.Generation.Quotations
{
    using Common;
    using CoreFramework.WorkflowPipeline;
    using Model.MediaModel;
    using static DataParameters;


    internal class CreateVideoQuotationsStep : CreateMultimediaQuotationStep
    {
        #region Overrides of Step

        public override UiString ProgressStatusText =>
            "Creating Video Quotations".NlsNeutral().UiString();

        #endregion

        #region Overrides of CreateMultimediaQuotationStep

        protected override MediaContentType MediaContentType => MediaContentType.Video;

        /// <summary>
        /// Read from result.QuotationDistribution, so DistributeQuotationsStep must have run in
        /// this pipeline before this step.
        /// </summary>
        protected override int GetIterationCount(PipelineInstance<PipelineParameters> pipelineInstance, Result result)
        {
            return result.QuotationDistribution.VideoQuotations;
        }

        /// <summary>
        /// Returns the configured video percentage unchanged; any clamping is left to the caller.
        /// </summary>
        protected override int GetQuotationPercentage(QuotationParameters parameters)
        {
            return parameters.VideoQuotationSizePercentage;
        }

        #endregion
    }
}
