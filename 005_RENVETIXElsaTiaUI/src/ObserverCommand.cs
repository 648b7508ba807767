/*
 * ICommand on a DependencyObject whose Execute and CanExecute are public events that receive the
 * command and the raw, unconverted parameter. With no CanExecute handlers the command is always
 * executable. With handlers, each writes the flag on one shared args object that starts false, so
 * the last writer wins. CanExecuteChanged fires only when OnCanExecuteChanged is called.
 */
using System;
using System.Windows;
using System.Windows.Input;

namespace RENVETIX.ElsaTia.UI
{
	public class ObserverCommand : DependencyObject, ICommand
	{

		public ObserverCommand() { }
		/// <summary>
		/// Null handlers are skipped, so either one can be added later through the events.
		/// </summary>
		public ObserverCommand(CanExecuteHandler canExecute, ExecuteHandler execute)
		{
			if (execute != null)
			{
				Execute += execute;
			}

			if (canExecute != null)
			{
				CanExecute += canExecute;
			}
		}

		public delegate void CanExecuteHandler(object sender, CanExecuteEventArgs e);
		public sealed class CanExecuteEventArgs : EventArgs
		{
			internal CanExecuteEventArgs(ObserverCommand command, object parameter)
			{
				Command = command;
				Parameter = parameter;
			}

			public bool CanExecute { get; set; }

			public ObserverCommand Command { get; }

			public object Parameter { get; }
		}

		public event CanExecuteHandler CanExecute;

		bool ICommand.CanExecute(object parameter)
		{
			var CanExecuteEvent = System.Threading.Volatile.Read(ref CanExecute);
			if (CanExecuteEvent == null)
				return true;

			var args = new CanExecuteEventArgs(this, parameter);
			CanExecuteEvent(this, args);
			return args.CanExecute;
		}

		public event EventHandler CanExecuteChanged;

		public delegate void ExecuteHandler(object sender, ExecuteEventArgs e);
		public sealed class ExecuteEventArgs : EventArgs
		{
			internal ExecuteEventArgs(ObserverCommand command, object parameter)
			{
				Command = command;
				Parameter = parameter;
			}

			public ObserverCommand Command { get; }

			public object Parameter { get; }
		}
		public event ExecuteHandler Execute;

		void ICommand.Execute(object parameter)
		{
			// With no Execute handlers, executing does nothing.
			Execute?.Invoke(this, new ExecuteEventArgs(this, parameter));
		}

		public void OnCanExecuteChanged()
		{
			CanExecuteChanged?.Invoke(this, EventArgs.Empty);
		}
	}
}
