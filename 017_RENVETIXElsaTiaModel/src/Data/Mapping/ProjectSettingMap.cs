/*
 * Maps ProjectSettingValue, not a type named ProjectSetting, to the table ProjectSettings with Id
 * as its primary key.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Settings;

namespace RENVETIX.ElsaTia.Model.Data.Mapping
{
	public class ProjectSettingMap : System.Data.Entity.ModelConfiguration.EntityTypeConfiguration<ProjectSettingValue>
	{
		public ProjectSettingMap()
		{
			// Primary Key
			HasKey(t => t.Id);

         // Table & Column Mappings
         ToTable("ProjectSettings".NlsNeutral());
		}
   }
}
