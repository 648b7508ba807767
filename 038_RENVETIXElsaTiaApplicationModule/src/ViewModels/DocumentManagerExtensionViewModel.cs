/*
 * This view model backs the document manager's transcript-import ribbon and makes the import
 * command follow the manager's selected document. The constructor subscribes to the manager's
 * PropertyChanged and prepares the command once. Each later SelectedItem change reassigns Document
 * and prepares the command again on the dispatcher thread.
 */
using System.ComponentModel;

using RENVETIX.ElsaTia.ApplicationModules.Managers.Documents;
using RENVETIX.ElsaTia.BusinessFramework.Multimedia;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Documents;
using RENVETIX.ElsaTia.UI.Ribbons;
using System.Windows.Controls;
using RENVETIX.ElsaTia.ApplicationModules.TranscriptImport.Views;
using RENVETIX.ElsaTia.ApplicationModules.TranscriptImport.I18N;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers.Documents;

namespace RENVETIX.ElsaTia.ApplicationModules.TranscriptImport.ViewModels
{
    public class DocumentManagerExtensionViewModel : ViewModel
    {
        DocumentsManagerViewModel ManagerViewModel;

        /// <summary>
        /// The parameterless form leaves ManagerViewModel null and subscribes to nothing.
        /// </summary>
        public DocumentManagerExtensionViewModel() { }

        public DocumentManagerExtensionViewModel(DocumentsManagerViewModel viewModel, ITranscriptImportUiServiceProvider serviceProvider,UI.TranscriptNavigation.TranscriptNavigator navigator)
            : base(viewModel.Session, serviceProvider, navigator)
        {
            ManagerViewModel = viewModel;
            this.ManagerViewModel.PropertyChanged += ManagerViewModel_PropertyChanged;

            PrepareImportCommand();
        }

        private void ManagerViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Changes to any other property are ignored.
            if (e.PropertyName == "SelectedItem")
            {
                ExecuteOnDispatcherThread(() =>
                {
                    // A selection that is not a Document, or an empty selection, sets Document to
                    // null before the command is prepared.
                    this.Document = ManagerViewModel.SelectedItem as Document;
                    PrepareImportCommand();
                });
            }
        }
    }
}
