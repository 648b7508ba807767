/*
 * Project module that supplies a new MainRibbon, built with the module's Session, each time its
 * ribbon is requested.
 */
using RENVETIX.ElsaTia.UI;
using Fluent;
using System.Diagnostics.CodeAnalysis;

namespace RENVETIX.ElsaTia.ApplicationModules.ExportCommentsImport
{
    [ExcludeFromCodeCoverage]
    public class ProjectModule : ProjectModuleBase
    {
        public override Ribbon GetRibbon()
        {
            return new MainRibbon(Session);
        }
    }
}
