/*
 * Code-behind for the text viewer's ribbon templates. The host constructor stores the host's
 * session and builds a TextHostExtensionViewModel over the host's UI service and the navigator.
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
   /// Interaction logic for TextDocumentViewerRibbonTemplates.xaml
   /// </summary>
   public partial class TextDocumentViewerRibbonTemplates
   {
      public ProjectUiSession Session { get; }
      /// <summary>
      /// This holds a TextHostExtensionViewModel behind its base type and is null after the
      /// parameterless constructor.
      /// </summary>
      public DocumentViewerHostExtensionViewModel ViewModel { get; }

      public TextDocumentViewerRibbonTemplates()
      {
         this.InitializeComponent();
      }
 
      public TextDocumentViewerRibbonTemplates(UI.Documents.DocumentViewerHost host, TranscriptNavigator navigator)
          : base( host )
      {
          // Both properties are assigned before InitializeComponent, so they exist when the XAML
          // loads.
          this.Session = host.Session;
          this.ViewModel = new TextHostExtensionViewModel(host, new UserInterfaceServiceProvider(host.UiService),navigator);
          this.InitializeComponent();
      }
   }
}
