/*
 * Detaches a location table row and its entries as a project business action that needs a
 * transaction. The Row setter rejects null and clears earlier validation results only when a
 * different row object is assigned. Execution clears the location, table row and document of each
 * entry, unlinks the row from its table and always reports true.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.QuotationLocation;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.AssociatedDocuments
{
    public class DeleteDocumentAssociationPointAction :
        ProjectBusinessAction<bool, NoExecuteParameters>
    {
        private LocationTableRow _Row;
        public LocationTableRow Row
        {
            get { return _Row; }
            set
            {
                Contract.RequiresNotNull(value, "value");
                // The comparison is by reference, so assigning the same row again keeps the
                // existing validation results.
                bool refChange = _Row != value;
                _Row = value;
                if (refChange)
                {
                    ClearValidationResults();
                }
            }
        }

        public DeleteDocumentAssociationPointAction(ProjectSession session, LocationTableRow row) : base(session)
        {
            this.Row = row;
        }

        protected override TransactionRequirementEnum TransactionRequirement => TransactionRequirementEnum.Requires;

        protected override bool InternalExecute(BusinessActionExecuteParameters executeParameters)
        {
            // Each entry drops all three references before the row leaves its table, so no entry
            // is left pointing at a detached row.
            foreach (var entry in this.Row.Entries)
            {
                entry.Location = null;
                entry.TableRow = null;
                entry.Document = null;
            }
            Row.Table = null;
            return true;
        }
    }
}
