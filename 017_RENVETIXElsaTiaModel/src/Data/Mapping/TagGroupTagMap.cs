/*
 * Maps TagGroupTag for Entity Framework to the table TagGroupTags, keyed on Id; no columns or
 * relationships are configured here.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;

namespace RENVETIX.ElsaTia.Model.Data.Mapping
{
    public class TagGroupTagMap : System.Data.Entity.ModelConfiguration.EntityTypeConfiguration<TagGroupTag>
    {
        public TagGroupTagMap()
        {
            // Primary Key
            HasKey(t => t.Id);

         // Table & Column Mappings
         ToTable("TagGroupTags".NlsNeutral());
        }
   }
}
