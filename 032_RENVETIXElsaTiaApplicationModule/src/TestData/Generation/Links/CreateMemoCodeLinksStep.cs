/*
 * Links memos to codes under the MemoCode relation category. Sources are either every project memo
 * or only result.Memos, and targets are either every project tag or only result.Codes, chosen by
 * the MemoCode link parameters' OnlyCreatedEntities flag. Links added by this step are appended to
 * result.MemoCodeLinks.
 */
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.ApplicationModules.Developer.TestData.Generation.Links
{
    class CreateMemoCodeLinksStep : CreateLinksStep<Memo, Tag>
    {
        public override UiString ProgressStatusText => "Creating Memo-Code Links".NlsNeutral().UiString();
        protected override DataParameters.LinkParameters GetLinkParameters(PipelineInstance<PipelineParameters> pipelineInstance)
        {
            return pipelineInstance.Parameters.DataParameters.Links.MemoCode;
        }
        protected override IEnumerable<Memo> GetAllSources(Result result)
        {
            return result.Project.Memos;
        }

        protected override IEnumerable<Tag> GetAllTargets(Result result)
        {
            return result.Project.Tags;
        }

        protected override IEnumerable<Memo> GetNewSources(Result result)
        {
            return result.Memos;
        }

        protected override IEnumerable<Tag> GetNewTargets(Result result)
        {
            return result.Codes;
        }

        protected override RelationCategory RelationCategory => RelationCategory.MemoCode;

        protected override void SetNewLinks(Result result, IEnumerable<Link> links)
        {
            // The sequence holds only links that were absent before this step ran.
            result.MemoCodeLinks.AddRange(links);
        }
    }
}
