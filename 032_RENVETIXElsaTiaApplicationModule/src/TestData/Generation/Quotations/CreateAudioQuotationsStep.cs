/*
 * Supplies the audio settings for time-based quotation generation: the audio content type, the
 * audio count from the quotation distribution as the iteration count, and the audio size
 * percentage that the shared base uses to size each quotation's time span.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;
using RENVETIX.ElsaTia.Model.MediaModel;

namespace RENVETIX.ElsaTia.ApplicationModules.Developer.TestData.Generation.Quotations
{
    internal class CreateAudioQuotationsStep : CreateMultimediaQuotationStep
    {
        public override UiString ProgressStatusText => "Creating Audio Quotations".NlsNeutral().UiString();

        protected override MediaContentType MediaContentType => MediaContentType.Audio;

        protected override int GetIterationCount(PipelineInstance<PipelineParameters> pipelineInstance, Result result)
            => result.QuotationDistribution.AudioQuotations;

        protected override int GetQuotationPercentage(DataParameters.QuotationParameters parameters)
        {
            return parameters.AudioQuotationSizePercentage;
        }
    }
}
