/*
 * Internal Entity Framework configuration for Link with Id as its primary key and Links as its
 * table name.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.Data.Mapping
{
	internal class LinkMap
	    : System.Data.Entity.ModelConfiguration.EntityTypeConfiguration<CoreModel.Link>
	{
		public LinkMap()
		{
			// Primary Key
			HasKey(t => t.Id);

			// Table & Column Mappings
			ToTable("Links".NlsNeutral());
		}
	}

}
