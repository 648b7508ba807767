namespace RENVETIX.ElsaTia.ApplicationModules.TranscriptImport.Views
{
   /// <summary>
   /// The tabs that the multimedia document viewer shows beside <see cref="MultimediaDocumentViewRibbonTemplates"/>.
   /// </summary>
   public partial class MultimediaDocumentViewerTabs
   {
      public MultimediaDocumentViewerTabs()
      {
         // Loads the tabs declared in the matching XAML into this collection.
         InitializeComponent();
      }
   }
}
