/*
 * Supplies the ordered pipeline steps for importing transcript files. Each step is registered with
 * a numeric position. GetTranscriptSteps runs this service through the session against one shared
 * Parameters object and returns the steps it collected. TimestampsPropertyKey is an identity key
 * that steps can use to store timestamps.
 */
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.AssociatedDocuments.Steps;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding;
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;
using RENVETIX.ElsaTia.Common;
using CoreModel = RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.PipelineSteps;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.Services;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.AssociatedDocuments;

#pragma warning disable CS1591 // XML type doc comment missing

public class GetTranscriptImportPipelineStepsService : GetPipelineStepsService
{
  protected override void InternalExecute(Parameters parameters)
  {
    parameters.AddStep(1000.0, new GenerateSupportedTranscriptFileTypesStep());
    // Creates a composite step whose substeps are gathered under the name "ResolveItems". The
    // substeps below must use exactly this name to be attached to it.
    parameters.AddCompositeStep<ResolveItemsStepBase>(2000.0, "ResolveItems".NlsNeutral(),
      subSteps => new ResolveItemsStep(subSteps));
    // Substep positions (300, 400) order the substeps within the composite, not the outer
    // pipeline.
    parameters.AddCompositeStepSubstep(300.0, "ResolveItems".NlsNeutral(),
      new ResolveTranscriptFilesStep());
    parameters.AddCompositeStepSubstep(400.0, "ResolveItems".NlsNeutral(), new ValidateResolveItemsStep());
    parameters.AddStep(2100.0, new ResolveShortcutsStep());
    parameters.AddStep(3000.0, new RejectTranscriptUnsuportedFileStep());
    parameters.AddStep(3900.0, new ValidateAfterRejectStep());
    parameters.AddStep(4000.0, new GroupItemsStep());
    parameters.AddStep(4100.0, new CheckExistingStep());
    parameters.AddStep(6900.0, new RejectUnrecognizedFilesSteps());
    parameters.AddStep(7000.0, new SetDocumentNamesStep());
    parameters.AddStep(7100.0, new CreateModelStep());
  }

  public static PipelineStep[] GetTranscriptSteps(Core.ProjectSession session)
  {
    // A null session throws here, before any parameters are built.
    session.RequiresNotNull(nameof(session));
    var parameters = new GetPipelineStepsService.Parameters();

    session.ExecuteMultipleProviderService<GetTranscriptImportPipelineStepsService,
      GetPipelineStepsService.Parameters>(parameters);

    return parameters.GetSteps();
  }

  /// <summary>
  /// Compared by reference, so only this instance finds the stored value.
  /// </summary>
  public static readonly object TimestampsPropertyKey = new object();
}

#pragma warning restore CS1591 // XML type doc comment missing
