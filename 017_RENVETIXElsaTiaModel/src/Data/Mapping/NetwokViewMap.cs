/*
 * Maps NetworkView to the table NetworkViews; no key is declared in this class.
 */
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Model.Data.Mapping
{
	public class NetwokViewMap : System.Data.Entity.ModelConfiguration.EntityTypeConfiguration<RENVETIX.ElsaTia.Model.CoreModel.NetworkView>
	{
		public NetwokViewMap()
		{
			ToTable("NetworkViews".NlsNeutral());
		}
	}
}
