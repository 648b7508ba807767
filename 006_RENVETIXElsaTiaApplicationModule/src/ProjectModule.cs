/*
 * Supplies the analysis MainRibbon, built with this module's session, to the UI.
 */
using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis
{
    public class ProjectModule : ProjectModuleBase
    {
        public override Fluent.Ribbon GetRibbon()
        {
            return new MainRibbon(Session);
        }
    }
}
