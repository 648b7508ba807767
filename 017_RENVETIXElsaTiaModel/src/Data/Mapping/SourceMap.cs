/*
 * Maps Source with key Id to the table Sources, passing the name as a plain literal without
 * NlsNeutral.
 */
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.Data.Mapping {
  internal class SourceMap : System.Data.Entity.ModelConfiguration.EntityTypeConfiguration<CoreModel.Source> {
    public SourceMap() {
      // Primary Key
      HasKey(t => t.Id);

      // Table & Column Mappings
      ToTable("Sources");
    }
  }
}
