/*
 * Creates geo documents, counted by the geo share of the document distribution, without any
 * generated medium, and adds each to the result.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents;

namespace RENVETIX.ElsaTia.ApplicationModules.Developer.TestData.Generation.Documents;

internal class CreateGeoDocumentsStep : CreateDocumentsStep
{
    public override UiString ProgressStatusText => "Creating Geo Documents".NlsNeutral().UiString();
    protected override int GetTypeDistribution(DataParameters.DocumentParameters documentParameters) => documentParameters.TypeDistributionGeo;

    protected override void ExecuteIteration(PipelineInstance<PipelineParameters> pipelineInstance, Result result, MediaInformation executeData, int iteration)
    {
        // Unlike the medium-based steps, a new GIS document is created directly from the session
        // and work unit.
        CreateNewGISDocumentAction action = new (pipelineInstance.Parameters.Session);
        var document = action.Execute(pipelineInstance.Parameters.WorkUnit);
        result.Documents.Add(document);
    }
}
