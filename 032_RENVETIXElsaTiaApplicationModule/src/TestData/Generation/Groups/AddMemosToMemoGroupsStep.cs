/*
 * Fills each memo group in the shared Result with a random selection of memos. The inherited step
 * visits result.MemoGroups one group per iteration, and for each group builds an
 * AddMemosToMemoGroupAction on the session, gives it the sampled memos and executes it in the
 * pipeline's work unit.
 */
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups.Memos;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;

namespace RENVETIX.ElsaTia.ApplicationModules.Developer.TestData.Generation.Groups
{
    class AddMemosToMemoGroupsStep : AddItemsToGroupsStep<MemoGroup>
    {
        public override UiString ProgressStatusText => "Adding Memos to Groups".NlsNeutral().UiString();

        protected override IEnumerable<MemoGroup> GetGroups(Result result)
        {
            return result.MemoGroups;
        }

        protected override void AddItemsToGroup(PipelineInstance<PipelineParameters> pipelineInstance, Result result, MemoGroup group)
        {
            var action = new AddMemosToMemoGroupAction(pipelineInstance.Parameters.Session, group);
            // The MemoGroups parameters choose between all project memos and only result.Memos,
            // and set the mean number drawn.
            action.Items = GetItems(result.Project.Memos, result.Memos, pipelineInstance.Parameters.DataParameters.MemoGroups).ToArray();
            action.Execute(pipelineInstance.Parameters.WorkUnit);
        }
    }
}
