/*
 * Configures RelationType for Entity Framework with primary key Id and table RelationTypes.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.Data.Mapping
{
	public class RelationTypeMap : System.Data.Entity.ModelConfiguration.EntityTypeConfiguration<RelationType>
	{
		public RelationTypeMap()
		{
			// Primary Key
			HasKey(t => t.Id);

			// Table & Column Mappings
			ToTable("RelationTypes".NlsNeutral());
		}
   }
}
