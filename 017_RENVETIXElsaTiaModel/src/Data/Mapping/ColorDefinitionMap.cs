/*
 * Entity Framework configuration for ColorDefinition that makes Id the primary key and stores the
 * entity in the ColorDefinitions table.
 */
using System.Data.Entity.ModelConfiguration;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.Data.Mapping
{
    internal class ColorDefinitionMap : EntityTypeConfiguration<ColorDefinition>
    {
        public ColorDefinitionMap()
        {
            HasKey(t => t.Id);
            ToTable("ColorDefinitions".NlsNeutral());
        }
    }
}
