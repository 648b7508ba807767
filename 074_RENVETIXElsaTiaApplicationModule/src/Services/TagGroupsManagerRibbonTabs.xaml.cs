using System.Windows;
using RENVETIX.ElsaTia.UI.Ribbons;

// ReSharper disable once CheckNamespace
namespace RENVETIX.ElsaTia.ApplicationModules.QueryEditors.Services
{
    public partial class TagGroupsManagerRibbonTabs : RibbonTabsCollection
    {
        public TagGroupsManagerRibbonTabs()
        {
            InitializeComponent();
        }
    }
}
