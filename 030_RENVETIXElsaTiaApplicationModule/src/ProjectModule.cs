/*
 * Gives the host a Twitter importer ribbon bound to this module's project session.
 */
using Fluent;
using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia.ApplicationModules.TwitterImporter
{
  public class ProjectModule : ProjectModuleBase
  {
    public override Ribbon GetRibbon()
    {
      return new MainRibbon(Session);
    }
  }
}
