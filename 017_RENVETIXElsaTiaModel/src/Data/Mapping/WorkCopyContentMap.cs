/*
 * Maps WorkCopyContent to WorkCopyContents with key Id and ties each row to one WorkCopy.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.Data.Mapping {
   public class WorkCopyContentMap : System.Data.Entity.ModelConfiguration.EntityTypeConfiguration<WorkCopyContent> {
      public WorkCopyContentMap() {
         // Primary Key
         HasKey(t => t.Id);

         // Table & Column Mappings
         ToTable("WorkCopyContents".NlsNeutral());
         // The relationship is required: each content needs a WorkCopy, found through WorkCopyId,
         // and appears in that WorkCopy's WorkCopyContents collection.
         HasRequired(wc => wc.WorkCopy).WithMany(w => w.WorkCopyContents).HasForeignKey(wc => wc.WorkCopyId);
      }
   }
}
