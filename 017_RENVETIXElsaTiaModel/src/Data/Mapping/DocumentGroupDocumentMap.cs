/*
 * Entity Framework mapping for DocumentGroupDocument, keyed on Id and stored in
 * DocumentGroupDocuments; no columns or relationships are configured here.
 */
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Model.Data.Mapping
{
   public class DocumentGroupDocumentMap : System.Data.Entity.ModelConfiguration.EntityTypeConfiguration<RENVETIX.ElsaTia.Model.CoreModel.Groups.DocumentGroupDocument>
   {
      public DocumentGroupDocumentMap() {
         // Primary Key
         HasKey(t => t.Id);

         // Table & Column Mappings
         ToTable("DocumentGroupDocuments".NlsNeutral());
      }
   }
}
