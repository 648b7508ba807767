/*
 * Maps Quotation to the table Quotations; this class sets no key for it.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.Data.Mapping
{
	public class QuotationMap : System.Data.Entity.ModelConfiguration.EntityTypeConfiguration<Quotation>
	{
		public QuotationMap()
		{
         // Table & Column Mappings
         ToTable("Quotations".NlsNeutral());
		}
	}
}
