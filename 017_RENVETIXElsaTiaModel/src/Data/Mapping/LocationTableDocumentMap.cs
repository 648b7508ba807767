/*
 * Registers the Entity Framework mapping that stores LocationTableDocument entities in the
 * LocationTableDocuments table, keyed by their Id property.
 */
using RENVETIX.ElsaTia.Model.QuotationLocation;
using System.Data.Entity.ModelConfiguration;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Model.Data.Mapping
{
    public class LocationTableDocumentMap : EntityTypeConfiguration<LocationTableDocument>
    {
        public LocationTableDocumentMap()
        {
            HasKey(t => t.Id);
            
            ToTable("LocationTableDocuments".NlsNeutral());
        }
    }
}
