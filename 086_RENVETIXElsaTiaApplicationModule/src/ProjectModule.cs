/*
 * Supplies the project's ribbon, building a new MainRibbon bound to the module's session on each
 * call.
 */
using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools
{
  public class ProjectModule : ProjectModuleBase
  {
      public override Fluent.Ribbon GetRibbon()
      {
        return new MainRibbon(Session);
      }
  }
}
