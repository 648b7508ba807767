/*
 * Shared base for time-based quotations on audio and video media. InitializeCachedDocumentInfo
 * caches the document's presentation info. GetLocation combines its duration with the size
 * percentage that the subclass supplies, draws a random start and end, and returns them as a
 * MultimediaLocation in milliseconds.
 */
using RENVETIX.ElsaTia.BusinessFramework.Multimedia.Descriptions;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;

namespace RENVETIX.ElsaTia.ApplicationModules.Developer.TestData.Generation.Quotations
{
    using System;
    using Model;

    internal abstract class CreateMultimediaQuotationStep : CreateQuotationsStep
    {
        protected abstract int GetQuotationPercentage(DataParameters.QuotationParameters parameters);

        protected override void InitializeCachedDocumentInfo(PipelineInstance<PipelineParameters> pipelineInstance,
            Result result, Document document, CachedDocumentInfo info)
        {
            base.InitializeCachedDocumentInfo(pipelineInstance, result, document, info);

            var presentationInfo = PresentationInfoServices.GetPresentationInfo(document, pipelineInstance.Parameters.Session);
            info.MultimediaPresentationInfo = presentationInfo;
        }

        protected override Location GetLocation(PipelineInstance<PipelineParameters> pipelineInstance,
            Result result,
            Document document,
            CachedDocumentInfo info)
        {
            // Raising the percentage to at least 1 keeps the exponential mean above zero when the
            // setting is 0.
            var percentage = GetQuotationPercentage(pipelineInstance.Parameters.DataParameters.Quotations).AtLeast(1);
            // A document without a duration counts as length 0.
            var duration = info.MultimediaPresentationInfo.Duration?.Value ?? 0L;
            // The start is drawn with mean duration * percentage / 100 and clamped to
            // 0..duration-1. The length is then drawn with a mean scaled to the time left, and it
            // is clamped so the end never passes the duration. E.g. with duration 1000 and 10%,
            // the start has mean 100; if the start is 950, the length has mean 5 and the end is at
            // most 1000.
            var timeStart = (long) SimpleRNG.GetExponential(duration * percentage / 100d);
            timeStart = timeStart.AtLeast(0).AtMost(duration - 1);
            var timeEnd = (long) SimpleRNG.GetExponential((duration - timeStart) * percentage / 100d);
            timeEnd = timeEnd.AtLeast(0).AtMost(duration - timeStart) + timeStart;
        
            // Dividing by TimeSpan.TicksPerMillisecond turns the tick values into milliseconds;
            // e.g. 50,000,000 ticks become 5000 ms.
            return new MultimediaLocation((int) (timeStart.AtLeast(0).AtMost(duration) / TimeSpan.TicksPerMillisecond), (int) (timeEnd.AtLeast(0).AtMost(duration) / TimeSpan.TicksPerMillisecond));
        }
    }
}
