/*
 * Code-behind for toolbar templates loaded from markup. The parameterless constructor leaves
 * ViewModel null, while the other stores the given smart-group editor view model before the markup
 * loads.
 */
using RENVETIX.ElsaTia.ApplicationModules.QueryEditors.ViewModels;
using RENVETIX.ElsaTia.UI.ToolBars;

namespace RENVETIX.ElsaTia.ApplicationModules.QueryEditors.Themes
{
    public partial class ToolbarTemplates : ToolbarTemplateCollection
    {
        private ISmartGroupEditorViewModel ViewModel { get; }

        public ToolbarTemplates()
        {
            InitializeComponent();
        }

        public ToolbarTemplates(ISmartGroupEditorViewModel viewModel)
        {
            ViewModel = viewModel;
            InitializeComponent();
        }
    }
}
