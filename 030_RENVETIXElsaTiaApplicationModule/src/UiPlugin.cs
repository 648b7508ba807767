using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia.ApplicationModules.TwitterImporter
{
  public class UiPlugin : UiPluginBase
  {
    /// <summary>
    /// Creates a fresh module for every project session.
    /// </summary>
    public override IProjectModule InstantiateProjectModule(ProjectUiSession session)
    {
      return new ProjectModule();
    }
  }
}
