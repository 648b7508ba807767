/*
 * Maps the StopAndGo Word type for Entity Framework to the table Words, with Id as its primary
 * key.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.NaturalLanguageProcessing.StopAndGo;

namespace RENVETIX.ElsaTia.Model.Data.Mapping
{
	public class StopAndGoWordMap : System.Data.Entity.ModelConfiguration.EntityTypeConfiguration<RENVETIX.ElsaTia.Model.NaturalLanguageProcessing.StopAndGo.Word>
	{
		public StopAndGoWordMap()
		{
			// Primary Key
			HasKey(t => t.Id);

         // Table & Column Mappings
         ToTable("Words".NlsNeutral());
		}
   }
}
