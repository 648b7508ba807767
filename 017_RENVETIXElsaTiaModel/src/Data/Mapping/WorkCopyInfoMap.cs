using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.Data.Mapping {
   /// <summary>
   /// Maps WorkCopyInfo to the WorkCopys table, keyed by Id.
   /// </summary>
   public class WorkCopyInfoMap : System.Data.Entity.ModelConfiguration.EntityTypeConfiguration<WorkCopyInfo> {
      public WorkCopyInfoMap() {
         HasKey(wc => wc.Id);

         Ignore(p => p.WorkCopyType); // ignore it, because need to be persisted in type property in the derived classes directly

         ToTable("WorkCopys".NlsNeutral());
      }
   }
}
