using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups.Documents;
using RENVETIX.ElsaTia.Model.BusinessModel.Management.Entities;
using RENVETIX.ElsaTia.Model.BusinessModel.MediaContent;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents
{
    /// <summary>
    /// Duplicates documents: each copy gets its own copy of the medium, a name unique among the
    /// project's documents, the original's folder, document groups and comment. Quotations and
    /// their codings stay with the original.
    /// </summary>
    public class DuplicateDocumentAction : ProjectBusinessAction<List<Document>, NoExecuteParameters>
    {
        /// <summary>
        /// The documents to duplicate, in order; null entries are skipped.
        /// </summary>
        private readonly List<Document> Documents;

        public DuplicateDocumentAction(ProjectSession session, List<Document> documents)
            : base(session)
            => Documents = documents ?? new List<Document>();

        protected override TransactionRequirementEnum TransactionRequirement => TransactionRequirementEnum.Requires;

        /// <summary>
        /// Returns the copies, in the order of the originals; a document whose medium cannot be
        /// copied gets no copy.
        /// </summary>
        protected override List<Document> InternalExecute(BusinessActionExecuteParameters executeParameters)
        {
            var workUnit = executeParameters.WorkUnit;
            var helper = new ManageCodeHelper(Session, workUnit);
            var duplicates = new List<Document>();

            foreach (var document in Documents.Where(each => each?.Medium != null))
            {
                var duplicate = DuplicateDocument(document, workUnit);
                if (duplicate == null)
                {
                    continue;
                }

                helper.CopyComment(document, duplicate);
                AssignToGroups(document, duplicate, workUnit);
                duplicates.Add(duplicate);
            }

            return duplicates;
        }

        private Document DuplicateDocument(Document document, WorkUnit workUnit)
        {
            var medium = MigrateMediumAction.MediumForDocument(Session, new MediaAccessor(Session, document.Medium), GetUser, workUnit);
            if (medium == null)
            {
                return null;
            }

            var action = new CreateDocumentAction(CreateNewDocumentName(document), medium, Session)
            {
                Folder = document.Folder
            };
            return action.Execute(workUnit);
        }

        /// <summary>
        /// The name is unique across all project documents, so the copy of a document is told
        /// apart from its original by the numbered suffix.
        /// </summary>
        private string CreateNewDocumentName(Document document) =>
            new DocumentNamingRule(() => CurrentProject.Documents) { Name = document.Name }.EnsureNameToBeUnique(true);

        private void AssignToGroups(Document document, Document duplicate, WorkUnit workUnit)
        {
            foreach (var group in document.DocumentGroups.ToList())
            {
                var groupAction = new AddDocumentsToDocumentGroupAction(Session, group) { Items = new[] { duplicate } };
                groupAction.Execute(workUnit);
            }
        }

        /// <summary>
        /// The copy's content is owned by the current user.
        /// </summary>
        private User GetUser(User ignored)
            => Session.CurrentUser;
    }
}
