/*
 * Entity Framework mapping for MemoGroup that sets Id as primary key and stores its rows in
 * MemoGroups.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;

namespace RENVETIX.ElsaTia.Model.Data.Mapping
{
	public class MemoGroupMap : System.Data.Entity.ModelConfiguration.EntityTypeConfiguration<MemoGroup>
	{
		public MemoGroupMap()
		{
			// Primary Key
			HasKey(t => t.Id);

         // Table & Column Mappings
         ToTable("MemoGroups".NlsNeutral());
		}
   }
}
