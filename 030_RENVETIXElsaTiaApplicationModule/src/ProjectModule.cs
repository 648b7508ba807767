using Fluent;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Ribbons;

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
