/*
 * Creates the configured number of codes for generated test data, one per pipeline iteration, each
 * with a freshly generated name, and adds every created code tag to the shared result.
 */
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Coding;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.ApplicationModules.Developer.TestData.Generation.Codes;

internal class CreateCodesStep : PipelineStep<object>
{
    public override UiString ProgressStatusText => "Creating Codes".NlsNeutral().UiString();
    protected override int GetIterationCount(PipelineInstance<PipelineParameters> pipelineInstance, Result result) => pipelineInstance.Parameters.DataParameters.Codes.NumberOfCodes;

    protected override void ExecuteIteration(PipelineInstance<PipelineParameters> pipelineInstance, Result result, object executeData, int iteration)
    {
        // The loop keeps drawing new names while every validation error concerns the name; any
        // other error ends it and is thrown below.
        CreateFreeCodesAction action = new (pipelineInstance.Parameters.Session);
        IEnumerable<ValidationError> validationErrors;
        do
        {
            string codeName = Helpers.GenerateName();
            action.CodeNames = new[] { codeName };
            validationErrors = action.GetValidationErrors(pipelineInstance.Parameters.WorkUnit);
            if (validationErrors.Any() == false) break;
        } while (validationErrors.All(err => err is InvalidCodeNameError or NameNotUniqueError));
        if (validationErrors.Any()) throw new BusinessActionValidationException(action);
        // Execute returns the created tags; with a single name given, only the first is kept.
        Tag code = action.Execute(pipelineInstance.Parameters.WorkUnit).First();
        result.Codes.Add(code);
    }
}
