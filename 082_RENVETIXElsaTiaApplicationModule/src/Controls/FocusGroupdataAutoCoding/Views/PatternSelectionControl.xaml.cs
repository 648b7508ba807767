/*
 * The code-behind for the pattern selection page. It focuses the first pattern button when the
 * page first loads. It forwards new regex validation errors, and successful regex edits, from its
 * text box to the page's view model.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using RENVETIX.ElsaTia.ApplicationModules.Common.Controls.FocusGroupdataAutoCoding.ViewModels;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Controls.FocusGroupdataAutoCoding.Views;

public partial class PatternSelectionControl
{
    public PatternSelectionControl()
    {
        Loaded += PatternSelectionControl_Loaded;
        InitializeComponent();
    }

    private void PatternSelectionControl_Loaded( object sender, RoutedEventArgs e )
    {
        // The handler removes itself so that focus is set only on the first load.
        Loaded -= PatternSelectionControl_Loaded;

        Pattern1Button.Focus();
        Keyboard.Focus( Pattern1Button );
    }
    private void RegexPattern_Error( object sender, ValidationErrorEventArgs e )
    {
        if( sender is not TextBox )
        {
            return;
        }
        PatternSelectionControlViewModel viewModel = DataContext as PatternSelectionControlViewModel;
        
        if( viewModel == null )
        {
            return;
        }
        // Removal of an error is ignored here. A valid value instead raises BindingSourceUpdated,
        // which calls RegexContentChanged.
        if( e.Action != ValidationErrorEventAction.Added )
        {
            return;
        }
        // The message comes from the binding's validation rule, for example RegexValidationRule's
        // parsing-error text.
        viewModel.RegexParsingErrorOccured( e.Error.ErrorContent.ToString() ); ;
    }

    private void BindingSourceUpdated( object sender, DataTransferEventArgs e )
    {
        if( sender is not TextBox )
        {
            return;
        }
        PatternSelectionControlViewModel viewModel = DataContext as PatternSelectionControlViewModel;

        if( viewModel == null )
        {
            return;
        }
        viewModel.RegexContentChanged();
    }
}
