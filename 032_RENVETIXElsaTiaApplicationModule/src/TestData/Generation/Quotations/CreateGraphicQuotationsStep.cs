/*
 * Generates rectangular quotations on image documents. Before any locations are drawn for a
 * document, InitializeCachedDocumentInfo opens the medium's content stream, decodes it as a bitmap
 * and caches its pixel width and height. GetLocation then picks one random horizontal range and
 * one random vertical range inside those bounds and builds a GraphicLocation from them.
 */
using System.Drawing;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;

namespace RENVETIX.ElsaTia.ApplicationModules.Developer.TestData.Generation.Quotations
{
    internal class CreateGraphicQuotationsStep : CreateQuotationsStep
    {
        public override UiString ProgressStatusText => "Creating Graphic Quotations".NlsNeutral().UiString();

        protected override MediaContentType MediaContentType => MediaContentType.Image;

        protected override int GetIterationCount(PipelineInstance<PipelineParameters> pipelineInstance, Result result)
            => result.QuotationDistribution.GraphicQuotations;

        protected override void InitializeCachedDocumentInfo(PipelineInstance<PipelineParameters> pipelineInstance,
            Result result, Document document, CachedDocumentInfo info)
        {
            base.InitializeCachedDocumentInfo(pipelineInstance, result, document, info);
            // The stream and the decoded image are both disposed at the end of this block. Only
            // the two dimensions outlive it, so GetLocation never has to reopen the medium.
            using (var stream = pipelineInstance.Parameters.Session.GetContentReadAccess(document.Medium)
                .GetContentReadStream())
            using (var image = (Bitmap) Image.FromStream(stream))
            {
                info.GraphicWidth = image.Width;
                info.GraphicHeight = image.Height;
            }
        }

        protected override Location GetLocation(PipelineInstance<PipelineParameters> pipelineInstance,
            Result result,
            Document document,
            CachedDocumentInfo info)
        {
            // Ranges are drawn over 0 to size minus 1; e.g. a 640-pixel-wide image gives x values
            // within 0..639. GraphicLocation receives a start and a length, not a start and an
            // end.
            var x = SimpleRNG.UniformRange(0, info.GraphicWidth-1);
            var y = SimpleRNG.UniformRange(0, info.GraphicHeight-1);
            return new GraphicLocation(x.Start, y.Start, x.Length, y.Length);
        }
    }
}
