/*
 * Configures Memo for Entity Framework with primary key Id and table Memos, leaving all other
 * mapping untouched here.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.Data.Mapping
{
	public class MemoMap : System.Data.Entity.ModelConfiguration.EntityTypeConfiguration<Memo>
	{
		public MemoMap()
		{
			// Primary Key
			HasKey(t => t.Id);

         // Table & Column Mappings
         ToTable("Memos".NlsNeutral());
		}
   }
}
