/*
 * Configures how Entity Framework maps ApplicationSettingValue entities: Id is the primary key,
 * and rows are stored in the ApplicationSettings table.
 */
using System.Data.Entity.ModelConfiguration;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Settings;



namespace RENVETIX.ElsaTia.Model.Data.Mapping
{
    internal class ApplicationSettingMap : EntityTypeConfiguration<ApplicationSettingValue>
    {
        public ApplicationSettingMap()
        {
            // Primary Key
            HasKey(t => t.Id);

            // Table & Column Mappings
            ToTable("ApplicationSettings".NlsNeutral());
        }
    }
}
