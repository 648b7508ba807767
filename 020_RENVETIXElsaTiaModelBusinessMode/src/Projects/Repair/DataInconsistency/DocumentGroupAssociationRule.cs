/*
 * Checks both ends of each document-group membership record. A document id that is not a valid
 * document goes to one registry, and a group id that is not a valid group goes to another, each
 * with its own fix callback. Each callback clears the matching raw id through the transaction and
 * then attaches the replacement object it is given.
 */
using System;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Projects.Repair.DataInconsistency
{
    internal class DocumentGroupAssociationRule : RepairDataInconsistencyRule
    {
        #region Members

        public override void Examine (RepairDataContext context)
        {
            foreach (DocumentGroupDocument association in context.GetItems<DocumentGroupDocument> ())
            {
                if (!context.IsValidObjectId<Document> (association.DocumentId))
                {
                    context.MissingDocumentAssociations.RegisterMissingObject (association.DocumentId, association, FixDocumentAssociation);
                }

                // This is not an else branch, so a record whose document and group are both
                // invalid is registered twice, once in each registry.
                if (!context.IsValidObjectId<DocumentGroup> (association.DocumentGroupId))
                {
                    context.MissingDocumentGroupAssociations.RegisterMissingObject (association.DocumentGroupId, association, FixDocumentGroupAssociation);
                }
            }
        }

        #endregion

        #region Helper Methods

        private void FixDocumentAssociation (RENVETIX.ElsaTia.Model.Core.ProjectLibraryObject obj, Document document, RepairDataContext context)
        {
            var association = (DocumentGroupDocument) obj;

            // The stored document id is emptied through the transaction before SetDocument
            // attaches the replacement document.
            DocumentGroupDocument.Properties.DocumentIdProperty.SetValue (association, context.Transaction, Guid.Empty);
            association.SetDocument (document);
        }

        private void FixDocumentGroupAssociation (RENVETIX.ElsaTia.Model.Core.ProjectLibraryObject obj, DocumentGroup group, RepairDataContext context)
        {
            var association = (DocumentGroupDocument) obj;

            // This uses the same two-step pattern for the group end: clear the raw group id, then
            // attach the replacement group.
            DocumentGroupDocument.Properties.DocumentGroupIdProperty.SetValue (association, context.Transaction, Guid.Empty);
            association.SetDocumentGroup (group);
        }

        #endregion
    }
}
