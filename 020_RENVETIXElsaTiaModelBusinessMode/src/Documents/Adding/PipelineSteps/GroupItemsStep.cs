/*
 * Groups single items by requested content identifier into IdentifierGroupWorkItems, one per
 * distinct dictionary key. The per-item Execute is empty, so all grouping happens in the list
 * overload.
 */
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;
using System.Collections.Generic;
using RENVETIX.ElsaTia.Model.MediaModel;


namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.PipelineSteps
{
    public class GroupItemsStep : PipelineTransformStep<AddDocumentsParameters, SingleDocumentWorkItem, IdentifierGroupWorkItem>
    {

        protected override void Execute(PipelineInstance<AddDocumentsParameters> pipelineInstance, IReadOnlyList<SingleDocumentWorkItem> items, List<IdentifierGroupWorkItem> outputItems)
        {
            Dictionary<ContentIdentifier, List<SingleDocumentWorkItem>> itemsMap = new Dictionary<ContentIdentifier, List<SingleDocumentWorkItem>>();
            foreach (SingleDocumentWorkItem item in items)
            {
                // Failed items are keyed by an identifier built from 0 and an empty byte array
                // instead of their requested one. How items share a group depends on how
                // ContentIdentifier compares as a dictionary key.
                ContentIdentifier ci = new ContentIdentifier(0, new byte[]{});
                if (item.Status != Status.Failed)
                    ci = item.RequestedContentIdentifier;

                List<SingleDocumentWorkItem> workItems;
                if (!itemsMap.TryGetValue(ci, out workItems))
                {
                    workItems = new List<SingleDocumentWorkItem>();
                    itemsMap[ci] = workItems;
                }
                workItems.Add(item);
            }

            // Each key becomes one group holding its items in input order.
            foreach (KeyValuePair<ContentIdentifier, List<SingleDocumentWorkItem>> kvp in itemsMap)
            {
                outputItems.Add(new IdentifierGroupWorkItem(kvp.Key, kvp.Value));
            }
        }

        protected override void Execute(PipelineInstance<AddDocumentsParameters> pipelineInstance, SingleDocumentWorkItem item, List<IdentifierGroupWorkItem> outputItems)
        {
            
        }
    }
}
