/*
 * Combines several ICommand instances into one command that can be declared in XAML, where child
 * elements fill the Commands collection. Whenever the collection or its contents change, a
 * null-free snapshot array is rebuilt. Each snapshot command's CanExecuteChanged is forwarded as
 * this command's own event. CanExecute and Execute work only on that snapshot: CanExecuteBehavior
 * decides whether one or all commands must be able to run, and ExecuteBehavior with
 * TestBeforeExecute decides which commands Execute runs.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Input;
using System.Windows.Markup;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.UI
{
	[ContentProperty("Commands")]
	public class CompoundCommand : DependencyObject, ICommand
	{
		/// <summary>
		/// Every and UntilSuccess are aliases with the same values as ExecuteAll and ExecuteOne.
		/// </summary>
		public enum ExecuteBehaviorEnum
		{
			ExecuteAll,
			ExecuteOne,
			Every = ExecuteAll,
			UntilSuccess = ExecuteOne
		}

		public enum CanExecuteBehaviorEnum
		{
			OneMustPass,
			AllMustPass,
			Any = OneMustPass,
			All = AllMustPass
		}

		public static readonly DependencyProperty CommandsProperty =
			DependencyProperty.Register(nameof(Commands), typeof(ObservableCollection<ICommand>), typeof(CompoundCommand), new PropertyMetadata(null, CommandsChanged));

		public static readonly DependencyProperty ExecuteBehaviorProperty =
			DependencyProperty.Register(nameof(ExecuteBehavior), typeof(ExecuteBehaviorEnum), typeof(CompoundCommand), new PropertyMetadata(ExecuteBehaviorEnum.ExecuteAll));

		public static readonly DependencyProperty CanExecuteBehaviorProperty =
			DependencyProperty.Register(nameof(CanExecuteBehavior), typeof(CanExecuteBehaviorEnum), typeof(CompoundCommand),
				new PropertyMetadata(CanExecuteBehaviorEnum.OneMustPass, CanExecuteBehaviorChanged));

		public static readonly DependencyProperty TestBeforeExecuteProperty =
			DependencyProperty.Register(nameof(TestBeforeExecute), typeof(bool), typeof(CompoundCommand), new PropertyMetadata(true));

		/// <summary>
		/// Snapshot read by the interface methods, and the set whose CanExecuteChanged is
		/// subscribed. Unsubscribing therefore walks this array rather than the collection, which
		/// may already have changed.
		/// </summary>
		private ICommand[] CurrentCommands;

		public ObservableCollection<ICommand> Commands
		{
			get => (ObservableCollection<ICommand>)GetValue(CommandsProperty);
			set => SetValue(CommandsProperty, value);
		}

		private static void CommandsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			((CompoundCommand)d).CommandsChanged((ObservableCollection<ICommand>)e.OldValue, (ObservableCollection<ICommand>)e.NewValue);
		}

		/// <summary>
		/// Moves the CollectionChanged subscription from the old collection to the new one, then
		/// rebuilds the snapshot; a null new collection leaves no commands.
		/// </summary>
		private void CommandsChanged(ObservableCollection<ICommand> oldValue, ObservableCollection<ICommand> newValue)
		{
			if (oldValue != null)
			{
				oldValue.CollectionChanged -= CommandsCollectionChanged;
			}

			if (newValue != null)
			{
				newValue.CollectionChanged += CommandsCollectionChanged;
			}

			CommandsCollectionChanged();
		}

		public CompoundCommand()
		{
			// Assigned per instance rather than as the registered default, so instances do not
			// share one list; the assignment runs CommandsChanged, which subscribes to it.
			Commands = new ObservableCollection<ICommand>();
		}

		private void CommandsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			CommandsCollectionChanged();
		}

		private void CommandsCollectionChanged()
		{
			if (this.CurrentCommands != null)
			{
				foreach (var cmd in this.CurrentCommands)
				{
					cmd.CanExecuteChanged -= Command_CanExecuteChanged;
				}
			}

			CurrentCommands = null;
			if (this.Commands != null)
			{
                // Nulls are dropped so the CanExecute and Execute loops can call every entry.
                this.CurrentCommands = this.Commands.ExceptNulls().ToArray();
				foreach (var cmd in this.CurrentCommands)
				{
					cmd.CanExecuteChanged += Command_CanExecuteChanged;
				}
			}
		}

		private void Command_CanExecuteChanged(object sender, EventArgs e)
		{
			OnCanExecuteChanged();
		}

		private void OnCanExecuteChanged()
		{
			// Reads the delegate once, so a concurrent unsubscribe cannot null it between the
			// check and the call.
			var handler = Volatile.Read(ref CanExecuteChanged);
			handler?.Invoke(this, EventArgs.Empty);
		}

		public ExecuteBehaviorEnum ExecuteBehavior
		{
			get => (ExecuteBehaviorEnum)GetValue(ExecuteBehaviorProperty);
			set => SetValue(ExecuteBehaviorProperty, value);
		}

		public CanExecuteBehaviorEnum CanExecuteBehavior
		{
			get => (CanExecuteBehaviorEnum)GetValue(CanExecuteBehaviorProperty);
			set => SetValue(CanExecuteBehaviorProperty, value);
		}

		/// <summary>
		/// Switching between any and all can change the CanExecute result, so listeners are told to
		/// query it again.
		/// </summary>
		private static void CanExecuteBehaviorChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			((CompoundCommand)d).OnCanExecuteChanged();
		}

		public bool TestBeforeExecute
		{
			get => (bool)GetValue(TestBeforeExecuteProperty);
			set => SetValue(TestBeforeExecuteProperty, value);
		}

		private event EventHandler CanExecuteChanged;

		/// <summary>
		/// A null or empty snapshot gives false. With entries reporting true and false, OneMustPass
		/// gives true and AllMustPass gives false.
		/// </summary>
		bool ICommand.CanExecute(object parameter)
		{
			var commands = CurrentCommands;
			if (commands == null)
			{
				return false;
			}

			if (!commands.Any())
			{
				return false;
			}

			if (CanExecuteBehavior == CanExecuteBehaviorEnum.AllMustPass)
			{
				return commands.All(cmd => cmd.CanExecute(parameter));
			}

			return commands.Any(cmd => cmd.CanExecute(parameter));
		}

		/// <summary>
		/// Runs snapshot entries in order. With TestBeforeExecute true and ExecuteOne, entries that
		/// cannot execute are skipped and only the first that can runs. With TestBeforeExecute
		/// false and ExecuteOne, only the first entry runs.
		/// </summary>
		void ICommand.Execute(object parameter)
		{
			var commands = CurrentCommands;
			if (commands == null)
			{
				return;
			}

			foreach (var cmd in commands)
			{
				if (!TestBeforeExecute || cmd.CanExecute(parameter))
				{
					cmd.Execute(parameter);
					if (ExecuteBehavior != ExecuteBehaviorEnum.ExecuteAll)
					{
						break;
					}
				}
			}
		}

		/// <summary>
		/// The interface event forwards to the private event that OnCanExecuteChanged raises.
		/// </summary>
		event EventHandler ICommand.CanExecuteChanged
		{
			add => CanExecuteChanged += value;
			remove => CanExecuteChanged -= value;
		}
	}
}
