/*
 * Maps RelationTypeGroupRelationType for Entity Framework with Id as primary key and
 * RelationTypeGroupRelationTypes as its table; nothing more is configured.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;

namespace RENVETIX.ElsaTia.Model.Data.Mapping
{
	public class RelationTypeGroupRelationTypeMap : System.Data.Entity.ModelConfiguration.EntityTypeConfiguration<RelationTypeGroupRelationType>
	{
		public RelationTypeGroupRelationTypeMap()
		{
			// Primary Key
			HasKey(t => t.Id);

			// Table & Column Mappings
			ToTable("RelationTypeGroupRelationTypes".NlsNeutral());
		}
   }
}
