/*
 * Entity Framework mapping for TagGroup: Id is the primary key and TagGroups is the table it maps
 * to.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;

namespace RENVETIX.ElsaTia.Model.Data.Mapping
{
    public class TagGroupMap : System.Data.Entity.ModelConfiguration.EntityTypeConfiguration<TagGroup>
    {
        public TagGroupMap()
        {
            // Primary Key
            HasKey(t => t.Id);

         // Table & Column Mappings
         ToTable("TagGroups".NlsNeutral());
        }
   }
}
