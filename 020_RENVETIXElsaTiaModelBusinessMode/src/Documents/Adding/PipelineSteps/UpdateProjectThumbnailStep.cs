/*
 * Pipeline step that refreshes the project thumbnail once per batch of added documents instead of
 * once per document. The batch overload runs an UpdateProjectThumbnailAction in the pipeline's
 * work unit unless the pipeline was aborted, and the single-item overload throws.
 */
using System;
using System.Collections.Generic;
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;
using RENVETIX.ElsaTia.Model.BusinessModel.Projects;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.PipelineSteps
{
    public class UpdateProjectThumbnailStep : PipelineProcessStep<AddDocumentsParameters, SingleDocumentWorkItem>
    {
        protected override void Execute(PipelineInstance<AddDocumentsParameters> pipelineInstance, IReadOnlyList<SingleDocumentWorkItem> items)
        {
            if (pipelineInstance.IsAborted)
                return;

            var action = new UpdateProjectThumbnailAction(pipelineInstance.Parameters.Session);
            action.Execute(pipelineInstance.Parameters.WorkUnit);
        }

        protected override void Execute(PipelineInstance<AddDocumentsParameters> pipelineInstance, SingleDocumentWorkItem item)
        {
            // This step only works on whole batches, so per-item dispatch ends in an exception.
            throw new InvalidOperationException();
        }
    }
}
