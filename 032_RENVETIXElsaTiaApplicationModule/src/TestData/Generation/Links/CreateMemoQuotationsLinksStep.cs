/*
 * Links memos to quotations under the MemoQuotation relation category. Sources are every project
 * memo or only result.Memos. Targets are every quotation in every layer of every project document,
 * or only result.Quotations, depending on the MemoQuotation link parameters. Links this step adds
 * are appended to result.MemoQuotationLinks.
 */
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.ApplicationModules.Developer.TestData.Generation.Links
{
    class CreateMemoQuotationsLinksStep : CreateLinksStep<Memo, Quotation>
    {
        public override UiString ProgressStatusText => "Creating Memo-Quotation Links".NlsNeutral().UiString();

        protected override DataParameters.LinkParameters GetLinkParameters(PipelineInstance<PipelineParameters> pipelineInstance)
        {
            return pipelineInstance.Parameters.DataParameters.Links.MemoQuotation;
        }

        protected override IEnumerable<Memo> GetAllSources(Result result)
        {
            return result.Project.Memos;
        }

        protected override IEnumerable<Quotation> GetAllTargets(Result result)
        {
            // Quotations sit inside document layers, so both levels are flattened to get the full
            // target pool.
            return result.Project.Documents
                         .SelectMany(doc => doc.Layers)
                         .SelectMany(layer => layer.Quotations);
        }

        protected override IEnumerable<Memo> GetNewSources(Result result)
        {
            return result.Memos;
        }

        protected override IEnumerable<Quotation> GetNewTargets(Result result)
        {
            return result.Quotations;
        }

        protected override RelationCategory RelationCategory => RelationCategory.MemoQuotation;

        protected override void SetNewLinks(Result result, IEnumerable<Link> links)
        {
            // The sequence holds only links that were absent before this step ran.
            result.MemoQuotationLinks.AddRange(links);
        }
    }
}
