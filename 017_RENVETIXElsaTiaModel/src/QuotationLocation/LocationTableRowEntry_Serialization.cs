using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.QuotationLocation
{
	public partial class LocationTableRowEntry
	{
	}
}
