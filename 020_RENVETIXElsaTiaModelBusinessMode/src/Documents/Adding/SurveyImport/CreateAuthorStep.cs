/*
 * Makes the session's current user the author of each unprocessed survey work item, and
 * CreateCodesStep later passes that author on to the tags it creates.
 */
using RENVETIX.ElsaTia.BusinessFramework.Text.Surveys;
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.SurveyImport
{
    

    /// <summary>
    /// Creates 
    /// - The author of the document
    /// </summary>
    public class CreateAuthorStep : PipelineProcessStep<AddDocumentsParameters, SurveyImportWorkItem>
    {
        public override UiString ProgressStatusText => UiStrings.CreateAuthorStep__Create_Authors.UiString();

        protected override void Execute(PipelineInstance<AddDocumentsParameters> pipelineInstance, SurveyImportWorkItem item)
        {
            // Items flagged by CheckExistingStep are left untouched, so this step assigns them no
            // Author.
            if (item.Processed) return;

            var surveyCase = item.Case;
            ProjectSession session = pipelineInstance.Parameters.Session;

            item.Author = session.CurrentUser;
        }
    }
}
