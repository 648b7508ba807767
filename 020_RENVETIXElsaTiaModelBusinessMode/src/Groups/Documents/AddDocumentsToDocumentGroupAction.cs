/*
 * Adds documents to a document group by giving the generic add-items base action its
 * document-specific membership test and insert step. Both steps work only on the group's
 * ExplicitEntries.
 */
using System;
using System.Linq;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Groups.Documents
{
    /// <summary>
    /// Action to add documents(items) to a document group.
    /// </summary>
    public class AddDocumentsToDocumentGroupAction : AddItemsToGroupAction<DocumentGroup, Document>
    {
        public AddDocumentsToDocumentGroupAction(ProjectSession projectSession, DocumentGroup group) :
            base(projectSession, group, false)
        {
        }

        /// <summary>
        /// This group-less constructor is the one CreateNormalDocumentGroupAction and
        /// DuplicateDocumentGroupAction use from CreateAddItemsAction.
        /// </summary>
        internal AddDocumentsToDocumentGroupAction(ProjectSession projectSession) : base(projectSession, null, true)
        {
        }

        protected override UiString ItemAlreadyInGroupText => global::RENVETIX.ElsaTia.I18N.UiStrings.AddDocumentsToDocumentGroupAction__The_document_is_already_in_the_document_group〳Period〵.UiString();

        protected override bool GroupContainsItem(Document item)
        {
            // Only ExplicitEntries is checked, not AllEntries, so the duplicate message applies
            // only to documents that were added explicitly.
            return Group.ExplicitEntries.Contains(item);
        }

        protected override bool AddItemToGroup(Document item)
        {
            // The boolean from Add goes back to the base action unchanged.
            return Group.ExplicitEntries.Add(item);
        }
    }
}
