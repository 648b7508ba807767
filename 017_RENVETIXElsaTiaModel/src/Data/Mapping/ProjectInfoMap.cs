/*
 * Maps ProjectInfo to ProjectInfos and stores IsArchived in the column Archive. It links
 * ProjectInfo one-to-many to its Settings through the optional foreign key ProjectInfoId, so a
 * setting may exist without a ProjectInfo.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Settings;

namespace RENVETIX.ElsaTia.Model.Data.Mapping
{
	internal class ProjectInfoMap : System.Data.Entity.ModelConfiguration.EntityTypeConfiguration<ProjectInfo>
	{
		public ProjectInfoMap()
		{
			// Table & Column Mappings
			ToTable("ProjectInfos".NlsNeutral());

         // It was called "Archive" in past version.
         Property(pi => pi.IsArchived)
		      .HasColumnName("Archive".NlsNeutral());

		   // Navigation
         HasMany(p => p.Settings)
		      .WithOptional(s => s.ProjectInfo)
		      .HasForeignKey(p => p.ProjectInfoId);
		}
	}
}
