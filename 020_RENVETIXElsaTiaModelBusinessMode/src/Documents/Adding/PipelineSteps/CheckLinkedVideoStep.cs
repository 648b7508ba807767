/*
 * Adds an error to a group that asked for a linked import when none of its proposed content types
 * is supported for linking by the pipeline's linking rule.
 */
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;
using RENVETIX.ElsaTia.I18N;


namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.PipelineSteps
{
    internal class CheckLinkedVideoStep : PipelineProcessStep<AddDocumentsParameters, IdentifierGroupWorkItem>
    {
        protected override void Execute(PipelineInstance<AddDocumentsParameters> pipelineInstance, IdentifierGroupWorkItem groupItem)
        {
            if (groupItem.Status == Status.Failed)
                return;

            if (groupItem.ImportLinked == false)
                return;

            // Groups backed by an existing medium skip the check.
            if (groupItem.HasExistingMedium)
                return;

            // One supported proposed type is enough to pass, while an empty list falls through to
            // the error.
            if (groupItem.ProposedMediaContentTypes.Any(mct => pipelineInstance.Parameters.LinkingRule.SupportedForLinking(mct)))
                return;
            
            groupItem.AddError(UiStrings.CheckLinkedVideoStep__This_file_cannot_be_imported_as_a_linked_file〳Period〵.UiString());
        }
    }
}
