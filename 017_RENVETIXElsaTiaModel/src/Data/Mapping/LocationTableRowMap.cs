/*
 * Internal Entity Framework mapping that stores LocationTableRow entities in the LocationTableRows
 * table, with Id as the primary key.
 */
using RENVETIX.ElsaTia.Model.QuotationLocation;
using System.Data.Entity.ModelConfiguration;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Model.Data.Mapping
{
    internal class LocationTableRowMap : EntityTypeConfiguration<LocationTableRow>
    {
        public LocationTableRowMap()
        {
            HasKey(t => t.Id);
            
            ToTable("LocationTableRows".NlsNeutral());
        }
    }
}
