/*
 * Shared progress state for backup and restore, driven by a 250 ms dispatcher timer. The first
 * tick asks the subclass for an operation and starts it; later ticks poll GetResult, copy progress
 * into bindable properties and pass on a pending cancel. The tick that receives a result stops the
 * timer and lets the subclass's OperationEnded choose the next state.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Backup.BackupEngine;

namespace RENVETIX.ElsaTia.Backup.ViewModel;

public abstract class BackupRestoreBase : State
{
	#region Construction / Destruction

	private readonly DispatcherTimer Timer;

	private BackupRestoreOperation Operation;

	/// <summary>
	/// Set by CancelCommand and never cleared, so every tick calls Operation.Cancel until a result
	/// arrives.
	/// </summary>
	private bool CancelRequested;

	public BackupRestoreBase(BackupModel backupModel, string backupFile)
		: base(backupModel)
	{
		backupFile.RequiresNotEmptyOrWhiteSpace(nameof(backupFile));
		BackupFile = backupFile;

		// A maximum of 1 gives the progress bar a nonzero range before the first poll.
		ProgressMaximum = 1;
		CancelCommand = new Command(() => CancelRequested = true);

		Timer = new DispatcherTimer();
		Timer.Tick += Timer_Tick;
		Timer.Interval = new TimeSpan(days: 0, hours: 0, minutes: 0, seconds: 0, milliseconds: 250);
		Timer.Start();
	}

	// Timer

	private void Timer_Tick(object sender, EventArgs e)
	{
		if (Operation == null)
		{
			Operation = StartOperation();
			Operation.Start();
		}
		else
		{
			var result = Operation.GetResult();
			if (result == null)
			{
				ProgressValue = Operation.ProgressValue;
				// The added 0.01 makes the maximum nonzero when the total is 0; e.g. total 0 gives
				// 0.01, total 200 gives 200.01.
				ProgressMaximum = Operation.ProgressTotal + 0.01;
				if (CancelRequested) Operation.Cancel();
			}
			else
			{
				// Stopped first so no later tick polls a finished operation after the state has
				// moved on.
				Timer.Stop();
				BackupModel.SwitchToState(OperationEnded(result));
			}
		}
	}

	#endregion

	#region Operation

	internal abstract BackupRestoreOperation StartOperation();

	internal abstract State OperationEnded(BackupRestoreOperationResult result);

	#endregion

	#region ICommands

	public ICommand CancelCommand
	{
		get;
	}

	#endregion

	#region Properties

	public string BackupFile
	{
		get;
	}

	public double ProgressMaximum
	{
		get => _ProgressMaximum;
		private set
		{
			var progressMaximumChanged = _ProgressMaximum != value;
			_ProgressMaximum = value;
			if (progressMaximumChanged) OnPropertyChanged(nameof(ProgressMaximum));
		}
	}
	private double _ProgressMaximum;

	public double ProgressValue
	{
		get => _ProgressValue;
		private set
		{
			var progressValueChanged = _ProgressValue != value;
			_ProgressValue = value;
			if (progressValueChanged) OnPropertyChanged(nameof(ProgressValue));
		}
	}
	private double _ProgressValue;

	#endregion
}
