/*
 * Base for the steps that add quotations to documents of one content type. GetExecuteData chooses
 * the documents, either those created in this run or all project documents, that have a medium of
 * the step's type. ExecuteIteration cycles through them round-robin, caches per-document data on
 * first use, asks the subclass for a location and creates the quotation. Overlapping or empty
 * locations are retried up to ten times. The iteration counts that subclasses return come from
 * result.QuotationDistribution, so DistributeQuotationsStep has to run first.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Developer.TestData.Generation.Quotations
{
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;

    using RENVETIX.ElsaTia.Common.Pdf.Model;
    using RENVETIX.ElsaTia.Common.Text;
    using CoreFramework.WorkflowPipeline;
    using BusinessFramework.Multimedia.Descriptions;
    using Model.BusinessModel;
    using Model.BusinessModel.Quotations;
    using Model.BusinessModel.Text;
    using Model.CoreModel;
    using Model.MediaModel;

    using static DataParameters;
    using Model.QuotationLocation;
    using Model.TextualContentIteration;

    internal abstract class CreateQuotationsStep : PipelineStep<CreateQuotationsStep.DocumentsInfo>
    {
        protected abstract MediaContentType MediaContentType { get; }

        protected abstract Location GetLocation(PipelineInstance<PipelineParameters> pipelineInstance, Result result, Document document, CachedDocumentInfo info);




        /// <summary>
        /// Uses the same document selection and medium filter as DistributeQuotationsStep. When the
        /// set is unchanged between the two steps, a type with a positive quotation count has at
        /// least one document to cycle through.
        /// </summary>
        protected override DocumentsInfo GetExecuteData(PipelineInstance<PipelineParameters> pipelineInstance, Result result, int iterationCount)
        {
            DataParameters.QuotationParameters parameters = pipelineInstance.Parameters.DataParameters.Quotations;
            MediaContentType type = this.MediaContentType;

            IEnumerable<Document> mediumDocuments = parameters.OnlyCreatedDocuments ? result.Documents : result.Project.Documents;

            var documents =
                mediumDocuments.Where(
                    doc =>
                    doc.Medium != null && doc.Medium.MediaType == type);


            return new DocumentsInfo(documents);
        }

        /// <summary>
        /// Creates at most one quotation per iteration. Nothing is added when there are no matching
        /// documents or when all ten attempts fail with retryable errors.
        /// </summary>
        protected override void ExecuteIteration(PipelineInstance<PipelineParameters> pipelineInstance, Result result, DocumentsInfo executeData, int iteration)
        {
            DataParameters.QuotationParameters parameters = pipelineInstance.Parameters.DataParameters.Quotations;

            Document document;


            // Walks the document array in order and wraps to the start when it is exhausted. With
            // 3 documents and 7 iterations, the documents are used as 1,2,3,1,2,3,1.
            if (executeData.Documents.MoveNext())
            {
                document = (Document)executeData.Documents.Current;
            }
            else
            {
                // Reset on the array enumerator restarts from the first document. A second failed
                // MoveNext means the array is empty.
                executeData.Documents.Reset();

                if (executeData.Documents.MoveNext())
                {
                    document = (Document) executeData.Documents.Current;
                }
                else
                {
                    return;
                }
            }





            // The cache is keyed by document, so InitializeCachedDocumentInfo runs once per
            // document, however many quotations it receives.
            CachedDocumentInfo info = null;

            executeData.DocumentInfos.TryGetValue(document, out info);

            if (info == null)
            {
                info = new CachedDocumentInfo();

                // Subclasses extend this with type-specific data, such as the text document, which
                // GetLocation reads.
                this.InitializeCachedDocumentInfo(pipelineInstance, result, document, info);

                executeData.DocumentInfos.Add(document, info);
            }

            Location location = this.GetLocation(pipelineInstance, result, document, info);


            // The action is built once. Retries only replace its LocationPromise, so the layer and
            // session stay the same.
            CreateQuotationAction action = new CreateQuotationAction(pipelineInstance.Parameters.Session, info.Layer, location);

            // It may happen that we generate a quotation that overlaps with an already existing one.
            // Then we retry for some attempts, or skip this quotation.
            for (int i = 0; i < 10; i++)
            {
                // The first attempt uses the location computed above. Later attempts draw a new
                // one.
                if (i != 0)
                {
                    location = this.GetLocation(pipelineInstance, result, document, info);
                    action.LocationPromise = new LocationPromise(location);
                }


                IEnumerable<ValidationError> validationErrors = action.GetValidationErrors(pipelineInstance.Parameters.WorkUnit);

                if (!validationErrors.Any())
                {
                    Quotation quotation = action.Execute(pipelineInstance.Parameters.WorkUnit);

                    result.Quotations.Add(quotation);

                    return;
                }


                // An attempt is retried when all its errors are overlaps, or when all are
                // empty-location errors. A mix of the two kinds, or any other error, throws.
                if (!validationErrors.All(err => err is QuotationAlreadyExistsValidationError))
                {
                    // Controlled skip in case of an overlapping quotation
                    if (!validationErrors.All(err => err is EmptyLocationValidationError))
                    {
                        throw new BusinessActionValidationException(action);
                    }
                }
            }
        }

        /// <summary>
        /// Initialize the cached per-document info.
        /// </summary>
        protected virtual void InitializeCachedDocumentInfo(PipelineInstance<PipelineParameters> pipelineInstance, Result result, Document document, CachedDocumentInfo info)
        {
            info.Layer = document.DefaultLayer();
        }

        #region Private Class: DocumentsInfo

        /// <summary>
        /// Iteration state shared by all iterations of one step run. The enumerator position and
        /// the cache persist between calls.
        /// </summary>
        internal class DocumentsInfo
        {
            public readonly IEnumerator Documents;

            public readonly Dictionary<Document, CachedDocumentInfo> DocumentInfos = new Dictionary<Document, CachedDocumentInfo>();

            public DocumentsInfo(IEnumerable<Document> documents)
            {
                // Copying to an array fixes the document set when GetExecuteData runs and gives an
                // enumerator whose Reset works, which ExecuteIteration relies on to cycle.
                this.Documents = documents.ToArray().GetEnumerator();
            }
        }

        #endregion

        #region Private Class: CachedDocumentInfo

        internal class CachedDocumentInfo
        {
            /// <summary>
            /// Set by the base InitializeCachedDocumentInfo to the document's default layer. Every
            /// quotation created for the document goes on this layer.
            /// </summary>
            public Layer Layer;

            // Audio/Video
            public PresentationInfo MultimediaPresentationInfo;

            // Text
            public RENVETIX.ElsaTia.Common.Text.Analytics.Document TextDocument;

            // Graphic
            public int GraphicWidth;
            public int GraphicHeight;

            // Pdf
            public CompactPdfDocument PdfDocumentModel;
        }

        #endregion
    }
}
