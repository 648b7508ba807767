/*
 * Turns an existing-media location item into one single item carrying its media accessor and
 * preferred name, and marks the location item processed. Other kinds of items are ignored.
 */
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;
using System.Collections.Generic;


namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.PipelineSteps
{
    public class ResolveExistingMediaStep : ResolveItemsStepBase
    {
        protected override void Execute(PipelineInstance<AddDocumentsParameters> pipelineInstance, LocationWorkItem item, List<SingleDocumentWorkItem> outputItems)
        {
            if (!(item is ExistingMediaWorkItem existingMediaItem))
                return;

            existingMediaItem.IsProcessed = true;
            SingleDocumentWorkItem singleItem = new SingleDocumentWorkItem
            {
                SourceMediaAccessor = existingMediaItem.MediaAccessor,
                PreferredName = existingMediaItem.PreferredName,
            };
            outputItems.Add(singleItem);
        }
    }
}
