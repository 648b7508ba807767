/*
 * Code-behind for the document-groups ribbon templates, whose content is defined in markup. The
 * manager-taking constructor wraps the manager in a ribbon view model that the templates can reach
 * through ViewModel.
 */
using RENVETIX.ElsaTia.ApplicationModules.Managers.DocumentGroups;
using RENVETIX.ElsaTia.ApplicationModules.QueryEditors.ViewModels;
using RENVETIX.ElsaTia.UI.Documents.BusinessLogic;
using RENVETIX.ElsaTia.Common;

// ReSharper disable once CheckNamespace
namespace RENVETIX.ElsaTia.ApplicationModules.QueryEditors.Services
{
    public partial class DocumentGroupsManagerRibbonTemplates : DocumentRibbonTemplatesBase
    {
        public DocumentGroupsManagerRibbonViewModel ViewModel { get; }

        /// <summary>
        /// This constructor leaves ViewModel null.
        /// </summary>
        public DocumentGroupsManagerRibbonTemplates()
        {
            InitializeComponent();
        }

        public DocumentGroupsManagerRibbonTemplates(DocumentGroupsManager manager)
        {
            Contract.RequiresNotNull(manager, "manager");
            // Assigned before InitializeComponent, so markup that reads ViewModel while loading
            // already finds it.
            ViewModel = new DocumentGroupsManagerRibbonViewModel(manager);
            InitializeComponent();
        }
    }
}
