/*
 * Creates the configured number of document groups, one per iteration. Each group is named through
 * the base class's SetName, created by executing the action in the pipeline's work unit, and
 * appended to result.DocumentGroups. The document-filling step then reads that list, so it depends
 * on this step having run first.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups.Documents;

namespace RENVETIX.ElsaTia.ApplicationModules.Developer.TestData.Generation.Groups
{
    class CreateDocumentGroupsStep : CreateGroupsStep
    {
        public override UiString ProgressStatusText => "Creating Document Groups".NlsNeutral().UiString();

        protected override int GetIterationCount(PipelineInstance<PipelineParameters> pipelineInstance, Result result)
        {
            return pipelineInstance.Parameters.DataParameters.DocumentGroups.NumberOfGroups;
        }

        protected override void ExecuteIteration(PipelineInstance<PipelineParameters> pipelineInstance, Result result, object executeData, int iteration)
        {
            var action = new CreateNormalDocumentGroupAction(pipelineInstance.Parameters.Session);
            SetName(pipelineInstance, iteration, action, name => action.Name = name);

            var group = action.Execute(pipelineInstance.Parameters.WorkUnit);
            // Without this record the new group would not be filled with documents later.
            result.DocumentGroups.Add(group);
        }
    }
}
