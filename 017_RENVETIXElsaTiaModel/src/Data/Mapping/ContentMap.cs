/*
 * Maps the Content entity for Entity Framework: Id is its primary key and its rows live in the
 * table Contents.
 */
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Model.Data.Mapping
{
   public class ContentMap : System.Data.Entity.ModelConfiguration.EntityTypeConfiguration<RENVETIX.ElsaTia.Model.MediaModel.Content>
   {
      public ContentMap()
      {
         // Primary Key
         HasKey(c => c.Id);

         // Table & Column Mappings
         ToTable("Contents".NlsNeutral());
      }
   }
}
