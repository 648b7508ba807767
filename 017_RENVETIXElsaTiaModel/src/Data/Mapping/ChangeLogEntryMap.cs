/*
 * Entity Framework configuration for ChangeLogEntry that declares only Id as its primary key and
 * leaves everything else to conventions.
 */
using System.Data.Entity.ModelConfiguration;

using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.Data.Mapping
{
    public class ChangeLogEntryMap : EntityTypeConfiguration<ChangeLogEntry>
    {
        public ChangeLogEntryMap()
        {
            HasKey(t => t.Id);
        }
    }
}
