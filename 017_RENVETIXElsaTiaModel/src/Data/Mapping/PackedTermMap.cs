/*
 * Internal Entity Framework mapping for PackedTerm with Id as its primary key and PackedTerms as
 * its table.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Query;

namespace RENVETIX.ElsaTia.Model.Data.Mapping
{
	internal class PackedTermMap
	    : System.Data.Entity.ModelConfiguration.EntityTypeConfiguration<Query.PackedTerm>
	{
		public PackedTermMap()
		{
			// Primary Key
			HasKey(t => t.Id);

			// Table & Column Mappings
			ToTable("PackedTerms".NlsNeutral());
		}
   }
}
