/*
 * Internal Entity Framework mapping that stores LocationTable entities in the LocationTables
 * table, with Id as the primary key.
 */
using RENVETIX.ElsaTia.Model.QuotationLocation;
using System.Data.Entity.ModelConfiguration;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Model.Data.Mapping
{
    internal class LocationTableMap : EntityTypeConfiguration<LocationTable>
    {
        public LocationTableMap()
        {
            HasKey(t => t.Id);
            
            ToTable("LocationTables".NlsNeutral());
        }
    }
}
