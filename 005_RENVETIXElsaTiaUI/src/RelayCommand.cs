using System;
using System.Windows;
using System.Windows.Input;

namespace RENVETIX.ElsaTia.UI;

/// <summary>
/// Command that forwards to the bindable Command. It cannot execute while Command is null.
/// Built with an execute delegate it runs that delegate instead, and can execute while the
/// optional canExecute delegate returns true.
/// </summary>
public class RelayCommand: DependencyObject, ICommand
{
    private readonly Action execute;
    private readonly Func<bool> canExecute;

    /// <summary>
    /// Forwards to the bindable Command.
    /// </summary>
    public RelayCommand()
    {
    }

    /// <summary>
    /// Runs execute; it can always execute.
    /// </summary>
    public RelayCommand( Action execute )
        : this( execute, null )
    {
    }

    /// <summary>
    /// Runs execute while canExecute (when given) returns true.
    /// </summary>
    public RelayCommand( Action execute, Func<bool> canExecute )
    {
        this.execute = execute ?? throw new ArgumentNullException( nameof(execute) );
        this.canExecute = canExecute;
    }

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
        command.innerCanExecuteChanged ??= command.InnerCanExecuteChanged;
        if ( e.OldValue is ICommand oldCommand )
            oldCommand.CanExecuteChanged -= command.innerCanExecuteChanged;
        if ( e.NewValue is ICommand newCommand )
            newCommand.CanExecuteChanged += command.innerCanExecuteChanged;
        command.CanExecuteChanged?.Invoke( command, EventArgs.Empty );
    }

    private EventHandler innerCanExecuteChanged;

    private void InnerCanExecuteChanged( object sender, EventArgs e )
    {
        CanExecuteChanged?.Invoke( this, EventArgs.Empty );
    }

    public event EventHandler CanExecuteChanged;

    /// <summary>
    /// Tells listeners to ask CanExecute again.
    /// </summary>
    public void RaiseCanExecuteChanged()
    {
        CanExecuteChanged?.Invoke( this, EventArgs.Empty );
    }

    public bool CanExecute(object parameter)
    {
        if (this.execute != null)
        {
            return this.canExecute?.Invoke() ?? true;
        }

        return this.Command?.CanExecute(parameter) ?? false;
    }

    public void Execute(object parameter)
    {
        if (this.execute != null)
        {
            this.execute();
            return;
        }

        this.Command?.Execute(parameter);
    }
}
