/*
 * Page navigation control for the PDF viewer. The owner supplies commands and page numbers through
 * dependency properties. Pressing Enter in the input box sends the typed page, or the current page
 * when the input is unusable, to GotoPageNumberCommand. Clicking the box selects its whole text.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.UI.Controls;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.PDF
{
  public partial class PdfPageSelector : UserControl
  {
    public static readonly DependencyProperty GotoNextPageCommandProperty = DependencyProperty.Register(
      "GotoNextPageCommand", typeof( ICommand ), typeof( PdfPageSelector ), new PropertyMetadata() );

    public ICommand GotoNextPageCommand {
      get => (ICommand)GetValue( GotoNextPageCommandProperty );
      set => SetValue( GotoNextPageCommandProperty, value );
    }

    public static readonly DependencyProperty GotoPreviousPageCommandProperty = DependencyProperty.Register(
      "GotoPreviousPageCommand", typeof( ICommand ), typeof( PdfPageSelector ), new PropertyMetadata() );

    public ICommand GotoPreviousPageCommand {
      get => (ICommand)GetValue( GotoPreviousPageCommandProperty );
      set => SetValue( GotoPreviousPageCommandProperty, value );
    }

    /// <summary>
    /// Of the commands, only this one is executed by the code here, always with an int page number
    /// as its parameter.
    /// </summary>
    public static readonly DependencyProperty GotoPageNumberCommandProperty = DependencyProperty.Register(
      "GotoPageNumberCommand", typeof( ICommand ), typeof( PdfPageSelector ), new PropertyMetadata() );

    public ICommand GotoPageNumberCommand {
      get => (ICommand)GetValue( GotoPageNumberCommandProperty );
      set => SetValue( GotoPageNumberCommandProperty, value );
    }

    public static readonly DependencyProperty CurrentPageNumberProperty = DependencyProperty.Register(
      "CurrentPageNumber", typeof( int ), typeof( PdfPageSelector ), new PropertyMetadata() );

    public int CurrentPageNumber {
      get => (int)GetValue( CurrentPageNumberProperty );
      set => SetValue( CurrentPageNumberProperty, value );
    }

    /// <summary>
    /// This is the upper bound used to check typed pages. With the default of 0, every typed number
    /// is rejected and the current page is re-sent.
    /// </summary>
    public static readonly DependencyProperty NumberOfPagesProperty = DependencyProperty.Register(
      "NumberOfPages", typeof( int ), typeof( PdfPageSelector ), new PropertyMetadata() );

    public int NumberOfPages {
      get => (int)GetValue( NumberOfPagesProperty );
      set => SetValue( NumberOfPagesProperty, value );
    }

    private void InputBox_KeyDown( object sender, KeyEventArgs e ) {
      if ( e.Key != Key.Enter ) {
        return;
      }

      // Leading spaces are skipped and only the run of digits at the start is kept. For example,
      // "12 of 40" yields "12", while "abc" yields an empty string that fails to parse.
      var pageNumberPattern = new string( InputBox.Text.TrimStart().TakeWhile( c => char.IsNumber( c ) ).ToArray() );
      // Parsing fails on an empty or overflowing digit run. Together with the range check against
      // NumberOfPages, this decides whether the typed page is used.
      if ( int.TryParse( pageNumberPattern, out var pageNumber ) && pageNumber.IsBetween( 1, NumberOfPages ) ) {
        e.Handled = true;
        GotoPageNumberCommand?.Execute( pageNumber );
        return;
      }

      // Unusable input sends the current page instead of doing nothing. Enter is marked handled in
      // both branches.
      GotoPageNumberCommand?.Execute( CurrentPageNumber );
      e.Handled = true;
    }

    private void InputBox_PreviewMouseDown( object sender, MouseButtonEventArgs e ) {
      if (!(sender is TextBox inputBox))
        return;
      // SelectAll is queued on the dispatcher so it runs after the TextBox has processed the press
      // itself. That processing places the caret, which would otherwise replace an immediate
      // selection.
      Dispatcher.BeginInvoke( new Action( inputBox.SelectAll ), Array.Empty<object>() );
    }

    public PdfPageSelector() {
      this.InitializeComponent();
    }
  }
}
