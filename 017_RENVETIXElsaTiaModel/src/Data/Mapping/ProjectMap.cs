/*
 * Entity Framework mapping for Project: primary key Id, table Projects, and no other configuration
 * here.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.Data.Mapping
{
	public class ProjectMap : System.Data.Entity.ModelConfiguration.EntityTypeConfiguration<Project>
	{
		public ProjectMap()
		{
			// Primary Key
			HasKey(t => t.Id);

			// Table & Column Mappings
			ToTable("Projects".NlsNeutral());
		}
   }
}
