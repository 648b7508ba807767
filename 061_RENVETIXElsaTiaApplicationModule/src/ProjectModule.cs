using Fluent;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.UI;

// ReSharper disable once CheckNamespace
namespace RENVETIX.ElsaTia.ApplicationModules.SPSSExport
{
    /// <summary>
    /// Loads the module 'SPSSExport'
    /// </summary>
    public class ProjectModule : ProjectModuleBase
    {
        /// <summary>
        /// Each call builds a new ribbon bound to this module's session.
        /// </summary>
        public override Ribbon GetRibbon() => new MainRibbon(Session);
    }
}
