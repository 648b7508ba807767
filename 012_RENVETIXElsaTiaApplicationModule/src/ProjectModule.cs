/*
 * Supplies the project's ribbon by creating a MainRibbon bound to the module's session.
 */
using Fluent;
using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia.ApplicationModules.EndnoteImport
{
    public class ProjectModule : ProjectModuleBase
    {
        public override Ribbon GetRibbon()
        {
            return new MainRibbon(Session);
        }
    }
}
