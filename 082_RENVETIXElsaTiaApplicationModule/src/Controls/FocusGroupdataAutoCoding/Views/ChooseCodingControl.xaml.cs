/*
 * The code-behind for the choose-coding list. It puts keyboard focus on the select button the
 * first time the control loads. It turns the text boxes' validation events into per-item reports.
 * It shows the list's scroll bars only while the mouse is over it.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Controls.FocusGroupdataAutoCoding.Views;

public partial class ChooseCodingControl
{
    public ChooseCodingControl()
    {
        // The handler is attached before InitializeComponent. It removes itself on first load, so
        // later reloads do not move focus again.
        Loaded += ChooseCodingControl_Loaded;
        InitializeComponent();
    }

    private void ChooseCodingControl_Loaded( object sender, RoutedEventArgs e )
    {
        Loaded -= ChooseCodingControl_Loaded;

        SelectButton.Focus();
        Keyboard.Focus( SelectButton );
    }

    private void ValidationError( object sender, ValidationErrorEventArgs e )
    {
        TextBox box = sender as TextBox;

        if( box == null )
        {
            return;
        }

        ChooseCodingItem item = box.DataContext as ChooseCodingItem;

        if( item == null )
        {
            return;
        }
        // Only new errors are reported here. Clearing happens in BindingSourceUpdated, which fires
        // once a value passes validation and reaches the source.
        if( e.Action == ValidationErrorEventAction.Added )
        {
            item.ValidationStateChanged( true, e.Error.ErrorContent as string );
        }
    }

    private void BindingSourceUpdated( object sender, DataTransferEventArgs e )
    {
        TextBox box = sender as TextBox;

        if( box == null )
        {
            return;
        }

        ChooseCodingItem item = box.DataContext as ChooseCodingItem;

        if( item == null )
        {
            return;
        }
        item.ValidationStateChanged( false, string.Empty );
    }

    private void ListView_MouseEnter( object sender, MouseEventArgs e )
    {
        // This assumes the ListView's first visual child is a Decorator wrapping a ScrollViewer.
        // Another template would make these casts throw.
        var decorator = (Decorator)( VisualTreeHelper.GetChild( sender as ListView, 0 ) );
        var scrollViewer = (ScrollViewer)decorator.Child;
        scrollViewer.HorizontalScrollBarVisibility = ScrollBarVisibility.Auto;
        scrollViewer.VerticalScrollBarVisibility = ScrollBarVisibility.Auto;

    }

    private void ListView_MouseLeave( object sender, MouseEventArgs e )
    {
        var decorator = (Decorator)( VisualTreeHelper.GetChild( sender as ListView, 0 ) );
        var scrollViewer = (ScrollViewer)decorator.Child;
        // Hidden keeps the content scrollable but shows no bars once the mouse has left.
        scrollViewer.HorizontalScrollBarVisibility = ScrollBarVisibility.Hidden;
        scrollViewer.VerticalScrollBarVisibility = ScrollBarVisibility.Hidden;
    }
}
