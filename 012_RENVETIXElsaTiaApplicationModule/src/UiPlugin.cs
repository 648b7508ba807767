/*
 * Creates a fresh ProjectModule each time the plugin is asked for a project module.
 */
using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia.ApplicationModules.EndnoteImport
{
    public class UiPlugin : UiPluginBase
    {
        public override IProjectModule InstantiateProjectModule(ProjectUiSession session)
        {
            return new ProjectModule();
        }
    }
}
