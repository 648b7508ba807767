/*
 * Fills each document group in the shared Result with a random selection of documents. The
 * inherited step visits result.DocumentGroups one group per iteration, and for each group builds
 * an AddDocumentsToDocumentGroupAction on the session, gives it the sampled documents and executes
 * it in the pipeline's work unit.
 */
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups.Documents;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;

namespace RENVETIX.ElsaTia.ApplicationModules.Developer.TestData.Generation.Groups
{
    class AddDocumentsToDocumentGroupsStep : AddItemsToGroupsStep<DocumentGroup>
    {
        public override UiString ProgressStatusText => "Adding Documents to Groups".NlsNeutral().UiString();

        protected override IEnumerable<DocumentGroup> GetGroups(Result result)
        {
            return result.DocumentGroups;
        }

        protected override void AddItemsToGroup(PipelineInstance<PipelineParameters> pipelineInstance, Result result, DocumentGroup group)
        {
            var action = new AddDocumentsToDocumentGroupAction(pipelineInstance.Parameters.Session, group);
            // The DocumentGroups parameters choose between all project documents and only
            // result.Documents, and set the size of the draw.
            action.Items = GetItems(result.Project.Documents, result.Documents, pipelineInstance.Parameters.DataParameters.DocumentGroups).ToArray();
            action.Execute(pipelineInstance.Parameters.WorkUnit);
        }
    }
}
