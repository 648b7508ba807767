/*
 * Code-behind for the document manager's ribbon templates, which exposes a
 * DocumentManagerExtensionViewModel. The two-argument constructor creates the view model before
 * InitializeComponent, so it already exists when the XAML loads. The parameterless constructor
 * loads the XAML without one.
 */
using System.Windows;
using System.Windows.Markup;
using System.Windows.Controls;
using System.ComponentModel.DataAnnotations;
using RENVETIX.ElsaTia;
using RENVETIX.ElsaTia.ApplicationModules.Common;
using RENVETIX.ElsaTia.ApplicationModules.Common.Controls;
using RENVETIX.ElsaTia.ApplicationModules.I18N;
using RENVETIX.ElsaTia.ApplicationModules.Managers.Documents;
using RENVETIX.ElsaTia.ApplicationModules.TranscriptImport.ViewModels;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Ribbons;

namespace RENVETIX.ElsaTia.ApplicationModules.TranscriptImport.Views
{
    /// <summary>
    /// Interaction logic for DocumentManagerRibbonTemplates.xaml
    /// </summary>
    public partial class DocumentManagerRibbonTemplates
    {
        public DocumentManagerRibbonTemplates()
        {
            this.InitializeComponent();
        }

        public DocumentManagerRibbonTemplates(Common.Managers.Documents.DocumentsManagerViewModel viewModel,
            UI.TranscriptNavigation.TranscriptNavigator navigator)
        {
            // The UI service comes from the session's main window; when MainWindowOrNull is null,
            // the provider is given null.
            this.ViewModel = new ViewModels.DocumentManagerExtensionViewModel(viewModel, new UserInterfaceServiceProvider(viewModel.Session.MainWindowOrNull?.UiService), navigator);
            this.InitializeComponent();
        }

        /// <summary>
        /// This is get-only and assigned only by the two-argument constructor, so it stays null
        /// after the parameterless one.
        /// </summary>
        public DocumentManagerExtensionViewModel ViewModel { get; }
    }
}
