/*
 * Gives the Layer entity its Entity Framework primary key, Id, and binds it to the table Layers.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.Data.Mapping
{
	public class LayerMap : System.Data.Entity.ModelConfiguration.EntityTypeConfiguration<Layer>
	{
		public LayerMap()
		{
			// Primary Key
			HasKey(t => t.Id);

         // Table & Column Mappings
         ToTable("Layers".NlsNeutral());
		}
	}
}
