/*
 * Entity Framework mapping for RelationTypeGroup that declares Id as primary key and stores rows
 * in RelationTypeGroups.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;

namespace RENVETIX.ElsaTia.Model.Data.Mapping
{
	public class RelationTypeGroupMap : System.Data.Entity.ModelConfiguration.EntityTypeConfiguration<RelationTypeGroup>
	{
		public RelationTypeGroupMap()
		{
			// Primary Key
			HasKey(t => t.Id);

			// Table & Column Mappings
			ToTable("RelationTypeGroups".NlsNeutral());
		}
   }
}
