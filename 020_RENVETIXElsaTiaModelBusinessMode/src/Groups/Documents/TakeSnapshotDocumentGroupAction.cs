/*
 * Snapshots a document group into a new normal group built by a CreateNormalDocumentGroupAction.
 * CopyItemsTo adds the source group's AllEntries, not just its explicit ones, to the target's
 * ExplicitEntries.
 */
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Groups.Documents
{
    public class TakeSnapshotDocumentGroupAction : TakeSnapshotAction<DocumentGroup, Document, AddDocumentsToDocumentGroupAction>
    {
        public TakeSnapshotDocumentGroupAction(ProjectSession projectSession, DocumentGroup group):
            base(projectSession, group, new CreateNormalDocumentGroupAction(projectSession))
        {
        }

        protected override void CopyItemsTo(DocumentGroup targetGroup)
        {
            targetGroup.ExplicitEntries.AddRange(Group.AllEntries);
        }
    }
}
