using System.Windows;
using System.Windows.Input;
using Microsoft.Xaml.Behaviors;

namespace RENVETIX.ElsaTia.UI.Controls
{
  public class ExtendedInvokeCommandAction : TriggerAction<DependencyObject>
    {
        public static readonly DependencyProperty CommandProperty = DependencyProperty.Register("Command", typeof(ICommand), typeof(ExtendedInvokeCommandAction), new PropertyMetadata(null));

        public static readonly DependencyProperty CommandParameterProperty = DependencyProperty.Register("CommandParameter", typeof(object), typeof(ExtendedInvokeCommandAction), new PropertyMetadata(null));

        public static readonly DependencyProperty PassEventArgsToCommandProperty = DependencyProperty.Register("PassEventArgsToCommand", typeof(bool), typeof(ExtendedInvokeCommandAction), new PropertyMetadata(false));

        public static readonly DependencyProperty HandleEventProperty = DependencyProperty.Register("HandleEvent", typeof(bool), typeof(ExtendedInvokeCommandAction), new PropertyMetadata(false));

        /// <summary>
        /// Gets or sets the command to execute
        /// </summary>
        public ICommand Command
        {
            get
            {
                    return (ICommand)GetValue(CommandProperty);
            }
            set
            {
                    SetValue(CommandProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets an optional additional parameter that will be passed to the command
        /// </summary>
        public object CommandParameter
        {
            get
            {
                    return GetValue(CommandParameterProperty);
            }
            set
            {
                    SetValue(CommandParameterProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets whether the event args that trigger the invokation should be
        /// passed to the command. If this is set to true, a value that has been set in
        /// CommandParameter will be overwritten.
        /// </summary>
        public bool PassEventArgsToCommand
        {
            get
            {
                    return (bool)GetValue(PassEventArgsToCommandProperty);
            }
            set
            {
                    SetValue(PassEventArgsToCommandProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets whether the triggering event should be marked as handled.
        /// </summary>
        public bool HandleEvent
        {
            get
            {
                    return (bool)GetValue(HandleEventProperty);
            }
            set
            {
                    SetValue(HandleEventProperty, value);
            }
        }

        /// <summary>
        ///  Initializes new instance of <see cref="ExtendedInvokeCommandAction"/> class.
        /// </summary>
        public ExtendedInvokeCommandAction()
        {
        }

        /// <summary>
        /// Executes the action by executing the command.
        /// </summary>
        protected override void Invoke(object parameter)
        {
            // Handled is set before the command runs. It is set even when the command is null or
            // cannot execute, so the event stops routing either way.
            if (HandleEvent)
            {
                RoutedEventArgs routedEventArgs = parameter as RoutedEventArgs;
                // Event args that are not RoutedEventArgs cannot be marked and pass through
                // unchanged.
                if (routedEventArgs != null)
                {
                    routedEventArgs.Handled = true;
                }
            }
            // Nothing is executed while the action is detached from an element.
            if (AssociatedObject != null)
            {
                // With PassEventArgsToCommand set, the raw event args replace CommandParameter.
                // CanExecute and Execute both see the same value.
                object parameter2 = PassEventArgsToCommand ? parameter : CommandParameter;
                ICommand command = Command;
                // A null command, or CanExecute returning false, turns the invocation into a
                // silent no-op.
                if (command != null && command.CanExecute(parameter2))
                {
                    command.Execute(parameter2);
                }
            }
        }
    }
}
