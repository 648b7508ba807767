/*
 * Maps Folder for Entity Framework, declaring Id as primary key and Folders as the table it reads
 * and writes.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;

namespace RENVETIX.ElsaTia.Model.Data.Mapping
{
	public class FolderMap : System.Data.Entity.ModelConfiguration.EntityTypeConfiguration<Folder>
	{
		public FolderMap()
		{
			// Primary Key
			HasKey(t => t.Id);

         // Table & Column Mappings
         ToTable("Folders".NlsNeutral());
		}
   }
}
