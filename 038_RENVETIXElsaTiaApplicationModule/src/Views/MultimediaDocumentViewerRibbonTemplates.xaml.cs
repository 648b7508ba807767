/*
 * Code-behind for the multimedia viewer's ribbon templates. It builds a
 * MultimediaHostExtensionViewModel from the host, the host's UI service and the navigator. Gallery
 * selections are then forwarded to that view model as transcript changes.
 */
using System.Windows;
using System.Windows.Controls;

using Fluent;

using RENVETIX.ElsaTia.ApplicationModules.TranscriptImport.ViewModels;
using RENVETIX.ElsaTia.BusinessFramework.Multimedia;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Documents;
using RENVETIX.ElsaTia.UI.Documents.BusinessLogic;
using RENVETIX.ElsaTia.UI.Ribbons;
using RENVETIX.ElsaTia.UI.TranscriptNavigation;

namespace RENVETIX.ElsaTia.ApplicationModules.TranscriptImport.Views
{
   /// <summary>
   ///    Lógica de interacción para MultimediaDocumentViewRibbonTemplates.xaml
   /// </summary>
   public partial class MultimediaDocumentViewRibbonTemplates
   {
      public MultimediaHostExtensionViewModel ViewModel { get; }
      private ProjectUiSession Session { get; }

      public MultimediaDocumentViewRibbonTemplates()
      {
         InitializeComponent();
      }

      public MultimediaDocumentViewRibbonTemplates( DocumentViewerHost host, TranscriptNavigator navigator)
         : base( host )
      {
         // Session and ViewModel are both set before InitializeComponent, so they are available
         // while the XAML loads.
         Session = host.Session;
         ViewModel = new MultimediaHostExtensionViewModel(host, new
         UserInterfaceServiceProvider(host.UiService), navigator);
         InitializeComponent();
      }

      private void Gallery_SelectionChanged(object sender, SelectionChangedEventArgs e)
      {
         // Only a Gallery sender is handled. A selected item that is not a
         // TranscriptItemViewModel, or a cleared selection, passes null to ChangeTranscript.
         if (sender is Gallery gallery)
         {
            var viewModel = gallery.SelectedItem as TranscriptItemViewModel;
            this.ViewModel.ChangeTranscript(viewModel);
         }
      }
   }
}
