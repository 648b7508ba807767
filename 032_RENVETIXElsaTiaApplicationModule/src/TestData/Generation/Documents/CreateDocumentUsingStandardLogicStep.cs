/*
 * Turns one generated medium per iteration into a document by running the standard add-documents
 * pipeline on it, then records that document in the result. Subclasses only choose which medium
 * list to draw from.
 */
using System.Linq;
using RENVETIX.ElsaTia.ApplicationModules.Developer.TestData.Generation.Media;
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.Services;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.ApplicationModules.Developer.TestData.Generation.Documents;

internal abstract class CreateDocumentUsingStandardLogicStep : CreateDocumentsStep
{
    protected abstract MediumProvider GetMedium(Result result, int iteration);
    protected override void ExecuteIteration(PipelineInstance<PipelineParameters> pipelineInstance, Result result, MediaInformation executeData, int iteration)
    {
        // The medium supplies a location work item bound to the session; it is the only input of
        // the inner pipeline.
        var locationWorkItem = this.GetMedium(result, iteration).GetLocationWorkItem(pipelineInstance.Parameters.Session);
        var locationWorkItems = new[] { locationWorkItem };
        var linkedMediaSupportRule = LinkedMediaSupportRule.DefaultForNotLinked();
        var definition = PipelineDefinition<AddDocumentsParameters, LocationWorkItem, SingleDocumentWorkItem>.CreateDefinition(GetPipelineStepsService.Execute(pipelineInstance.Parameters.Session));
        var parameters = new AddDocumentsParameters(pipelineInstance.Parameters.Session, pipelineInstance.Parameters.WorkUnit, linkedMediaSupportRule);
        // With one location in, the first output item carries the document created for this
        // iteration.
        Document document = definition.Execute(parameters, null, locationWorkItems).OutputItems.First().Document;
        result.Documents.Add(document);
    }
}
