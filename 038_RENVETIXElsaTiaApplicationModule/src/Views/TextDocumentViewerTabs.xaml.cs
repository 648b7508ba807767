namespace RENVETIX.ElsaTia.ApplicationModules.TranscriptImport.Views
{
   /// <summary>
   /// The tabs that the text document viewer shows beside <see cref="TextDocumentViewerRibbonTemplates"/>.
   /// </summary>
   public partial class TextDocumentViewerTabs
   {
      public TextDocumentViewerTabs()
      {
         // Loads the tabs declared in the matching XAML into this collection.
         InitializeComponent();
      }
   }
}
