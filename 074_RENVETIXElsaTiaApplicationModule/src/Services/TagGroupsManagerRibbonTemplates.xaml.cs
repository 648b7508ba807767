using System.Windows;
using RENVETIX.ElsaTia.ApplicationModules.Managers.TagGroups;
using RENVETIX.ElsaTia.ApplicationModules.QueryEditors.ViewModels;
using RENVETIX.ElsaTia.UI.Ribbons;
using RENVETIX.ElsaTia.UI.ViewModels;
using RENVETIX.ElsaTia.Common;

// ReSharper disable once CheckNamespace
namespace RENVETIX.ElsaTia.ApplicationModules.QueryEditors.Services
{
    public partial class TagGroupsManagerRibbonTemplates : RibbonTemplateCollection
    {
        /// <summary>
        /// Null when the parameterless constructor is used.
        /// </summary>
        public TagGroupsManagerRibbonViewModel ViewModel { get; }

        public TagGroupsManagerRibbonTemplates()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A null manager is rejected before the view model is created, so ViewModel is never null
        /// on this path.
        /// </summary>
        public TagGroupsManagerRibbonTemplates(TagGroupsManager manager)
        {
            Contract.RequiresNotNull(manager, "manager");
            ViewModel = new TagGroupsManagerRibbonViewModel(manager);
            // Runs after ViewModel is set so that the XAML loaded here already finds it.
            InitializeComponent();
        }
    }
}
