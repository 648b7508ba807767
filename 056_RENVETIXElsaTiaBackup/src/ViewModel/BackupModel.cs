/*
 * Root view model holding the current state object, which the views render; states move the app
 * forward by calling SwitchToState with their successor. The constructor opens in ChooseAction
 * when AtlasLock.AcquireLock returns true and in AtlasRunning otherwise, so the window always
 * starts in one of those two.
 */
using System.ComponentModel;
using System.Windows;
using RENVETIX.ElsaTia.Backup.BackupEngine;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Backup.ViewModel;
/// <summary>
/// Represents the state of backup/restore.
/// </summary>
public class BackupModel : INotifyPropertyChanged
{
	#region Construction

	public BackupModel()
	{
		if (AtlasLock.AcquireLock())
			SwitchToState(new ChooseAction(this));
		else
			SwitchToState(new AtlasRunning(this));
	}

	#endregion

	#region Binding

	public event PropertyChangedEventHandler PropertyChanged;

	protected void OnPropertyChanged(string propertyName)
	{
		PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
	}

	#endregion

	#region Properties

	/// <summary>
	/// Gets/sets the current state.
	/// </summary>
	public State CurrentState
	{
		get => _CurrentState;
		set
		{
			// Compared by reference: setting the same instance raises nothing, while a new
			// instance always raises PropertyChanged, even if it has the same type.
			var stateChanged = !ReferenceEquals(_CurrentState, value);
			_CurrentState = value;
			if (stateChanged)
				OnPropertyChanged(nameof(CurrentState));
		}
	}

	private State _CurrentState;
	#endregion

	#region Methods

	public void Exit()
	{
		// With no main window this does nothing.
		Application.Current.MainWindow?.Close();
	}

	public void SwitchToState(State state)
	{
		state.RequiresNotNull(nameof(state));
		CurrentState = state;
	}

	#endregion
}
