/*
 * Supplies this module's ribbon, a MainRibbon bound to the module's session.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.UI;
using Fluent;

namespace RENVETIX.ElsaTia.ApplicationModules.EvernoteImporter
{
    public class ProjectModule : ProjectModuleBase
    {
        public override Ribbon GetRibbon()
        {
            return new MainRibbon(Session);
        }
    }
}
