/*
 * Shows one DocumentPage. Whenever the Page dependency property changes, the control wraps the new
 * page's visual in a PrintPreviewPage and puts it into the PART_Content host, replacing what was
 * shown before.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace RENVETIX.ElsaTia.UI.Documents.Printing.View
{
  /// <summary>
  /// Interaction logic for DocumentPagePreview.xaml
  /// </summary>
  public partial class DocumentPagePreview : UserControl
  {
    static DocumentPagePreview()
    {
      // The default is null and a change callback is attached, so nothing is rendered until a page
      // is assigned.
      PageProperty = DependencyProperty.Register("Page", typeof(DocumentPage), typeof(DocumentPagePreview), new PropertyMetadata(null, PageChanged));
    }

    public DocumentPagePreview()
    {
      this.InitializeComponent();
    }

    public static readonly DependencyProperty PageProperty;

    public DocumentPage Page
    {
      get { return (DocumentPage)GetValue(PageProperty); }
      set { SetValue(PageProperty, value); }
    }

    private static void PageChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
      ((DocumentPagePreview)d).PageChanged((DocumentPage)e.OldValue, (DocumentPage)e.NewValue);
    }
    
    private void PageChanged(DocumentPage oldValue, DocumentPage newValue)
    {
      this.PART_Content.Content = new PrintPreviewPage(newValue.Visual);
    }
  }
}
