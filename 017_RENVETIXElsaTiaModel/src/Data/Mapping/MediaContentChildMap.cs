namespace RENVETIX.ElsaTia.Model.Data.Mapping
{
   /// <summary>
   /// Sets only the key for MediaContentChild; its table name follows convention.
   /// </summary>
   public class MediaContentChildMap : System.Data.Entity.ModelConfiguration.EntityTypeConfiguration<RENVETIX.ElsaTia.Model.MediaModel.MediaContentChild>
   {
      public MediaContentChildMap()
      {
         // Primary Key
         HasKey(t => t.Id);
      }
   }
}
