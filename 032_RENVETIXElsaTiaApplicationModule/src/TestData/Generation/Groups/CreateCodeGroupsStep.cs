/*
 * Creates the configured number of code groups, one per iteration. Each group is named through the
 * base class's SetName, created by executing the action in the work unit, and recorded in
 * result.CodeGroups. The step that fills code groups reads that list, so groups must be created
 * before it runs.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups.Tags;

namespace RENVETIX.ElsaTia.ApplicationModules.Developer.TestData.Generation.Groups
{
    class CreateCodeGroupsStep : CreateGroupsStep
    {
        public override UiString ProgressStatusText => "Creating Code Groups".NlsNeutral().UiString();

        protected override int GetIterationCount(PipelineInstance<PipelineParameters> pipelineInstance, Result result)
        {
            return pipelineInstance.Parameters.DataParameters.CodeGroups.NumberOfGroups;
        }

        protected override void ExecuteIteration(PipelineInstance<PipelineParameters> pipelineInstance, Result result, object executeData, int iteration)
        {
            var action = new CreateNormalTagGroupAction(pipelineInstance.Parameters.Session);
            SetName(pipelineInstance, iteration, action, name => action.Name = name);

            var group = action.Execute(pipelineInstance.Parameters.WorkUnit);
            // Keeping the created group in Result is what makes it visible to later steps.
            result.CodeGroups.Add(group);
        }
    }
}
