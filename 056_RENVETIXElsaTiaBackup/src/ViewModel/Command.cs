/*
 * ICommand adapter over delegates. Parameterless overloads ignore the command parameter, and
 * CanExecute always returns true when no predicate, or a null one, is given. CanExecuteChanged
 * fires only when OnCanExecuteChanged is called.
 */
using System;
using System.Windows.Input;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Backup.ViewModel
{
	public class Command : ICommand
	{
		public event EventHandler CanExecuteChanged;

		public void OnCanExecuteChanged()
		{
			CanExecuteChanged?.Invoke(this, EventArgs.Empty);
		}

		private readonly Func<object, bool> CanExecuteCallback;

		private readonly Action<object> ExecuteCallback;

		public bool CanExecute(object parameter)
		{
			return CanExecuteCallback(parameter);
		}

		public void Execute(object parameter)
		{
			ExecuteCallback(parameter);
		}

		public Command(Action onExecute)
		{
			onExecute.RequiresNotNull(nameof(onExecute));
			ExecuteCallback = _ =>
				{
					onExecute();
				};
			CanExecuteCallback = _ => true;
		}

		public Command(Action<object> onExecute)
		{
			onExecute.RequiresNotNull(nameof(onExecute));
			ExecuteCallback = onExecute;
			CanExecuteCallback = _ => true;
		}

		/// <summary>
		/// Chains to the one-argument constructor, so onExecute is null-checked there before the
		/// predicate replaces the default.
		/// </summary>
		public Command(Func<bool> onCanExecute, Action onExecute) : this(onExecute)
		{
			if (onCanExecute != null) CanExecuteCallback = _ => onCanExecute();
			else CanExecuteCallback = _ => true;
		}

		public Command(Func<object, bool> onCanExecute, Action<object> onExecute) : this(onExecute)
		{
			if (onCanExecute != null) CanExecuteCallback = onCanExecute;
			else CanExecuteCallback = _ => true;
		}
	}
}
