/*
 * Creates text quotations: random character ranges within text documents, sized by a percentage of
 * each document's natural length. The count is the TextQuotations share that
 * DistributeQuotationsStep stored. Each text document is loaded from the session once and cached
 * in CachedDocumentInfo. GetLocation reads that cached document on every attempt, including the
 * retries made by the base class.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Text;
using System;

namespace RENVETIX.ElsaTia.ApplicationModules.Developer.TestData.Generation.Quotations
{
    using Range = RENVETIX.ElsaTia.Common.Range;
    using Common;
    using RENVETIX.ElsaTia.Common.Text;
    using CoreFramework.WorkflowPipeline;
    using Model.BusinessModel.Text;
    using Model.CoreModel;
    using Model.MediaModel;
    using Model.QuotationLocation;


    internal class CreateTextQuotationsStep : CreateQuotationsStep
    {
        #region Overrides of Step

        public override UiString ProgressStatusText =>
            "Creating Text Quotations".NlsNeutral().UiString();

        #endregion

        #region Overrides of PipelineStep

        protected override MediaContentType MediaContentType => MediaContentType.Text;

        /// <summary>
        /// Depends on result.QuotationDistribution being set earlier by DistributeQuotationsStep.
        /// </summary>
        protected override int GetIterationCount(PipelineInstance<PipelineParameters> pipelineInstance, Result result)
        {
            return result.QuotationDistribution.TextQuotations;
        }

        /// <summary>
        /// Calls the base first so the layer is cached along with the text document.
        /// </summary>
        protected override void InitializeCachedDocumentInfo(PipelineInstance<PipelineParameters> pipelineInstance, Result result, Document document, CachedDocumentInfo info)
        {
            base.InitializeCachedDocumentInfo(pipelineInstance, result, document, info);

            info.TextDocument = pipelineInstance.Parameters.Session.GetTextDocument(document);
        }

        protected override Location GetLocation(PipelineInstance<PipelineParameters> pipelineInstance, Result result,
            Document document, CachedDocumentInfo info)
        {
            // -------------------------
            // GENERATE QUOTATION LENGTH


            double textQuotationSizePercentage = pipelineInstance.Parameters.DataParameters.Quotations.TextQuotationSizePercentage.AtLeast(1);

            // NOTE: In very rare cases, the text document might be empty.
            int length = info.TextDocument.NaturalLength;

            // An empty document gets a quotation over the entire document, since no range of
            // positive length exists.
            if (length < 1)
            {
                return info.TextDocument.TextLocationForTextRange(TextRange.EntireDocument);
            }

            // The quotation length is a uniform fraction of TextQuotationSizePercentage percent of
            // the document, clamped to the range 1 to length before truncation. With length 1000,
            // a percentage of 10 and a draw of 0.37, it is 37 characters. The percentage itself is
            // raised to at least 1.
            int wordLength = (int)((SimpleRNG.GetUniform() * length * textQuotationSizePercentage) / 100).AtLeast(1).AtMost(length);


            // Generate the start index.
            int start = (SimpleRNG.UniformInt(0, length - wordLength)).AtLeast(0).AtMost(length - wordLength);


            // The start was drawn and clamped to the range 0 to length minus wordLength, so the
            // range ends within the document. With length 1000 and wordLength 37, start lies
            // between 0 and 963.
            Range range = start.RangeWithLength(wordLength);

            // A zero-length range is widened by one character: forward when it starts at 0,
            // otherwise backward, so it never leaves the document.
            if (range.Length == 0)
            {
                if (range.Start == 0)
                {
                    range = range.Start.RangeTo(range.End + 1);
                }
                else
                {
                    range = (range.Start - 1).RangeTo(range.End);
                }
            }

            // Generate the Location.
            return info.TextDocument.TextLocationForNaturalRange(range).ToLibraryLocation();
        }

        #endregion
    }
}
