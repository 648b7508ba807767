using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia.ApplicationModules.Common
{
	/// <summary>
	/// Project module of the common module; it adds no ribbon of its own.
	/// </summary>
	public class CommonProjectModule : ProjectModuleBase
	{
	}
}
