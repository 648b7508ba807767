/*
 * Immutable pair of read-only lists holding the ribbon templates and ribbon tabs gathered from
 * extension providers. Entries at the same index come from the same AddRibonItems call.
 */
using System.Collections.Generic;
using RENVETIX.ElsaTia.UI.Ribbons;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Managers
{
    public struct ManagerRibbonExtensionResult
    {
        public readonly IReadOnlyList<RibbonTemplateCollection> Templates;
        public readonly IReadOnlyList<RibbonTabsCollection> RibbonTabs;

        public ManagerRibbonExtensionResult(
            IReadOnlyList<RibbonTemplateCollection> templates,
            IReadOnlyList<RibbonTabsCollection> ribbonTabs)
        {
            // Resets the struct to its default before setting both fields.
            this = new ManagerRibbonExtensionResult();
            Templates = templates;
            RibbonTabs = ribbonTabs;
        }
    }
}
