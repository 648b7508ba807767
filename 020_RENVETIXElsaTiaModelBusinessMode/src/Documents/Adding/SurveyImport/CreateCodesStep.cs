/*
 * Turns the codes linked in a survey case into project tags. For every link, the code name is
 * resolved through GetOrCreateTagAction into a tag of the codes type and recorded on the work item
 * under that name. When the code has a comment, the comment is attached to the tag. Items already
 * marked processed are skipped, and the work item's Author, which CreateAuthorStep sets, is handed
 * to the tag action. All changes go through the session and work unit carried by the pipeline
 * parameters.
 */
using RENVETIX.ElsaTia.BusinessFramework.Text.Surveys;
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.BusinessModel.Tags;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.SurveyImport
{
    /// <summary>
    /// Creates the Code Files (Tag in the model)
    /// </summary>
    public class CreateCodesStep : PipelineProcessStep<AddDocumentsParameters, SurveyImportWorkItem>
    {
        public override UiString ProgressStatusText => UiStrings.CreateCodesStep__Creating_Codes〳Ellipsis〵.UiString();

        protected override void Execute(PipelineInstance<AddDocumentsParameters> pipelineInstance, SurveyImportWorkItem item)
        {
            if (item.Processed) return;

            var helper = new SurveyImportHelper();
            var surveyCase = item.Case;
            var sysAuthor = pipelineInstance.Parameters.Session.CurrentUser.Name;

            // A case with no links creates no tags and no comments.
            foreach (var link in surveyCase.Links)
            {
                string name = link.Code.Name;

                // Create the code
                Tag code = CreateTag(name, sysAuthor, item.Author, pipelineInstance.Parameters.Session, pipelineInstance.Parameters.WorkUnit);
                item.AddTag(name, code);

                // A null or empty code comment produces no comment entity on the tag.
                if (!string.IsNullOrEmpty(link.Code.Comment))
                {
                    // create the comment
                    helper.CreateComment(code, link.Code.Comment, pipelineInstance.Parameters.Session, pipelineInstance.Parameters.WorkUnit);
                }
            }
        }

        private Tag CreateTag(string codeName, string authorName, User author, ProjectSession session, WorkUnit workUnit)
        {
            GetOrCreateTagAction action = new GetOrCreateTagAction(
                session,
                codeName,
                null,
                TagType.Normal,
                BusinessModel.Tags.TagTypes.Codes,
                EffectiveType.Undefined,
                BusinessModel.Tags.EffectiveTypes.Independents,
                true,
                true)
            { Author = author };
            var code = action.Execute(workUnit);

            return code;
        }
    }
}
