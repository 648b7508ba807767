/*
 * Project module whose ribbon is a MainRibbon built on the module's Session, which gives the
 * ribbon its UI service.
 */
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Ribbons;

namespace RENVETIX.ElsaTia.ApplicationModules.SurveyImport
{
    public class ProjectModule : ProjectModuleBase
    {
        public override Fluent.Ribbon GetRibbon()
        {
            return new MainRibbon(Session);
        }
    }
}
