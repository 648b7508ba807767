/*
 * Entity Framework mapping that gives DocumentGroup the primary key Id and the table
 * DocumentGroups, with no further column setup.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;

namespace RENVETIX.ElsaTia.Model.Data.Mapping
{
	public class DocumentGroupMap : System.Data.Entity.ModelConfiguration.EntityTypeConfiguration<DocumentGroup>
	{
		public DocumentGroupMap()
		{
			// Primary Key
			HasKey(t => t.Id);

         // Table & Column Mappings
         ToTable("DocumentGroups".NlsNeutral());
		}
   }
}
