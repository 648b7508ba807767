/*
 * Creates a new text document from an optional name, content, comment and folder. The content is
 * first saved as a new text medium. That medium then goes through the add-documents pipeline as a
 * single work item, and the first processed output document is placed in the folder and given a
 * comment. At each step that yields nothing, the action returns null instead of throwing: no
 * medium, an aborted pipeline, no processed job, or no document. It runs inside a transaction and
 * reports to the work unit's async client when there is one.
 */
using System;
using RENVETIX.ElsaTia.Common.Async;
using RENVETIX.ElsaTia.Common.Text;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.Services;
using RENVETIX.ElsaTia.Model.BusinessModel.Management.Entities;
using RENVETIX.ElsaTia.Model.BusinessModel.Text;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.Model.Text;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.MediaModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.Text
{
    public sealed class CreateNewTextDocumentParameters
    {
        public string Name { get; set; }
        public string Content { get; set; }
        public string Comment { get; set; }
        public Folder Folder { get; set; }
    }

    public class CreateNewTextDocumentAction : ProjectBusinessAction<Document, NoExecuteParameters>
    {
        private readonly CreateNewTextDocumentParameters _parameters;

        public CreateNewTextDocumentAction(ProjectSession session, CreateNewTextDocumentParameters parameters = null) :
            base(session)
        {
            // A null parameter object becomes an empty one, so every field is null and the
            // defaults apply: empty contents, the localized default name, no folder and no
            // comment.
            _parameters = parameters ?? new CreateNewTextDocumentParameters();
        }

        protected override BusinessAction.TransactionRequirementEnum TransactionRequirement =>
            BusinessAction.TransactionRequirementEnum.Requires;

        protected override Document InternalExecute(
            BusinessAction<Document, NoExecuteParameters>.BusinessActionExecuteParameters executeParameters)
        {
            ITextContents textContents;
            // Null and "" both give EmptyTextContents, while any other string, even whitespace,
            // becomes plain text. Either way the target document gets a fresh Guid.
            if (string.IsNullOrEmpty(_parameters.Content))
            {
                textContents = new EmptyTextContents
                {
                    TargetDocumentParameters = new DocumentParameters(Guid.NewGuid())
                };
            }
            else
            {
                textContents = new PlainTextContents(_parameters.Content)
                {
                    TargetDocumentParameters = new DocumentParameters(Guid.NewGuid())
                };
            }


            var medium = textContents.Save(
                Session,
                executeParameters.WorkUnit,
                MigrateTextContentsParameters.ForDocumentUsage());

            if (medium == null)
            {
                return null;
            }

            // A null or empty name falls back to a localized UI string.
            var name = string.IsNullOrEmpty(_parameters.Name) ? "CreateNewTextDocumentAction__New_Document".UiString() : _parameters.Name;

            var mediumAccessor = new MediaAccessor(Session, medium);
            var documentInstruction = new ExistingMediaWorkItem(mediumAccessor, name);

            var pipeline = PipelineDefinition<AddDocumentsParameters, LocationWorkItem, SingleDocumentWorkItem>.CreateDefinition(
                GetPipelineStepsService.Execute(Session));

            // The pipeline runs on one work item. Its client is the AsyncClient when the work unit
            // is an AsyncWorkUnit with a non-null client, and a NullWorkClient otherwise.
            var pipelineIntance = pipeline.Execute(
                new AddDocumentsParameters(
                    Session, 
                    executeParameters.WorkUnit,
                    LinkedMediaSupportRule.DefaultForNotLinked()),
                (executeParameters.WorkUnit as AsyncWorkUnit)?.AsyncClient ?? new NullWorkClient(),
                new[] {documentInstruction});

            if (pipelineIntance.IsAborted)
            {
                return null;
            }

            // Only the first output item is read. A job with any status other than Processed makes
            // the action return null.
            var job = pipelineIntance.OutputItems.FirstOrDefault();
            if (job == null || job.Status != Status.Processed)
            {
                return null;
            }

            var document = job.Document;

            if (document == null)
            {
                return null;
            }

          
            // The folder is assigned only when one is given; otherwise the document keeps whatever
            // folder it had after the pipeline.
            if (_parameters.Folder != null)
            {
                document.Folder = _parameters.Folder;
            }

            if (!string.IsNullOrEmpty(_parameters.Comment))
            {
                // The comment is added by a nested AddCommentAction that runs in the same work
                // unit.
                new AddCommentAction(Session, document, new PlainTextContents(_parameters.Comment)).Execute(executeParameters.WorkUnit);
            }
            
            return document;
        }
    }

}
