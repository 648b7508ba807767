/*
 * Rechecks each non-failed item after the reject stage. An item whose content identifier cannot be
 * read gets an access error and an unknown media type, but its status is not set to Failed. Items
 * without a known medium must still have a requested path and at least one proposed media type, or
 * the step throws as an implementation error.
 */
using System;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.MediaModel;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.PipelineSteps;

internal class ValidateAfterRejectStep : PipelineProcessStep<AddDocumentsParameters, SingleDocumentWorkItem>
{
    protected override void Execute (PipelineInstance<AddDocumentsParameters> pipelineInstance,
        SingleDocumentWorkItem item)
    {
        if (item.Status == Status.Failed)
            return;

        ContentIdentifier? identifier = null;
        // Any exception raised while reading the identifier is handled the same way as a null
        // identifier below.
        try { identifier = item.RequestedContentIdentifier; }
        catch (Exception) { }

        if (identifier == null)
        {
            item.AddError(UiStrings.ValidateAfterRejectStep__Unable_to_the_access_document_it_may_be_blocked.UiString());
            item.MediaContentType = MediaContentType.Unknown;
            return;
        }

        if (item.KnowsMedium)
            return;

        if (item == null || string.IsNullOrWhiteSpace(item.RequestedFilePath) || 
            item.ProposedMediaContentTypes == null || !item.ProposedMediaContentTypes.Any())
        {
            throw new NotImplementedException("Implementation error: Item definition is incomplete.".NlsNeutral());
        }
    }
}
