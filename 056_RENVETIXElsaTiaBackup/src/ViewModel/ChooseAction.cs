/*
 * Start-screen state offering backup, restore, exit and a recovery-versions toggle. Backup shows a
 * save dialog filtered to the current major version's extension, forces that extension onto the
 * chosen name and switches to the Backup state. Restore gets a path from ChooseBackupFile, whose
 * open dialog lists a catch-all backup filter, one filter per major version and all files, and
 * then switches to the Restore state. AddFilter builds the pipe-separated filter strings both
 * dialogs use.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Microsoft.Win32;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.Backup.ViewModel;

public sealed class ChooseAction : State
{
	#region Construction

	/// <summary>
	/// Computed once per process; e.g. major version 9 yields ".atlbak9".
	/// </summary>
	private static readonly string BackupFileExtension = GetBackupFileExtension(RegistryHelper.CurrentMajorVersion);

	private bool _BackupRecoveryVersions;

	public ChooseAction(BackupModel backupModel)
		: base(backupModel)
	{
		ExitCommand = new Command(BackupModel.Exit);
		ToggleBackupRecoveryVersionsCommand = new Command(() => BackupRecoveryVersions = !BackupRecoveryVersions);
		BackupCommand = new Command(Backup);
		RestoreCommand = new Command(Restore);
	}

	#endregion

	#region ICommands

	public ICommand BackupCommand
	{
		get;
	}

	public ICommand RestoreCommand
	{
		get;
	}

	public ICommand ToggleBackupRecoveryVersionsCommand
	{
		get;
	}

	public ICommand ExitCommand
	{
		get;
	}

	#endregion

	#region Properties

	public bool BackupRecoveryVersions
	{
		get => _BackupRecoveryVersions;
		set
		{
			var changed = _BackupRecoveryVersions != value;
			_BackupRecoveryVersions = value;
			if (changed) OnPropertyChanged(nameof(BackupRecoveryVersions));
		}
	}

	#endregion

	private static string GetBackupFileExtension(int majorVersion)
	{
		var result = ".atlbak".NlsNeutral() + majorVersion.ToString();
		return result;
	}

	private static string GetFileFilterTemplate(int majorVersion)
	{
		// Turns the localized text into a template for AddFilter: slot 0 gets the version and slot
		// 1 gets a literal "{0}", which AddFilter's own string.Format later fills with the file
		// pattern.
		var result = string.Format((string)UiStrings.ChooseAction__ElsaTia_〳0〵_Library_Backups_〳ParenOpen〵〳1〵〳ParenClose〵.UiString(), majorVersion.ToString(), "{0}".NlsNeutral());
		return result;
	}

	private void Backup()
	{
		var filterList = string.Empty;
		string defaultExtension;
		// Only the first filter's extension becomes the default; the all-files call's return value
		// is ignored.
		defaultExtension = AddFilter(ref filterList, GetFileFilterTemplate(RegistryHelper.CurrentMajorVersion), BackupFileExtension);
		AddFilter(ref filterList, UiStrings.ChooseAction__All_Files_〳ParenOpen〵〳0〵〳ParenClose〵, "*".NlsNeutral());

		var dlg = new SaveFileDialog
		{
			AddExtension = true,
			CheckPathExists = true,
			DefaultExt = defaultExtension,
			Filter= filterList,
			FilterIndex = 0,
			OverwritePrompt = true,
			Title = UiStrings.ChooseAction__Backup_ElsaTia_Library_to_File,
			ValidateNames = true
		};
		var result = dlg.ShowDialog(Application.Current.MainWindow);
		// ShowDialog returns bool?, so both false and null count as cancel.
		if (result != true) return;

		var backupFile = dlg.FileName;
		if (string.IsNullOrWhiteSpace(backupFile)) return;

		var currentExtension = System.IO.Path.GetExtension(backupFile);
		// Equals here is ordinal and case-sensitive, so with version 9 "lib.zip" becomes
		// "lib.zip.atlbak9" and "lib.ATLBAK9" becomes "lib.ATLBAK9.atlbak9".
		if (!currentExtension.Equals(BackupFileExtension)) backupFile += BackupFileExtension;

		BackupModel.SwitchToState(new Backup(BackupModel, backupFile, BackupRecoveryVersions));
	}

	private void Restore()
	{
		var backupFile = ChooseBackupFile(UiStrings.ChooseAction__Restore_ElsaTia_Library_from_File);
		if (string.IsNullOrWhiteSpace(backupFile)) return;

		BackupModel.SwitchToState(new Restore(BackupModel, backupFile));
	}

	public static string ChooseBackupFile(string title)
	{
		var filterList = string.Empty;
		// Trailing wildcard lets this first filter match backups of every version, as the pattern
		// "*.atlbak*".
		var allBackupFilesExtension = ".atlbak*".NlsNeutral();
		AddFilter(ref filterList, (string)UiStrings.ChooseAction__ElsaTia_Library_Backup.UiString(), allBackupFilesExtension);
		string defaultExtension = null;
		var oldMajorVersions = RegistryHelper.GetAllMajorVersionsDownTo8();
		foreach (var backupVersion in oldMajorVersions)
		{
			var version = AddFilter(ref filterList, GetFileFilterTemplate(backupVersion), GetBackupFileExtension(backupVersion));
			// Stays null unless the current major version is among those returned.
			if (backupVersion == RegistryHelper.CurrentMajorVersion) defaultExtension = version;
		}
		AddFilter(ref filterList, UiStrings.ChooseAction__All_Files_〳ParenOpen〵〳0〵〳ParenClose〵, "*".NlsNeutral());

		var dlg = new OpenFileDialog
		{
			AddExtension = true,
			CheckFileExists = true,
			CheckPathExists = true,
			DefaultExt = defaultExtension,
			Filter = filterList,
			FilterIndex = 0,
			Multiselect = false,
			Title = title,
			ValidateNames = true
		};
		var result = dlg.ShowDialog(Application.Current.MainWindow);
		if (result != true) return null;

		// Null on cancel or a blank name; Restore checks for that before switching state.
		return string.IsNullOrWhiteSpace(dlg.FileName) ? null : dlg.FileName;
	}

	private static string AddFilter(ref string filterList, string descriptionTemplate, string fileExtension)
	{
		// The extension must be non-empty because First() is read; a missing dot is added, so "*"
		// becomes ".*" and the pattern "*.*".
		var ext = fileExtension.First() == '.' ? fileExtension : "." + fileExtension;
		var filter = $"*" + ext;

		// Entries are joined as description|pattern pairs: e.g. template "Backups ({0})" with
		// ".atlbak9" adds "Backups (*.atlbak9)|*.atlbak9", and a later all-files call appends
		// "|All Files (*.*)|*.*".
		filterList = string.IsNullOrEmpty(filterList) ? string.Empty : filterList + "|";
		filterList += string.Format(descriptionTemplate, filter) + string.Format("|{0}".NlsNeutral(), filter);

		return ext;
	}
}
