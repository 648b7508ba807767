/*
 * Builds ICommand objects from delegates by turning the delegates into Execute and CanExecute
 * event handlers, in a form without a parameter and in a form that passes a typed parameter. With
 * no CanExecute handler the command counts as always executable; with handlers, each one writes
 * the flag on a shared args object that starts false. CanExecuteChanged is raised only when
 * OnCanExecuteChanged is called, so the owner must call it whenever the delegate's answer could
 * change.
 */
using System;
using System.Windows.Input;

namespace RENVETIX.ElsaTia.UI
{

	public class GenericCommand : ICommand
	{

		public GenericCommand() : this(null, null) { }
		public GenericCommand(Action execute) : this(null, execute) { }
		/// <summary>
		/// Either delegate may be null; the matching event then stays empty unless handlers are
		/// added later.
		/// </summary>
		public GenericCommand(Func<bool> canExecute, Action execute)
		{
			if (execute != null)
			{
				Execute += (s, e) => execute();
			}

			if (canExecute != null)
			{
				CanExecute += (s, e) => { e.CanExecute = canExecute(); };
			}
		}

		public sealed class CanExecuteEventArgs : EventArgs
		{
			internal CanExecuteEventArgs(GenericCommand command)
			{
				Command = command;
			}

			public bool CanExecute { get; set; }

			public GenericCommand Command { get; }
		}
		public event EventHandler<CanExecuteEventArgs> CanExecute;

		bool ICommand.CanExecute(object parameter)
		{
			EventHandler<CanExecuteEventArgs> CanExecuteEvent = System.Threading.Volatile.Read(ref CanExecute);
			if (CanExecuteEvent == null)
				return true;

			CanExecuteEventArgs args = new CanExecuteEventArgs(this);
			// All handlers see the same args, so the last one to write CanExecute decides, and a
			// handler that writes nothing leaves it false.
			CanExecuteEvent(this, args);
			return args.CanExecute;
		}

		public event EventHandler CanExecuteChanged;

		public sealed class ExecuteEventArgs : EventArgs
		{
			internal ExecuteEventArgs(GenericCommand command)
			{
				Command = command;
			}

			public GenericCommand Command { get; }
		}
		public event EventHandler<ExecuteEventArgs> Execute;

		void ICommand.Execute(object parameter)
		{
			Execute?.Invoke(this, new ExecuteEventArgs(this));
		}

		/// <summary>
		/// Nothing else raises CanExecuteChanged, so bound sources query CanExecute again only
		/// after this is called.
		/// </summary>
		public void OnCanExecuteChanged()
		{
			CanExecuteChanged?.Invoke(this, EventArgs.Empty);
		}
	}

	public class GenericCommand<TParameter> : ICommand
	{

		public GenericCommand() : this(null, null) { }
		public GenericCommand(Action<TParameter> execute) : this(null, execute) { }
		public GenericCommand(Predicate<TParameter> canExecute, Action<TParameter> execute)
		{
			if (execute != null)
			{
				Execute += (s, e) => execute(e.Parameter);
			}

			if (canExecute != null)
			{
				CanExecute += (s, e) => { e.CanExecute = canExecute(e.Parameter); };
			}
		}

		public sealed class CanExecuteEventArgs : EventArgs
		{
			internal CanExecuteEventArgs(GenericCommand<TParameter> command, TParameter parameter)
			{
				Command = command;
				Parameter = parameter;
			}

			public bool CanExecute { get; set; }
			public GenericCommand<TParameter> Command { get; }
			public TParameter Parameter { get; }
		}
		public event EventHandler<CanExecuteEventArgs> CanExecute;

		bool ICommand.CanExecute(object parameter)
		{
			EventHandler<CanExecuteEventArgs> CanExecuteEvent = System.Threading.Volatile.Read(ref CanExecute);
			if (CanExecuteEvent == null)
				return true;

			// A parameter that is null or not a TParameter becomes default(TParameter), so a
			// GenericCommand<int> given the string "5" sees 0.
			CanExecuteEventArgs args = new CanExecuteEventArgs(this, parameter is TParameter ? (TParameter)parameter : default(TParameter));
			CanExecuteEvent(this, args);
			return args.CanExecute;
		}

		public event EventHandler CanExecuteChanged;

		public sealed class ExecuteEventArgs : EventArgs
		{
			internal ExecuteEventArgs(GenericCommand<TParameter> command, TParameter parameter)
			{
				Command = command;
				Parameter = parameter;
			}

			public GenericCommand<TParameter> Command { get; }
			public TParameter Parameter { get; }
		}
		public event EventHandler<ExecuteEventArgs> Execute;

		void ICommand.Execute(object parameter)
		{
			// Uses the same conversion as CanExecute: a parameter that can't be converted is
			// passed on as default(TParameter).
			Execute?.Invoke(this, new ExecuteEventArgs(this, parameter is TParameter ? (TParameter)parameter : default(TParameter)));
		}

		public void OnCanExecuteChanged()
		{
			CanExecuteChanged?.Invoke(this, EventArgs.Empty);
		}
	}

}
