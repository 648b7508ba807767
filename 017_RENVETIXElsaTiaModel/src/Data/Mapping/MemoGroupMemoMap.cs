/*
 * Maps MemoGroupMemo for Entity Framework to the table MemoGroupMemos with Id as primary key;
 * nothing else is configured.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;

namespace RENVETIX.ElsaTia.Model.Data.Mapping
{
	public class MemoGroupMemoMap : System.Data.Entity.ModelConfiguration.EntityTypeConfiguration<MemoGroupMemo>
	{
		public MemoGroupMemoMap()
		{
			// Primary Key
			HasKey(t => t.Id);

         // Table & Column Mappings
         ToTable("MemoGroupMemos".NlsNeutral());
		}
   }
}
