using System;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Data;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Internals;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Projects
{
    public class UpdateProjectThumbnailAction : ProjectBusinessAction<bool, NoExecuteParameters>
    {
        private IEnumerable<Document> _Documents;

        /// <summary>
        /// If this is not set, we use the ordered list of all documents as the thumbnail source
        /// </summary>
        public IEnumerable<Document> Documents
        {
            get => _Documents;
            set
            {
                // Compared by reference, so assigning an equal but different collection still
                // clears the validation results; reassigning the same instance keeps them.
                var needToClearValidationResults = _Documents != value;
                _Documents = value;
                if (needToClearValidationResults)
                {
                    ClearValidationResults();
                }
            }
        }

        public UpdateProjectThumbnailAction(ProjectSession session)
            : base(session)
        {}

        public UpdateProjectThumbnailAction(ProjectSession session, IEnumerable<Document> documents)
            :this(session)
        {
            Documents = documents;
        }

        protected override TransactionRequirementEnum TransactionRequirement
        {
            get { return TransactionRequirementEnum.Supports; }
        }

        protected override bool InternalExecute(BusinessActionExecuteParameters executeParameters)
        {
            var projectInfo = Session.ApplicationSession.LocalLibrary.GetProjectInfo(Session.CurrentLibrary.Uuid);
            // A missing project info is treated like a project with no thumbnail yet.
            var documentsToUse = GetDocumentsForPreviewInfo(projectInfo?.GetProjectPreviewInfo());
            if (documentsToUse == null)
            {
                //the documents to use are still the same that the previous preview info had
                return false;
            }

            // Empty only when the project has no documents, because every other path falls back to
            // the project's documents.
            if (!documentsToUse.Any())
            {
                Session.CurrentLibrary.ProjectPreviewInfoToSave = new ValueHolder<ProjectInfo.ProjectPreviewInfo>(null); //delete stored thumbnail
            }
            else
            {
                //regenerate the thumbnail
                var generateAction = new GenerateProjectThumbnailAction(Session, documentsToUse);
                var newPreviewInfo = generateAction.Execute(executeParameters.WorkUnit);
                Session.CurrentLibrary.ProjectPreviewInfoToSave = new ValueHolder<ProjectInfo.ProjectPreviewInfo>(newPreviewInfo);
            }

            // True means a new preview value was queued for saving; false means it was left
            // unchanged.
            return true;
        }

        private IEnumerable<Document> GetDocumentsForPreviewInfo(ProjectInfo.ProjectPreviewInfo previewInfo)
        {
            var documentsInProject = Documents ?? new Document[] { };
            documentsInProject = documentsInProject.Where(doc => Session.Project.Documents.Contains(doc)); //this re-checking is needed because entities can get new IDs while the business action is executed a second time

            if (previewInfo == null)
            {
                //there is no thumbnail yet, so we need to use a new list of suitable documents
                if (!documentsInProject.Any())
                {
                    documentsInProject = Session.Project.Documents.OrderBy(d => d.Number);
                }

                return documentsInProject.ToArray();
            }

            //if another documents list was specified, use that list
            if (documentsInProject.Any())
            {
                return documentsInProject;
            }

            // Stored ids with no matching project document are dropped, and the stored order is
            // kept.
            var previewDocuments = previewInfo.DocumentIds.Select(id => Session.Project.Documents.FirstOrDefault(doc => doc.Id == id)).ExceptNulls().ToArray();
            // Null is returned only when every stored document still exists and the stored set is
            // full; a deleted document drops the count below the maximum and forces regeneration.
            if (previewDocuments.Count() == GenerateProjectThumbnailAction.MaximumNumberOfDocumentThumbnails)
            {
                return null; //we need to return null in this case to indicate that nothing has to be done
            }

            //not all preview documents are added yet, so we add them until the maximum is reached
            documentsInProject = previewDocuments;
            // Stored preview documents keep their leading places; the rest follow by Number.
            documentsInProject = documentsInProject.Concat(Session.Project.Documents.Where(doc => !previewDocuments.Contains(doc)).OrderBy(d => d.Number));

            return documentsInProject.ToArray();
        }
    }
}
