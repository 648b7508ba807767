/*
 * Declares an application module that adds no members to ApplicationModuleBase.
 */
using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Legacy
{
  public class LegacyApplicationModule : ApplicationModuleBase
  {
  }
}
