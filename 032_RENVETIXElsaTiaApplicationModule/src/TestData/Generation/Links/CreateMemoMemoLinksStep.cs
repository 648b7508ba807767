/*
 * Links memos to other memos under the MemoMemo relation category. Sources and targets come from
 * the same collection, either all project memos or only result.Memos, so drawing the same memo
 * twice gives a self-link error. The base step skips that error and tries another source. The new
 * links go to result.MemoMemoLinks.
 */
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.ApplicationModules.Developer.TestData.Generation.Links
{
    class CreateMemoMemoLinksStep : CreateLinksStep<Memo, Memo>
    {
        public override UiString ProgressStatusText => "Creating Memo-Memo Links".NlsNeutral().UiString();
        protected override DataParameters.LinkParameters GetLinkParameters(PipelineInstance<PipelineParameters> pipelineInstance)
        {
            return pipelineInstance.Parameters.DataParameters.Links.MemoMemo;
        }
        protected override IEnumerable<Memo> GetAllSources(Result result)
        {
            return result.Project.Memos;
        }

        protected override IEnumerable<Memo> GetAllTargets(Result result)
        {
            return result.Project.Memos;
        }

        protected override IEnumerable<Memo> GetNewSources(Result result)
        {
            return result.Memos;
        }

        protected override IEnumerable<Memo> GetNewTargets(Result result)
        {
            return result.Memos;
        }

        protected override RelationCategory RelationCategory => RelationCategory.MemoMemo;

        protected override void SetNewLinks(Result result, IEnumerable<Link> links)
        {
            // The sequence holds only links that were absent before this step ran.
            result.MemoMemoLinks.AddRange(links);
        }
    }
}
