/*
 * Supplies the query editor ribbon to the host, built with this module's Session.
 */
using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia.ApplicationModules.QueryEditors
{
	public class ProjectModule : RENVETIX.ElsaTia.UI.ProjectModuleBase
	{
		public override Fluent.Ribbon GetRibbon()
		{
			return new MainRibbon(this.Session);
		}
	}
}
