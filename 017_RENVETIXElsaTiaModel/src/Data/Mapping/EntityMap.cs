/*
 * Internal Entity Framework mapping for Entity that sets Id as the primary key and Entities as its
 * table.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.Data.Mapping
{
	internal class EntityMap
	    : System.Data.Entity.ModelConfiguration.EntityTypeConfiguration<CoreModel.Entity>
	{
		public EntityMap()
		{
			// Primary Key
			HasKey(t => t.Id);

			// Table & Column Mappings
			ToTable("Entities".NlsNeutral());


		}
	}
}
