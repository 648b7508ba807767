/*
 * Registers one work item for each comment whose medium has content stored as an AHtml document.
 * When the item runs, MigrateMedium reads the legacy content as a thread-safe text source and
 * applies it to the comment through ModifyCommentAction within the given work unit. Null comments
 * and comments without media are skipped.
 */
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.BusinessFramework.Text.Services.Migration
{
    using RENVETIX.ElsaTia.I18N;
    using RENVETIX.ElsaTia.Model.Core;
    using RENVETIX.ElsaTia.Model.BusinessModel.Text;
    using RENVETIX.ElsaTia.Model.BusinessModel.Management.Entities;
    using RENVETIX.ElsaTia.Model.CoreModel;
    using RENVETIX.ElsaTia.Model.MediaModel;
    using RENVETIX.ElsaTia.Model.Migration;

    internal class GenerateProjectCommentsMigrationPlanService
        : GenerateProjectMigrationPlanService
    {
        protected override void ExecuteOverride(ProjectMigrationPlan parameters)
        {
            foreach (Comment comment in parameters.Session.CurrentLibrary.Comments)
            {
                if (comment?.Medium?.HasContent == true &&
                    comment.Medium.MediaType == MediaContentType.AHtmlDocument)
                {
                    var info = UiStrings.GenerateProjectCommentsMigrationPlanService__Converting_Comment.UiString();
                    // In C#, each foreach iteration has its own comment variable, so every
                    // registered item refers to its own comment.
                    parameters.RegisterItem(2000, info, workUnit => MigrateMedium(parameters.Session, comment, workUnit));
                }
            }
        }

        private static void MigrateMedium(ProjectSession session, Comment comment, WorkUnit workUnit)
        {
            // If no source can be read, the comment is left unchanged.
            var textDocumentSource = session.GetTextDocumentSource(comment.Medium, false, false);
            if (textDocumentSource == null)
            {
                return;
            }

            var source = SourceBasedTextContents.FromThreadSafeSource(textDocumentSource);

            new ModifyCommentAction(session, comment, source)
                .Execute(workUnit);
        }
    }
}
