/*
 * Ribbon tab collection whose tabs are declared in the XAML half of this partial class and loaded
 * when constructed.
 */
using RENVETIX.ElsaTia.UI.Framework;
using RENVETIX.ElsaTia.UI.Ribbons;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Documents
{
    public partial class StandardDocumentRibbonTabs: RibbonTabsCollection
    {
        public StandardDocumentRibbonTabs()
        {
            InitializeComponent();
        }
    }
}
