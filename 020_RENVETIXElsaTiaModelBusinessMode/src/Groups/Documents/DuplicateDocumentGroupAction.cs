/*
 * Duplicates a document group. The copy is named from the original's name through the unique
 * naming rule over the project's document groups, created without a query and added to the
 * project. CopyQuery then gives the copy the original's packed term storage.
 */
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Groups.Documents
{
    public class DuplicateDocumentGroupAction : DuplicateGroupAction<DocumentGroup, Document, AddDocumentsToDocumentGroupAction>
    {
        public DuplicateDocumentGroupAction(ProjectSession projectSession) : base(projectSession)
        {
        }

        protected override UniqueNamingRule CreateNamingRule()
        {
            return new UniqueNamingRule(() => CurrentProject.DocumentGroups);
        }

        protected override AddDocumentsToDocumentGroupAction CreateAddItemsAction()
        {
            return new AddDocumentsToDocumentGroupAction(Session);
        }

        protected override DocumentGroup CreateGroup(BusinessActionExecuteParameters executeParameters)
        {
            // Setting Rule.Name to the original's name before EnsureNameToBeUnique makes the
            // unique name derive from the original's name.
            Rule.Name = OriginalGroup.Name; 
            var group = new DocumentGroup(Rule.EnsureNameToBeUnique(true), null, CurrentUser, CurrentUser);
            CurrentProject.AddDocumentGroup(group);
            return group;
        }

        protected override void CopyQuery(Group original, DocumentGroup dupllicated)
        {
            // Only original.PackedTerm.Storage is copied, and it is applied with the session's
            // current library.
            dupllicated.SetPackedTerm(null, original.PackedTerm.Storage, Session.CurrentLibrary);
        }

    }
}
