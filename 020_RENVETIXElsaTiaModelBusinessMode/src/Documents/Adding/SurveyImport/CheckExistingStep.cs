/*
 * Marks a survey import work item as already processed when the project already holds a document
 * whose name equals the case name, so later steps that check Processed skip that case.
 */
using RENVETIX.ElsaTia.BusinessFramework.Text.Surveys;
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.SurveyImport
{
    /// <summary>
    /// check if the case exists in the project
    /// </summary>
    public class CheckExistingStep : PipelineProcessStep<AddDocumentsParameters, SurveyImportWorkItem>
    {
        protected override void Execute(PipelineInstance<AddDocumentsParameters> pipelineInstance, SurveyImportWorkItem item)
        {
            // The name comparison is ordinal and case-sensitive, and the first match is enough.
            var existingDoc = pipelineInstance.Parameters.Session.Project.Documents.FirstOrDefault(d => d.Name == item.Case.Name);
            if (existingDoc != null)
            {
                item.Processed = true;
            }
        }
    }
}
