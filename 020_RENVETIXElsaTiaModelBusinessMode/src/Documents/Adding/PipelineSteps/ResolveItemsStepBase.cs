/*
 * Base for the resolve substeps. Its helper appends a new single item for a file path, setting
 * only the path, the preferred name and the linked flag.
 */
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;
using System.Collections.Generic;


namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.PipelineSteps
{
    public abstract class ResolveItemsStepBase : PipelineTransformStep<AddDocumentsParameters, LocationWorkItem, SingleDocumentWorkItem>
    {

        protected void AddSingleFileItemTo(string filePath, bool linked, List<SingleDocumentWorkItem> itemsCollection, string preferredName = null)
        {
            SingleDocumentWorkItem item = new SingleDocumentWorkItem();
            item.RequestedFilePath = filePath;
            item.PreferredName = preferredName;
            // The linked flag travels on the item to the group stage, where CheckLinkedVideoStep
            // and CreateModelStep read ImportLinked.
            item.ImportLinked = linked;
            itemsCollection.Add(item);
        }
    }
}
