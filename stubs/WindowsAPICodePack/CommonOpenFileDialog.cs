// Stand-in for the Windows API Code Pack's open dialog: shows WPF's folder dialog when it picks
// folders, else WPF's open-file dialog, and keeps the path chosen.
using Microsoft.Win32;

namespace Microsoft.WindowsAPICodePack.Dialogs
{
	/// <summary>How a common file dialog was closed.</summary>
	public enum CommonFileDialogResult
	{
		/// <summary>No result (the dialog has not been shown).</summary>
		None = 0,

		/// <summary>The user chose a file or folder.</summary>
		Ok = 1,

		/// <summary>The user cancelled.</summary>
		Cancel = 2,
	}

	/// <summary>A dialog that lets the user choose a file or, with <see cref="IsFolderPicker"/>, a folder.</summary>
	public class CommonOpenFileDialog
	{
		/// <summary>The dialog's title.</summary>
		public string Title { get; set; }

		/// <summary>The folder that the dialog shows first.</summary>
		public string InitialDirectory { get; set; }

		/// <summary>Whether the user chooses a folder instead of a file.</summary>
		public bool IsFolderPicker { get; set; }

		/// <summary>The path chosen, after <see cref="ShowDialog"/> returned <see cref="CommonFileDialogResult.Ok"/>.</summary>
		public string FileName { get; private set; }

		/// <summary>Shows the dialog modally and returns how it was closed.</summary>
		public CommonFileDialogResult ShowDialog()
		{
			CommonDialog dialog;
			if (IsFolderPicker)
				dialog = new OpenFolderDialog { Title = Title, InitialDirectory = InitialDirectory };
			else
				dialog = new OpenFileDialog { Title = Title, InitialDirectory = InitialDirectory };

			if (dialog.ShowDialog() != true)
				return CommonFileDialogResult.Cancel;

			FileName = dialog is OpenFolderDialog folderDialog ? folderDialog.FolderName : ((OpenFileDialog)dialog).FileName;
			return CommonFileDialogResult.Ok;
		}
	}
}
