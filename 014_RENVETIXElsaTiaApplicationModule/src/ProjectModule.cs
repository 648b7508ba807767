/*
 * Supplies this project's ribbon, a MainRibbon bound to the module's session.
 */
using Fluent;
using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia.ApplicationModules.Visualization
{
    class ProjectModule : ProjectModuleBase
    {
        public override Ribbon GetRibbon()
        {
            return new MainRibbon(Session);
        }
    }
}
