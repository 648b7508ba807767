/*
 * Test-data pipeline step that links codes, typed as Tag, to memos under the CodeMemo relation
 * category. The generic CreateLinksStep base does the linking. This subclass supplies the link
 * settings, the project's full tag and memo sets, the tags and memos created in this run, and the
 * place where produced links are stored.
 */
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.ApplicationModules.Developer.TestData.Generation.Links
{
    internal class CreateCodeMemoLinksStep : CreateLinksStep<Tag, Memo>
    {
        #region Overrides of Step<Result,PipelineParameters>

        public override UiString ProgressStatusText
        {
            get { return "Creating Code-Memo Links".NlsNeutral().UiString(); }
        }

        #endregion

        #region Overrides of CreateLinksStep<Tag,Memo>

        protected override DataParameters.LinkParameters GetLinkParameters(PipelineInstance<PipelineParameters> pipelineInstance)
        {
            // The settings come from the MemoCode entry, which names the pair in the reverse order
            // of this step.
            return pipelineInstance.Parameters.DataParameters.Links.MemoCode;
        }

        protected override IEnumerable<Tag> GetAllSources(Result result)
        {
            return result.Project.Tags;
        }

        protected override IEnumerable<Memo> GetAllTargets(Result result)
        {
            return result.Project.Memos;
        }

        protected override IEnumerable<Tag> GetNewSources(Result result)
        {
            // The new sources are the codes generated in this run, not the whole tag set from
            // GetAllSources.
            return result.Codes;
        }

        protected override IEnumerable<Memo> GetNewTargets(Result result)
        {
            return result.Memos;
        }

        protected override RelationCategory RelationCategory
        {
            get { return RelationCategory.CodeMemo; }
        }

        protected override void SetNewLinks(Result result, IEnumerable<Link> links)
        {
            // AddRange appends, so links already in MemoCodeLinks are kept.
            result.MemoCodeLinks.AddRange(links);
        }

        #endregion
    }
}
