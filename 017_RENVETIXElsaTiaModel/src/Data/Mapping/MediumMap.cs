/*
 * Binds Medium to the table Media, keyed on Id, for Entity Framework; the table name is not Medium
 * plus s.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.Data.Mapping
{
	public class MediumMap : System.Data.Entity.ModelConfiguration.EntityTypeConfiguration<Medium>
	{
		public MediumMap()
		{
			// Primary Key
			HasKey(t => t.Id);

			// Table & Column Mappings
			ToTable("Media".NlsNeutral());
		}
   }
}
