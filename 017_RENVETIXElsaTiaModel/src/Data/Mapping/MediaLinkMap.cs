/*
 * Maps MediaLink with key Id to the table MediaLink, which, unlike most tables in these mappings,
 * has a singular name.
 */
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Model.Data.Mapping
{
   public class MediaLinkMap : System.Data.Entity.ModelConfiguration.EntityTypeConfiguration<RENVETIX.ElsaTia.Model.MediaModel.MediaLink>
   {
      public MediaLinkMap()
      {
         // Primary Key
         HasKey(t => t.Id);

         // Table & Column Mappings
         ToTable("MediaLink".NlsNeutral());
      }
   }
}
