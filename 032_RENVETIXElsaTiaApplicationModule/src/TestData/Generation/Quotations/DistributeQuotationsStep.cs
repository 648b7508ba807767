/*
 * Splits the requested NumberOfQuotations across content types in proportion to how many candidate
 * documents each type has. It stores the result in result.QuotationDistribution, where the
 * per-type quotation steps read their iteration counts. The candidate documents are chosen the
 * same way as in CreateQuotationsStep, so only types with documents to quote receive a share.
 */
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.ApplicationModules.Developer.TestData.Generation.Quotations
{
    using System;
    using System.Collections.Generic;

    using Common;
    using CoreFramework.WorkflowPipeline;
    using Model.CoreModel;
    using Model.MediaModel;
    using static DataParameters;

    internal class DistributeQuotationsStep : RENVETIX.ElsaTia.ApplicationModules.Developer.TestData.Generation.PipelineStep
    {
        #region Overrides of Step

        public override UiString ProgressStatusText =>
            "Distributing Quotations".NlsNeutral().UiString();

        #endregion

        #region Overrides of PipelineStep

        /// <summary>
        /// Stores the distribution before returning, and reports the sum of the six rounded counts
        /// as the step's work count.
        /// </summary>
        protected override int ExecuteWorker(PipelineInstance<PipelineParameters> pipelineInstance, Result result)
        {
            QuotationDistribution distribution = this.GetQuotationDistribution(pipelineInstance, result);

            result.QuotationDistribution = distribution;

            return distribution.TextQuotations + distribution.PdfQuotations + distribution.GraphicQuotations + distribution.AudioQuotations + distribution.VideoQuotations + distribution.GeoQuotations;
        }

        #endregion

        #region Private Methods

        private QuotationDistribution GetQuotationDistribution(PipelineInstance<PipelineParameters> pipelineInstance, Result result)
        {
            QuotationParameters parameters = pipelineInstance.Parameters.DataParameters.Quotations;

            // With zero or fewer requested quotations, every count stays 0.
            if (parameters.NumberOfQuotations <= 0)
            {
                return new QuotationDistribution();
            }


            // Documents without a medium are skipped. Medium types other than the six listed are
            // not counted.
            IEnumerable<Document> mediumDocuments = parameters.OnlyCreatedDocuments ? result.Documents : result.Project.Documents;

            var distribution = new QuotationDistribution();

            foreach (var document in mediumDocuments)
            {
                var mediaType = document.Medium?.MediaType;

                if (mediaType == null)
                {
                    continue;
                }

                if (mediaType == MediaContentType.Pdf)
                {
                    distribution.PdfQuotations++;
                }
                else if (mediaType == MediaContentType.Audio)
                {
                    distribution.AudioQuotations++;
                }
                else if (mediaType == MediaContentType.Video)
                {
                    distribution.VideoQuotations++;
                }
                else if (mediaType == MediaContentType.Graphic)
                {
                    distribution.GraphicQuotations++;
                }
                else if (mediaType == MediaContentType.Geo)
                {
                    distribution.GeoQuotations++;
                }
                else if (mediaType == MediaContentType.Text)
                {
                    distribution.TextQuotations++;
                }
            }

            // A double, so the scaling below uses floating-point division rather than integer
            // truncation.
            double numberOfQuotationSources = distribution.TextQuotations + distribution.PdfQuotations + distribution.GraphicQuotations + distribution.AudioQuotations + distribution.VideoQuotations + distribution.GeoQuotations;

            // When no document has a countable medium, the all-zero counts are returned.
            if (numberOfQuotationSources <= 0)
            {
                return distribution;
            }

            // Each type is rounded on its own, so the counts need not add up to
            // NumberOfQuotations. With 100 quotations and one document each of text, PDF and
            // audio, each type gets 33, for a total of 99. With 200 quotations, 3 text documents
            // and 1 PDF, the split is 150 and 50.
            distribution.TextQuotations = (int)((parameters.NumberOfQuotations * distribution.TextQuotations) / numberOfQuotationSources).Round();
            distribution.PdfQuotations = (int)((parameters.NumberOfQuotations * distribution.PdfQuotations) / numberOfQuotationSources).Round();
            distribution.GraphicQuotations = (int)((parameters.NumberOfQuotations * distribution.GraphicQuotations) / numberOfQuotationSources).Round();
            distribution.AudioQuotations = (int)((parameters.NumberOfQuotations * distribution.AudioQuotations) / numberOfQuotationSources).Round();
            distribution.VideoQuotations = (int)((parameters.NumberOfQuotations * distribution.VideoQuotations) / numberOfQuotationSources).Round();
            distribution.GeoQuotations = (int)((parameters.NumberOfQuotations * distribution.GeoQuotations) / numberOfQuotationSources).Round();

            return distribution;
        }

        #endregion
            
        #region Private Class: QuotationDistribution

        /// <summary>
        /// Holds document counts per type while counting, then quotation counts after scaling.
        /// </summary>
        internal class QuotationDistribution
        {
            public int TextQuotations;
            public int PdfQuotations;
            public int GraphicQuotations;
            public int AudioQuotations;
            public int VideoQuotations;
            public int GeoQuotations;
        }

        #endregion
    }
}
