/*
 * Final guard of the resolve stage: any location item that no earlier resolve step marked as
 * processed throws, naming its concrete type, so unsupported item kinds surface instead of being
 * dropped.
 */
using System;
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.PipelineSteps;

public class ValidateResolveItemsStep : ResolveItemsStepBase
{
    protected override void Execute (PipelineInstance<AddDocumentsParameters> pipelineInstance,
        LocationWorkItem item, List<SingleDocumentWorkItem> outputItems)
    {
        if (item == null || item.IsProcessed)
            return;

        throw new NotImplementedException(string.Format("Implementation error: Handling of '{0}' items has not been implemented.".NlsNeutral(), item.GetType().FullName));
    }
}
