/*
 * Provides the project module; each GetRibbon call builds a new MainRibbon from this module's
 * Session.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Developer
{
    using System.Windows;
    using System.Windows.Controls;
    using Fluent;
    using RENVETIX.ElsaTia.UI;
    public class ProjectModule : ProjectModuleBase
    {
        public override Ribbon GetRibbon()
        {
            return new MainRibbon(this.Session);
        }
    }
}
