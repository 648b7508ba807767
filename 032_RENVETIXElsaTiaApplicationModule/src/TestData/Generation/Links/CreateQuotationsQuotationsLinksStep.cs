/*
 * Links quotations to other quotations under the QuotationQuotation relation category. Sources and
 * targets use the same pool: either every quotation across all layers of all project documents, or
 * only result.Quotations when OnlyCreatedEntities is set. Because the pools match, self-link
 * errors can occur, and the base step skips them. New links go to result.QuotationQuotationLinks.
 */
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.ApplicationModules.Developer.TestData.Generation.Links
{
    class CreateQuotationsQuotationsLinksStep : CreateLinksStep<Quotation, Quotation>
    {
        public override UiString ProgressStatusText => "Creating Quotation-Quotation Links".NlsNeutral().UiString();

        protected override DataParameters.LinkParameters GetLinkParameters(PipelineInstance<PipelineParameters> pipelineInstance)
        {
            return pipelineInstance.Parameters.DataParameters.Links.QuotationQuotation;
        }

        protected override IEnumerable<Quotation> GetAllSources(Result result)
        {
            // The pool is flattened from documents through layers to quotations. The same query is
            // used for targets.
            return result.Project.Documents
                         .SelectMany(doc => doc.Layers)
                         .SelectMany(layer => layer.Quotations);
        }

        protected override IEnumerable<Quotation> GetAllTargets(Result result)
        {
            return result.Project.Documents
                         .SelectMany(doc => doc.Layers)
                         .SelectMany(layer => layer.Quotations);
        }

        protected override IEnumerable<Quotation> GetNewSources(Result result)
        {
            return result.Quotations;
        }

        protected override IEnumerable<Quotation> GetNewTargets(Result result)
        {
            return result.Quotations;
        }

        protected override RelationCategory RelationCategory => RelationCategory.QuotationQuotation;

        protected override void SetNewLinks(Result result, IEnumerable<Link> links)
        {
            // The sequence holds only links that were absent before this step ran.
            result.QuotationQuotationLinks.AddRange(links);
        }
    }
}
