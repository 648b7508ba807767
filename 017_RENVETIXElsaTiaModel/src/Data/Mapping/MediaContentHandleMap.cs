/*
 * Maps MediaContentHandle to the table MediaContentHandles with key Id and gives three properties
 * differently named columns.
 */
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Model.Data.Mapping
{
   public class MediaContentHandleMap : System.Data.Entity.ModelConfiguration.EntityTypeConfiguration<RENVETIX.ElsaTia.Model.MediaModel.MediaContentHandle>
   {
      public MediaContentHandleMap()
      {
         // Primary Key
         HasKey(t => t.Id);

         // Table & Column Mappings
         ToTable("MediaContentHandles".NlsNeutral());
         Property(t => t.Id).HasColumnName("Id".NlsNeutral());
         // ContentLocation is stored in Location, ContentsSize in ContentSize and ContentHash in
         // Hash; renaming these properties leaves the column names unchanged.
         Property(t => t.ContentLocation).HasColumnName("Location".NlsNeutral());
         Property(t => t.LocationType).HasColumnName("LocationType".NlsNeutral());
         Property(t => t.ContentsSize).HasColumnName("ContentSize".NlsNeutral());
         Property(t => t.ContentHash).HasColumnName("Hash".NlsNeutral());
      }
   }
}
