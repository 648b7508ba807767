/*
 * Fills each code group in the shared Result with a random selection of codes. The inherited step
 * visits result.CodeGroups one group per iteration, and for each group builds an
 * AddTagsToTagGroupAction on the session, hands it the sampled codes and executes it in the
 * pipeline's work unit.
 */
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups.Tags;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;

namespace RENVETIX.ElsaTia.ApplicationModules.Developer.TestData.Generation.Groups
{
    class AddCodesToCodeGroupsStep : AddItemsToGroupsStep<TagGroup>
    {
        public override UiString ProgressStatusText => "Adding Codes to Groups".NlsNeutral().UiString();

        protected override IEnumerable<TagGroup> GetGroups(Result result)
        {
            return result.CodeGroups;
        }

        protected override void AddItemsToGroup(PipelineInstance<PipelineParameters> pipelineInstance, Result result, TagGroup group)
        {
            var action = new AddTagsToTagGroupAction(pipelineInstance.Parameters.Session, group);
            // The CodeGroups parameters decide whether codes are drawn from every project tag or
            // only from result.Codes, and how many to draw.
            action.Items = GetItems(result.Project.Tags, result.Codes, pipelineInstance.Parameters.DataParameters.CodeGroups).ToArray();
            action.Execute(pipelineInstance.Parameters.WorkUnit);
        }
    }
}
