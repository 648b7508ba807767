using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia.ApplicationModules.Common
{
	/// <summary>
	/// Application module of the common module; it adds nothing to the base.
	/// </summary>
	public class CommonApplicationModule : ApplicationModuleBase
	{
	}
}
