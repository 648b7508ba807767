using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.BusinessFramework.Text.Services.Migration
{
    using RENVETIX.ElsaTia.I18N;
    using RENVETIX.ElsaTia.Model.Core;
    using RENVETIX.ElsaTia.Model.BusinessModel.Memos;
    using RENVETIX.ElsaTia.Model.BusinessModel.Text;
    using RENVETIX.ElsaTia.Model.BusinessModel.Management.Entities;
    using RENVETIX.ElsaTia.Model.CoreModel;
    using RENVETIX.ElsaTia.Model.MediaModel;
    using RENVETIX.ElsaTia.Model.Migration;

    /// <summary>
    /// Plans conversion of every memo whose medium is a legacy HTML document with content.
    /// </summary>
    internal class GenerateProjectMemosMigrationPlanService
        : GenerateProjectMigrationPlanService
    {
        protected override void ExecuteOverride(ProjectMigrationPlan parameters)
        {
            foreach (Memo memo in parameters.Session.CurrentLibrary.Memos)
            {
                if (memo?.Medium?.HasContent == true &&
                    memo.Medium.MediaType == MediaContentType.AHtmlDocument)
                {
                    var info = string.Format(UiStrings.GenerateProjectMemosMigrationPlanService__Converting_Memo〳Colon〵_〳0〵, memo.Name).UiString();
                    parameters.RegisterItem(2000, info, workUnit => MigrateMedium(parameters.Session, memo, workUnit));
                }
            }
        }

        private static void MigrateMedium(ProjectSession session, Memo memo, WorkUnit workUnit)
        {
            // Neither a default source nor a damaged document is accepted, so an unreadable
            // memo is left unconverted.
            var textDocumentSource = session.GetTextDocumentSource(memo.Medium, false, false);
            if (textDocumentSource == null)
            {
                return;
            }

            // The memo is rewritten through an action that runs in the given work unit.
            var source = SourceBasedTextContents.FromThreadSafeSource(textDocumentSource);

            new ModifyMemoAction(session, memo, source)
                .Execute(workUnit);
        }
    }
}
