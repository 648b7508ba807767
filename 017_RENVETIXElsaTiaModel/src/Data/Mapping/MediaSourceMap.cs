/*
 * Entity Framework mapping for MediaSource: Id is the primary key and the rows are stored in
 * MediaSources.
 */
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Model.Data.Mapping
{
   public class MediaSourceMap : System.Data.Entity.ModelConfiguration.EntityTypeConfiguration<RENVETIX.ElsaTia.Model.MediaModel.MediaSource>
   {
      public MediaSourceMap()
      {
         // Primary Key
         HasKey(t => t.Id);
         ToTable("MediaSources".NlsNeutral());
      }
   }
}
