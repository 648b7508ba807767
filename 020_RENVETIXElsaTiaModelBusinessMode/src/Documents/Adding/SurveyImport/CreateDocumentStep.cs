/*
 * Turns one survey case into a project document. When the case's file exists, its path is stored
 * in a field, and a media import runs whose copy callback reads that field. A document is then
 * created from the resulting medium and stored on the work item, where later steps read it. The
 * case comment, if any, is attached to the new document.
 */
using System.IO;
using RENVETIX.ElsaTia.BusinessFramework.Text.Surveys;
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.MediaContent;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.SurveyImport;

public class CreateDocumentStep : PipelineProcessStep<AddDocumentsParameters, SurveyImportWorkItem>
{
    private string SourcePath;

    protected override void Execute(PipelineInstance<AddDocumentsParameters> pipelineInstance, SurveyImportWorkItem item)
    {
        if (item.Processed)
        {
            return;
        }

        SurveyCase surveyCase = item.Case;
        string sourcePath = surveyCase.FilePath;
        if (!File.Exists(sourcePath))
        {
            return;
        }

        // CopyToLibrary reads this field when the import invokes it, so it must be set before the
        // migration call below.
        this.SourcePath = sourcePath;

        var session = pipelineInstance.Parameters.Session;
        var workUnit = pipelineInstance.Parameters.WorkUnit;

        var mediaImportComponent = new MediaImportComponent(this.CopyToLibrary);
        var accessor = MigrateMediumAction.MigrateAText30MediumFor(session, workUnit, true,
            mediaImportComponent,  surveyCase.Name);
        // With no accessor, item.Document stays as it was, and later steps that need a document
        // skip this item.
        if (accessor != null)
        {
            Medium medium = accessor.Medium;
            var documentAction = new CreateDocumentAction(surveyCase.Name, medium, session);
            var document = documentAction.Execute(workUnit);
            if (!string.IsNullOrEmpty(surveyCase.Comment))
            {
                var helper = new SurveyImportHelper();
                helper.CreateComment(document, surveyCase.Comment, session, workUnit);
            }

            item.Document = document;
        }
    }

    public void CopyToLibrary(FileInfo targetFile)
    {
        // File.Copy without an overwrite flag throws if the target file already exists.
        File.Copy(SourcePath, targetFile.FullName);
    }

    public override UiString ProgressStatusText => UiStrings.CreateDocumentStep__Create_Documents.UiString();
}
