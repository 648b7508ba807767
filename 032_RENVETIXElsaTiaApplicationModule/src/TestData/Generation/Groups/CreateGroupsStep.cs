/*
 * Gives group steps a shared way to name a business action: generated names are tried until
 * validation passes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;
using RENVETIX.ElsaTia.Model.BusinessModel;

namespace RENVETIX.ElsaTia.ApplicationModules.Developer.TestData.Generation.Groups;

internal abstract class CreateGroupsStep : PipelineStep<object>
{
    protected static void SetName(PipelineInstance<PipelineParameters> pipelineInstance, int iteration, BusinessAction action, Action<string> setNameCallback)
    {
        IEnumerable<ValidationError> validationErrors;
        do
        {
            string name = Helpers.GenerateName();
            setNameCallback.Invoke(name);
            validationErrors = action.GetValidationErrors(pipelineInstance.Parameters.WorkUnit);
            if (validationErrors.Any() == false) return;
        } while (validationErrors.All(err => err is NameNotUniqueError));
        throw new BusinessActionValidationException(action);
    }
}
