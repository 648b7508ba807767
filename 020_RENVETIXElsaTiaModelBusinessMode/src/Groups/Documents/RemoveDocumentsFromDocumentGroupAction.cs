/*
 * Removes documents from a document group by giving the generic remove-items base action its
 * document checks. Both the membership test and the removal act only on the group's
 * ExplicitEntries.
 */
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Groups.Documents
{
    public class RemoveDocumentsFromDocumentGroupAction : RemoveItemsFromGroupAction<DocumentGroup, Document>
    {
        public RemoveDocumentsFromDocumentGroupAction(ProjectSession projectSession, DocumentGroup group) : base(projectSession, group)
        {
        }

        protected override UiString ItemNotInGroupText => global::RENVETIX.ElsaTia.I18N.UiStrings.RemoveDocumentsFromDocumentGroupAction__The_document_is_not_in_the_document_group〳Period〵.UiString();

        protected override bool GroupContainsItem(Document item)
        {
            return Group.ExplicitEntries.Contains(item);
        }

        protected override bool RemoveItemFromGroup(Document item)
        {
            // The boolean from Remove goes back to the base action unchanged.
            return Group.ExplicitEntries.Remove(item);
        }
    }
}
