/*
 * Entity Framework mapping for NetworkViewGroup: Id is the primary key and NetworkViewGroups is
 * the table.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;

namespace RENVETIX.ElsaTia.Model.Data.Mapping
{
	public class NetworkViewGroupMap : System.Data.Entity.ModelConfiguration.EntityTypeConfiguration<NetworkViewGroup>
	{
		public NetworkViewGroupMap()
		{
			// Primary Key
			HasKey(t => t.Id);

			// Table & Column Mappings
			ToTable("NetworkViewGroups".NlsNeutral());
		}
   }
}
