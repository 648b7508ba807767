/*
 * Generates quotations on PDF documents. InitializeCachedDocumentInfo runs
 * LoadPDFDocumentModelAction in the pipeline's work unit and caches the resulting PDF model.
 * GetLocation then makes a text range across a random pair of pages in about nine out of ten
 * attempts. Otherwise it makes a rectangle on one random page. A text attempt also falls back to a
 * rectangle when either chosen page has too little text.
 */
using System;
using System.Linq;

using RENVETIX.ElsaTia.BusinessFramework.Multimedia.Descriptions;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Pdf.Model;
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.PDF;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.PDF;
using RENVETIX.ElsaTia.Model.QuotationLocation;

namespace RENVETIX.ElsaTia.ApplicationModules.Developer.TestData.Generation.Quotations
{
    internal class CreatePdfQuotationsStep : CreateQuotationsStep
    {
        public override UiString ProgressStatusText => "Creating PDF Quotations".NlsNeutral().UiString();

        protected override MediaContentType MediaContentType => MediaContentType.Pdf;

        protected override int GetIterationCount(PipelineInstance<PipelineParameters> pipelineInstance, Result result)
            => result.QuotationDistribution.PdfQuotations;

        protected override void InitializeCachedDocumentInfo(PipelineInstance<PipelineParameters> pipelineInstance,
            Result result, Document document, CachedDocumentInfo info)
        {
            base.InitializeCachedDocumentInfo(pipelineInstance, result, document, info);

            var action = new LoadPDFDocumentModelAction(new MediaAccessor(pipelineInstance.Parameters.Session, document.Medium), pipelineInstance.Parameters.Session);
            // GetLocation later takes every page and text offset from this cached model.
            var pdfDocument = action.Execute(pipelineInstance.Parameters.WorkUnit) as CompactPdfDocumentWithLocations;
            info.PdfDocumentModel = pdfDocument;
        }

        protected override Location GetLocation(PipelineInstance<PipelineParameters> pipelineInstance,
            Result result,
            Document document,
            CachedDocumentInfo info)
        {
            var pdfDocument = info.PdfDocumentModel;
            var compactModelWithLocations = pdfDocument as CompactPdfDocumentWithLocations;     // *always* instanceof      
            // ReSharper disable once PossibleNullReferenceException

            // 90% text quotations, 10% graphic quotations
            if (SimpleRNG.GetUniform() < .9)
            {
                // The page range is 1-based and ordered, so Start maps to Pages[Start - 1] and End
                // maps to Pages[End - 1].
                var pageRange = SimpleRNG.UniformRange(1, pdfDocument.Pages.Count);
                // Pages with fewer than two characters of text have no offset range; a graphic
                // quotation is created for them instead.
                if (pdfDocument.Pages[pageRange.Start - 1].TextLength > 1
                    && pdfDocument.Pages[pageRange.End - 1].TextLength > 1)
                {
                    // Offsets are drawn from 1 to TextLength - 1 on each page; e.g. TextLength 50
                    // gives offsets 1..49.
                    var startIndex = SimpleRNG.UniformInt(1, (pdfDocument.Pages[pageRange.Start - 1].TextLength) - 1);
                    var endIndex = SimpleRNG.UniformInt(1, (pdfDocument.Pages[pageRange.End - 1].TextLength) - 1);
                    // The swap applies only within a single page. Across pages the start offset
                    // may exceed the end offset, because the two offsets belong to different
                    // pages.
                    if (pageRange.Start == pageRange.End && endIndex < startIndex)
                    {
                        var tmp = startIndex;
                        startIndex = endIndex;
                        endIndex = tmp;
                    }
                    // no virtual quotations
                    if (startIndex == endIndex)
                    {
                        // Equal offsets would make an empty range, so one end moves by one. At
                        // offset 1 the end grows to 2; otherwise the start drops by one, so the
                        // start never goes below 1.
                        if (startIndex == 1)
                            ++endIndex;
                        else
                            --startIndex;
                    }
                    return compactModelWithLocations.CreateTextLocation(pageRange.Start, startIndex, pageRange.End, endIndex, true);
                }
            }
            // The graphic fallback picks any page from 1 to Pages.Count. It rounds the left and
            // top bounds up and the right and bottom bounds down before drawing integer ranges
            // between them.
            var page = SimpleRNG.UniformInt(1, pdfDocument.Pages.Count);
            var pdfModelPage = pdfDocument.Pages[page - 1];
            var horRange = SimpleRNG.UniformRange((int) pdfModelPage.Bounds.Left.RoundUp()
                , (int) pdfModelPage.Bounds.Right.RoundDown());
            var vertRange = SimpleRNG.UniformRange((int) pdfModelPage.Bounds.Top.RoundUp()
                , (int) pdfModelPage.Bounds.Bottom.RoundDown());
            // PDFGraphicLocation takes the page number plus start and end coordinates, unlike
            // GraphicLocation, which takes a start and a length.
            return new PDFGraphicLocation(page
                , horRange.Start, vertRange.Start, horRange.End, vertRange.End);
        }
    }
}
