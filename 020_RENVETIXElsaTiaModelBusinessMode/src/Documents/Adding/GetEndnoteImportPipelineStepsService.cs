using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.PipelineSteps;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.Services;
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding;

/// <summary>
/// Supplies the ordered steps of the reference-manager import. The numbers set the order: resolving
/// comes before rejection, names are set before the existence check, and models exist before groups
/// are flushed and created.
/// </summary>
public class GetEndnoteImportPipelineStepsService : GetPipelineStepsService
{
    protected override void InternalExecute(Parameters parameters)
    {
        // Basic steps for generating supported mime types
        parameters.AddStep(1000, new GenerateSupportedFileTypesStep());

        // Turns the library into per-record work items, which is why it must come after the
        // supported types are built and before rejection.
        parameters.AddStep(2100, new ResolveEndnoteStep());

        // Reject those which could not be found on disk or contain no path at all.
        // Also reject those, which known mime types could not be resolved for.
        parameters.AddStep(3000, new RejectUnsupportedFilesStep());

        // Generate Ids and Names for all remaining/recognized items.
        parameters.AddStep(4000, new SetEndnoteDocumentNamesStep());
        // check if document is already in the project based on name and location (original or unique id)
        parameters.AddStep(4100, new EndnoteCheckExistingStep());

        // Group the dropped items, which are successfully resolved into Medium/Document
        parameters.AddStep(4200, new GroupItemsStep());

        // Remove all unrecognized items now.
        parameters.AddStep(6900, new RejectUnrecognizedFilesSteps());

        // Generate Model for all remaining/recognized items.
        parameters.AddStep(7100, new CreateModelStep());

        // Must run after the models are created and before the groups are built, otherwise the
        // documents of this import would be removed from "RM-LastImport" again.
        parameters.AddStep(7200, new FlushLastENImportStep());

        // Add comments to the documents
        parameters.AddStep(7300, new CreateEndnoteCommentsStep());

        // Runs last, when the documents exist and the previous import's group has been emptied.
        parameters.AddStep(7400, new CreateEndnoteDocumentGroupsStep());
    }

    /// <summary>
    /// Executes all steps and returns the list of executed steps.
    /// </summary>
    /// <param name="session"></param>
    /// <returns></returns>
    public static PipelineStep[] ExecuteEndnoteSteps(ProjectSession session)
    {
        // The session must not be null.
        RENVETIX.ElsaTia.Common.Contract.RequiresNotNull(session, nameof (session));
        GetPipelineStepsService.Parameters parameters = new GetPipelineStepsService.Parameters();
        session.ExecuteMultipleProviderService<GetEndnoteImportPipelineStepsService, GetPipelineStepsService.Parameters>(parameters);
        return parameters.GetSteps();
    }
}
