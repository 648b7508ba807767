/*
 * Configures the Document entity for Entity Framework with primary key Id and table Documents;
 * nothing else is set here.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.Data.Mapping
{
	public class DocumentMap : System.Data.Entity.ModelConfiguration.EntityTypeConfiguration<Document>
	{
		public DocumentMap()
		{
			// Primary Key
			HasKey(t => t.Id);

         // Table & Column Mappings
         ToTable("Documents".NlsNeutral());
		}
   }
}
