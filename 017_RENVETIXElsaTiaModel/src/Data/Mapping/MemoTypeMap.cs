/*
 * Entity Framework mapping that keys MemoType on Id and stores it in the table MemoTypes.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.Data.Mapping
{
	public class MemoTypeMap : System.Data.Entity.ModelConfiguration.EntityTypeConfiguration<MemoType>
	{
		public MemoTypeMap()
		{
			// Primary Key
			HasKey(t => t.Id);

         // Table & Column Mappings
         ToTable("MemoTypes".NlsNeutral());
		}
   }
}
