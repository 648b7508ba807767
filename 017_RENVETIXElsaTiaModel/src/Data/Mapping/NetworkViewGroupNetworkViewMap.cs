/*
 * Maps NetworkViewGroupNetworkView for Entity Framework, with Id as primary key and
 * NetworkViewGroupNetworkViews as table; nothing else is set.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;

namespace RENVETIX.ElsaTia.Model.Data.Mapping
{
	public class NetworkViewGroupNetworkViewMap : System.Data.Entity.ModelConfiguration.EntityTypeConfiguration<NetworkViewGroupNetworkView>
	{
		public NetworkViewGroupNetworkViewMap()
		{
			// Primary Key
			HasKey(t => t.Id);

			// Table & Column Mappings
			ToTable("NetworkViewGroupNetworkViews".NlsNeutral());
		}
   }
}
