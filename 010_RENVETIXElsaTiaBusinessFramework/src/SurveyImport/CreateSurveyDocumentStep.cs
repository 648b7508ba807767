/*
 * Turns one survey work item into a document. Execute skips items already marked processed and
 * then runs four steps in a fixed order. First it wraps the item's file as a private HyperText
 * medium, then migrates that medium to a target accessor. It then registers the target medium as a
 * media source and creates the document with its text lookup table. Each step after the first uses
 * the accessor produced by the one before it, so the order cannot change.
 */
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents;
using RENVETIX.ElsaTia.Model.BusinessModel.Html;
using RENVETIX.ElsaTia.Model.BusinessModel.MediaContent;
using RENVETIX.ElsaTia.Model.BusinessModel.SurveyImport;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using Document = RENVETIX.ElsaTia.Model.CoreModel.Document;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.SurveyImport;

namespace RENVETIX.ElsaTia.BusinessFramework.Text.SurveyImport
{
    /// <summary>
    /// Creates a new document from an AHTML file (copies the file to the HU) and updates the SurveyImportWorkItem with the newly created document.
    /// </summary>
    public class CreateSurveyDocumentStep : PipelineProcessStep<ImportParameters, SurveyImportWorkItem>
    {
        public override UiString ProgressStatusText => I18N.UiStrings.CreateSurveyDocumentStep__get_ProgressStatusText.UiString();

        protected override void Execute(PipelineInstance<ImportParameters> pipelineInstance, SurveyImportWorkItem item)
        {
            // Processed items are left untouched, so a repeated run does not create a second
            // document for the same item.
            if (item.Processed)
                return;

            var sourceAccessor = CreateSourceMediaAccessor(pipelineInstance, item);
            // Registration and document creation use this migrated accessor, never the temporary
            // source.
            var targetAccessor = CreateTargetMediaAccessor(sourceAccessor, pipelineInstance);
            RegisterMediaSource(targetAccessor, pipelineInstance, item);
            CreateDocument(targetAccessor, pipelineInstance, item);
        }

        private MediaAccessor CreateSourceMediaAccessor(PipelineInstance<ImportParameters> pipelineInstance, SurveyImportWorkItem item)
        {
            // The medium is built from the handle the temporary library returns for the item's
            // file location and is private to the current user.
            var handle = item.TemporaryLibrary.Reconcile(item.DocumentFileDefinition.Location);
            var medium =
                Medium.ForPrivateUseOn(handle, MediaContentType.HyperText, pipelineInstance.Parameters.Session.CurrentUser);
            // The extension is set to ahtml whatever the source file is named.
            medium.FileExtension = "ahtml".NlsNeutral();
            medium.Name = item.DocumentName;

            return new MediaAccessor(item.TemporaryLibrary, medium);
        }

        private MediaAccessor CreateTargetMediaAccessor(MediaAccessor sourceAccessor, PipelineInstance<ImportParameters> pipelineInstance) => new MigrateMediumAction(pipelineInstance.Parameters.Session, sourceAccessor, true, true, null).Execute(pipelineInstance.Parameters.WorkUnit);

        private void RegisterMediaSource(MediaAccessor targetAccessor, PipelineInstance<ImportParameters> pipelineInstance, SurveyImportWorkItem item)
        {
            // The library's sources are compared with the target medium using ==, so a medium that
            // is already registered does not get a duplicate source.
            if (pipelineInstance.Parameters.Session.CurrentLibrary.MediaSources.Any(ms => ms.Medium == targetAccessor.Medium))
                return;

            pipelineInstance.Parameters.Session.CurrentLibrary.AddMediaSource(new MediaSource(targetAccessor.Medium, item.ContentIdentifier, item.DocumentName));
        }

        private void CreateDocument(MediaAccessor targetAccessor, PipelineInstance<ImportParameters> pipelineInstance, SurveyImportWorkItem item)
        {
            var action = new CreateDocumentAction(item.DocumentName, targetAccessor.Medium, pipelineInstance.Parameters.Session);
            // An author is set only when the definition names one; otherwise the action keeps its
            // own default.
            if (!string.IsNullOrEmpty(item.Definition.Author))
            {
                var author = new SurveyImportHelper().GetOrCreateUser(item.Definition.Author, pipelineInstance.Parameters.Session, pipelineInstance.Parameters.WorkUnit);
                action.Author = author;
            }
            var document = action.Execute(pipelineInstance.Parameters.WorkUnit);
            // The new document is stored on the item for use by later pipeline steps.
            item.Document = document;

            // The lookup table is built after the document exists and is based on the migrated
            // medium.
            new CreateTextLookupTableAction(pipelineInstance.Parameters.Session, targetAccessor).Execute(pipelineInstance.Parameters.WorkUnit);
        }
    }
}
