/*
 * Entity Framework mapping for the WordList type of the StopAndGo namespace, keyed on Id and
 * stored in the table WordLists.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.NaturalLanguageProcessing.StopAndGo;

namespace RENVETIX.ElsaTia.Model.Data.Mapping
{
	public class StopAndGoWordListMap : System.Data.Entity.ModelConfiguration.EntityTypeConfiguration<RENVETIX.ElsaTia.Model.NaturalLanguageProcessing.StopAndGo.WordList>
	{
		public StopAndGoWordListMap()
		{
			// Primary Key
			HasKey(t => t.Id);

         // Table & Column Mappings
         ToTable("WordLists".NlsNeutral());
		}
   }
}
