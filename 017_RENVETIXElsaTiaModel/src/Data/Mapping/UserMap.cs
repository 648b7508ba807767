/*
 * Entity Framework mapping for User: Id is the primary key and rows are stored in the table Users.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.Data.Mapping {
   public class UserMap : System.Data.Entity.ModelConfiguration.EntityTypeConfiguration<RENVETIX.ElsaTia.Model.CoreModel.User> {
      public UserMap() {
         // Primary Key
         HasKey(t => t.Id);

         // Table & Column Mappings
         ToTable("Users".NlsNeutral());
      }
   }
}
