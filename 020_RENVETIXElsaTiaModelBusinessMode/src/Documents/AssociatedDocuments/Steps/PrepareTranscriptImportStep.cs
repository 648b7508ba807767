/*
 * Pipeline step that holds two keys into the parameters' CustomProperties, one named for a
 * document and one for timestamps, set once through its internal constructor. Its per-item Execute
 * leaves every item unchanged.
 */
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.AssociatedDocuments.Steps;

public class PrepareTranscriptImportStep : PipelineProcessStep<AddDocumentsParameters, LocationWorkItem>
{
    internal PrepareTranscriptImportStep(object documentCustomPropertyKey, object timestampsCustomPropertyKey)
    {
       DocumentCustomPropertyKey = documentCustomPropertyKey;
       TimestampsCustomPropertyKey = timestampsCustomPropertyKey;
    }

    public object DocumentCustomPropertyKey { get; }
    public object TimestampsCustomPropertyKey { get; }

    protected override void Execute(PipelineInstance<AddDocumentsParameters> pipelineInstance, LocationWorkItem item)
    {
    }
}
