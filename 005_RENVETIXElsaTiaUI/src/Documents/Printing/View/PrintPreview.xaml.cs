/*
 * Pages through a DocumentPaginator one page at a time, keeping the index into the paginator and
 * the displayed page number in step. Commands move the index, and UpdatePagePreview fetches that
 * page, hands it to PART_PagePreview and writes the number back. A number set from outside is
 * turned back into an index. Paginators implementing IRangedPaginator have their numbers offset by
 * StartPageNumber, and others count from 1.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

namespace RENVETIX.ElsaTia.UI.Documents.Printing.View
{
  /// <summary>
  /// Interaction logic for PrintPreview.xaml
  /// </summary>
  public partial class PrintPreview : UserControl
  {
    static PrintPreview()
    {
      PaginatorProperty = DependencyProperty.Register("Paginator", typeof(DocumentPaginator), typeof(PrintPreview), new PropertyMetadata(null, PaginatorChanged));
      CurrentPageNumberProperty = DependencyProperty.Register("CurrentPageNumber", typeof(int), typeof(PrintPreview), new PropertyMetadata(0, CurrentPageNumberChanged));
    }

    public PrintPreview()
    {
      this.InitializeComponent();
    }

    public static readonly DependencyProperty PaginatorProperty;

    public static readonly DependencyProperty CurrentPageNumberProperty;

    public DocumentPaginator Paginator
    {
      get { return (DocumentPaginator)GetValue(PaginatorProperty); }
      set { SetValue(PaginatorProperty, value); }
    }

    private static void PaginatorChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
      ((PrintPreview)d).PaginatorChanged();
    }

    private DocumentPage CurrentPage;
    private int CurrentPageIndex;

    private void PaginatorChanged()
    {
      UpdatePages();
    }

    public int CurrentPageNumber
    {
      get { return (int)GetValue(CurrentPageNumberProperty); }
      set { SetValue(CurrentPageNumberProperty, value); }
    }

    private static void CurrentPageNumberChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
      ((PrintPreview)d).CurrentPageNumberChanged((int)e.OldValue, (int)e.NewValue);
    }
    
    private void CurrentPageNumberChanged(int oldValue, int newValue)
    {
      var paginator = Paginator as IRangedPaginator;
      // Example: with StartPageNumber 3, number 4 gives index 1; without a ranged paginator,
      // number 4 gives index 3.
      CurrentPageIndex = newValue - (paginator != null ? paginator.StartPageNumber : 1);
      UpdatePagePreview();
    }

    public void UpdatePages()
    {
      CommandManager.InvalidateRequerySuggested();
      // Every paginator change restarts at the first page, and re-querying commands refreshes the
      // enabled state of next and previous.
      CurrentPageIndex = 0;
      UpdatePagePreview();
    }

    private void UpdatePagePreview()
    {
      if (Paginator == null)
        return;

      this.CurrentPage = this.Paginator.GetPage(this.CurrentPageIndex);
      this.PART_PagePreview.Page = this.CurrentPage;

      var paginator = Paginator as IRangedPaginator;
      if (paginator != null)
      {
        // When the number changes, this re-enters CurrentPageNumberChanged, which derives the same
        // index and redraws once more. That second write stores an equal value, so no further
        // callback follows.
        CurrentPageNumber = CurrentPageIndex + paginator.StartPageNumber;
      }
      else
      {
        CurrentPageNumber = CurrentPageIndex + 1;
      }
    }

    private void NextPage_CanExecute(object sender, CanExecuteRoutedEventArgs e)
    {
      // The last valid index is PageCount - 1, so with 5 pages moving forward is allowed up to
      // index 4.
      e.CanExecute = (this.Paginator != null) && (this.CurrentPageIndex < (this.Paginator.PageCount - 1));
    }

    private void PreviousPage_CanExecute(object sender, CanExecuteRoutedEventArgs e)
    {
      e.CanExecute = (this.Paginator != null) && (this.CurrentPageIndex > 0);
    }

    private void PreviousPage_Executed(object sender, ExecutedRoutedEventArgs e)
    {
      this.CurrentPageIndex--;
      this.UpdatePagePreview();
    }

    private void NextPage_Executed(object sender, ExecutedRoutedEventArgs e)
    {
      this.CurrentPageIndex++;
      this.UpdatePagePreview();
    }
  }
}
