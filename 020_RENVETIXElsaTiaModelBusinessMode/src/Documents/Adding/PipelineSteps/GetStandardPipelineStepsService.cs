/*
 * Registers the standard steps of the add-documents pipeline, each with a number that rises in the
 * order listed. ResolveItems is a composite step whose substeps are attached by that name with
 * their own numbers.
 */
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.Services;
using RENVETIX.ElsaTia.Model.Services;


namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.PipelineSteps
{
    internal class GetStandardPipelineStepsService : GetPipelineStepsService
    {
        protected override void InternalExecute(Parameters parameters)
        {
            parameters.AddStep(1000, new GenerateSupportedFileTypesStep());
            // The substeps resolve URLs, folders, files and existing media into single items and
            // are then validated, in the order 100 to 400.
            parameters.AddCompositeStep<ResolveItemsStepBase>(2000, "ResolveItems", subSteps => new ResolveItemsStep(subSteps));
            parameters.AddCompositeStepSubstep(100, "ResolveItems", new ResolveUrlsStep());
            parameters.AddCompositeStepSubstep(200, "ResolveItems", new ResolveFoldersStep());
            parameters.AddCompositeStepSubstep(300, "ResolveItems", new ResolveFilesStep());
            parameters.AddCompositeStepSubstep(350, "ResolveItems", new ResolveExistingMediaStep());
            parameters.AddCompositeStepSubstep(400, "ResolveItems", new ValidateResolveItemsStep());
            parameters.AddStep(2100, new ResolveShortcutsStep());
            // This step reads SupportedFileTypes, which GenerateSupportedFileTypesStep fills, so
            // that step is registered first at 1000.
            parameters.AddStep(3000, new RejectUnsupportedFilesStep());
            parameters.AddStep(3900, new ValidateAfterRejectStep());
            // From here on, steps receive identifier groups instead of single items.
            parameters.AddStep(4000, new GroupItemsStep());
            parameters.AddStep(4100, new CheckExistingStep());
            parameters.AddStep(4200, new CheckLinkedVideoStep());
            parameters.AddStep(6900, new RejectUnrecognizedFilesSteps());
            parameters.AddStep(7000, new SetDocumentNamesStep());
            parameters.AddStep(7100, new CreateModelStep());
        }
    }
}
