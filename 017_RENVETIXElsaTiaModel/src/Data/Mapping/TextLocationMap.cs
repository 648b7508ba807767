/*
 * Maps TextLocation entities to the TextLocations table with Id as the key, and binds the four
 * anchor properties (start and end element ids and their offsets) to explicitly named columns.
 */
using RENVETIX.ElsaTia.Model.QuotationLocation;
using System.Data.Entity.ModelConfiguration;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Model.Data.Mapping
{
    public class TextLocationMap : EntityTypeConfiguration<TextLocation>
    {
        public TextLocationMap()
        {
            HasKey(t => t.Id);

            // Explicit column names keep the stored schema fixed even if these properties are
            // renamed.
            Property(t => t.StartElementId)
                .HasColumnName("StartElementId".NlsNeutral());

            Property(t => t.StartOffset)
                .HasColumnName("StartOffset".NlsNeutral());

            Property(t => t.EndElementId)
                .HasColumnName("EndElementId".NlsNeutral());

            Property(t => t.EndOffset)
                .HasColumnName("EndOffset".NlsNeutral());

            ToTable("TextLocations".NlsNeutral());
        }
    }
}
