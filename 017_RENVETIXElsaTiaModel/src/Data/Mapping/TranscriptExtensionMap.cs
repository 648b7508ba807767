/*
 * Sets Id as the primary key of TranscriptExtension; this class names no table and maps no
 * columns.
 */
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.Data.Mapping
{
   internal class TranscriptExtensionMap
       : System.Data.Entity.ModelConfiguration.EntityTypeConfiguration<CoreModel.TranscriptExtension>
   {
      public TranscriptExtensionMap()
      {
         // Primary Key
         HasKey(t => t.Id);
      }
   }
}
