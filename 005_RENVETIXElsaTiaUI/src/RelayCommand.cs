using System;
using System.Windows;
using System.Windows.Input;

namespace RENVETIX.ElsaTia.UI;

/// <summary>
/// Command that forwards to the bindable Command. It cannot execute while Command is null.
/// </summary>
public class RelayCommand: DependencyObject, ICommand
{
    public static readonly DependencyProperty CommandProperty = DependencyProperty.Register( nameof(Command), typeof(ICommand), typeof(RelayCommand),
                                                                                             new PropertyMetadata( null, CommandChanged ) );

    public ICommand Command
    {
        get => (ICommand)GetValue( CommandProperty );
        set => SetValue( CommandProperty, value );
    }

    /// <summary>
    /// Listeners are told to requery whenever Command is replaced.
    /// </summary>
    private static void CommandChanged( DependencyObject d, DependencyPropertyChangedEventArgs e )
    {
        RelayCommand command = (RelayCommand)d;
        command.CanExecuteChanged?.Invoke( command, EventArgs.Empty );
    }

    public event EventHandler CanExecuteChanged;

    public bool CanExecute(object parameter)
    {
        return this.Command?.CanExecute(parameter) ?? false;
    }

    public void Execute(object parameter)
    {
        this.Command?.Execute(parameter);
    }
}
