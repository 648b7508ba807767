/*
 * Configures Tag for Entity Framework with Id as primary key and Tags as its table.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.Data.Mapping
{
	public class TagMap : System.Data.Entity.ModelConfiguration.EntityTypeConfiguration<Tag>
	{
		public TagMap()
		{
			// Primary Key
			HasKey(t => t.Id);

         // Table & Column Mappings
         ToTable("Tags".NlsNeutral());
		}
   }
}
