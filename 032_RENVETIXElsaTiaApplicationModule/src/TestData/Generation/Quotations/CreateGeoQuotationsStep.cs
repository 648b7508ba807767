/*
 * Generates geo quotations from random camera positions. The iteration count comes from the geo
 * entry of the quotation distribution. No document-specific data is needed, so the cached document
 * info stays as the base class prepares it and GetLocation ignores the document.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;

namespace RENVETIX.ElsaTia.ApplicationModules.Developer.TestData.Generation.Quotations
{
    internal class CreateGeoQuotationsStep : CreateQuotationsStep
    {
        public override UiString ProgressStatusText => "Creating Geo Quotations".NlsNeutral().UiString();

        protected override MediaContentType MediaContentType => MediaContentType.Geo;

        protected override int GetIterationCount(PipelineInstance<PipelineParameters> pipelineInstance, Result result)
            => result.QuotationDistribution.GeoQuotations;    

        protected override void InitializeCachedDocumentInfo(PipelineInstance<PipelineParameters> pipelineInstance,
            Result result, Document document, CachedDocumentInfo info)
        {
            base.InitializeCachedDocumentInfo(pipelineInstance, result, document, info);
        }

        protected override Location GetLocation(PipelineInstance<PipelineParameters> pipelineInstance,
            Result result,
            Document document,
            CachedDocumentInfo info)
        {
            // The uniform value is centred on zero and then scaled by 179, so an input between 0
            // and 1 stays within ±89.5; e.g. 0.75 becomes 0.25 * 179 = 44.75. Longitude uses the
            // same narrow range.
            var lat = (SimpleRNG.GetUniform() - 0.5) * (179);
            var lon = (SimpleRNG.GetUniform() - 0.5) * (179);
            // For an input between 0 and 1 the altitude lies from 0.1 to 2.1, so the 0.1 offset
            // keeps it above the ground it is relative to.
            var alt = SimpleRNG.GetUniform()*2 + 0.1;
            return new CameraLocation((float)lat, (float)lon, 0, AltitudeMode.RelativeToGround, 0, (float)alt, 0);
        }
    }
}
