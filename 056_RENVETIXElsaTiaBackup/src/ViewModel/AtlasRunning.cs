/*
 * Waiting state: a one-second dispatcher timer retries AtlasLock.AcquireLock until it returns
 * true, then moves the model to ChooseAction; meanwhile the user can only exit.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using RENVETIX.ElsaTia.Backup.BackupEngine;

namespace RENVETIX.ElsaTia.Backup.ViewModel;

public sealed class AtlasRunning : State
{
	#region Construction / Destruction

	private readonly DispatcherTimer Timer;

	public AtlasRunning(BackupModel backupModel)
		: base(backupModel)
	{
		ExitCommand = new Command(BackupModel.Exit);

		Timer = new DispatcherTimer();
		Timer.Tick += Timer_Tick;
		Timer.Interval = new TimeSpan(hours: 0, minutes: 0, seconds: 1);
		Timer.Start();
	}

	// Timer

	private void Timer_Tick(object sender, EventArgs e)
	{
		if (AtlasLock.AcquireLock())
		{
			// Stopped before the switch so this discarded state no longer polls or tries the lock
			// again.
			Timer.Stop();
			BackupModel.SwitchToState(new ChooseAction(BackupModel));
		}
	}

	#endregion

	#region Properties

	public ICommand ExitCommand
	{
		get;
	}

	#endregion
}
