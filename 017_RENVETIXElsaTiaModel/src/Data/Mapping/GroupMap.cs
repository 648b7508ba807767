/*
 * Entity Framework mapping for Group: the key is Id and the table is Groups; nothing else is
 * configured here.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;

namespace RENVETIX.ElsaTia.Model.Data.Mapping
{
	public class GroupMap : System.Data.Entity.ModelConfiguration.EntityTypeConfiguration<Group>
	{
		public GroupMap()
		{
			// Primary Key
			HasKey(t => t.Id);

         // Table & Column Mappings
         ToTable("Groups".NlsNeutral());
		}
   }
}
