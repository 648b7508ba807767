/*
 * Plugin entry point that returns a new ProjectModule for every project session passed in, without
 * using the session itself.
 */
using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia.ApplicationModules.SPSSExport
{
    public class UiPlugin : UiPluginBase
    {
        #region IUiPlugin implementation

        public override IProjectModule InstantiateProjectModule(ProjectUiSession session)
        {
            return new ProjectModule();
        }

        #endregion
    }
}
