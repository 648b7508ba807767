/*
 * Empty configuration for NetworkViewNode: this class sets no key, table or column.
 */
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.Data.Mapping {
  public class NetworkViewNodeMap : System.Data.Entity.ModelConfiguration.EntityTypeConfiguration<NetworkViewNode> {
    public NetworkViewNodeMap() {
    }
  }
}
