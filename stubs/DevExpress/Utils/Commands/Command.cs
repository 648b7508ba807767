// Stand-in for DevExpress.Utils.Commands (DevExpress): Command, a command that runs when its user
// interface state lets it, and ICommandUIState, that state (enabled, checked, visible, value).
using System;

namespace DevExpress.Utils.Commands
{
	/// <summary>The state of the user interface of a command.</summary>
	public interface ICommandUIState
	{
		/// <summary>Whether the command can run.</summary>
		bool Enabled { get; set; }

		/// <summary>Whether the command's state is on.</summary>
		bool Checked { get; set; }

		/// <summary>Whether the command shows.</summary>
		bool Visible { get; set; }

		/// <summary>The command's value.</summary>
		object EditValue { get; set; }
	}

	/// <summary>The state of the user interface of a command, kept in properties.</summary>
	public class DefaultCommandUIState : ICommandUIState
	{
		/// <inheritdoc/>
		public bool Enabled { get; set; } = true;
		/// <inheritdoc/>
		public bool Checked { get; set; }
		/// <inheritdoc/>
		public bool Visible { get; set; } = true;
		/// <inheritdoc/>
		public object EditValue { get; set; }
	}

	/// <summary>
	/// A command: <see cref="Execute"/> asks <see cref="UpdateUIState"/> whether it may run and then
	/// runs <see cref="ForceExecute"/>.
	/// </summary>
	public class Command
	{
		/// <summary>Makes the state that <see cref="UpdateUIState"/> fills.</summary>
		public virtual ICommandUIState CreateDefaultCommandUIState() => new DefaultCommandUIState();

		/// <summary>Sets the state of the command's user interface.</summary>
		public virtual void UpdateUIState(ICommandUIState state) { }

		/// <summary>Whether the command can run now.</summary>
		public virtual bool CanExecute()
		{
			var state = CreateDefaultCommandUIState();
			UpdateUIState(state);
			return state.Enabled && state.Visible;
		}

		/// <summary>Runs the command if it can run.</summary>
		public virtual void Execute()
		{
			var state = CreateDefaultCommandUIState();
			UpdateUIState(state);
			if (state.Enabled && state.Visible)
				ForceExecute(state);
		}

		/// <summary>Runs the command.</summary>
		public virtual void ForceExecute(ICommandUIState state) { }
	}
}
