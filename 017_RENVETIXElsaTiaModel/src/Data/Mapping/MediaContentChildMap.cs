using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Model.Data.Mapping
{
   /// <summary>
   /// Table and key of MediaContentChild; the table is named MediaContentChilds, as the schema
   /// creates it (the pluralizing convention would give another name).
   /// </summary>
   public class MediaContentChildMap : System.Data.Entity.ModelConfiguration.EntityTypeConfiguration<RENVETIX.ElsaTia.Model.MediaModel.MediaContentChild>
   {
      public MediaContentChildMap()
      {
         // Primary Key
         HasKey(t => t.Id);

         ToTable("MediaContentChilds".NlsNeutral());
      }
   }
}
