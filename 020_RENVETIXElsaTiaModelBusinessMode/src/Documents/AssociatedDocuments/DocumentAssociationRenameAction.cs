/*
 * Renames a document association through the generic entity rename action, using a uniqueness rule
 * built over the project's other location tables.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using System.Linq;
using RENVETIX.ElsaTia.Model.BusinessModel.Management.Entities;
using RENVETIX.ElsaTia.Model.BusinessModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.AssociatedDocuments
{
    public class DocumentAssociationRenameAction : RenameEntityAction<LocationTable>
    {
        public DocumentAssociationRenameAction(ProjectSession projectSession, LocationTable association)
            : base(projectSession, association)
        {
        }

        protected override EntityNamingRule CreateNamingRule()
        {
            return new UniqueNamingRule(() =>
                CurrentProject.LocationTables.Where(asso => asso != Entity));
        }
    }
}
