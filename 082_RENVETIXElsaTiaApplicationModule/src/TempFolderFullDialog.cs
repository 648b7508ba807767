using System;
using System.IO;
using System.Windows;
using NLog;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.ApplicationModules.Common
{
	/// <summary>
	/// Checks at start-up that temporary files can still be created in the Windows temp folder
	/// (creating one fails once the folder holds too many) and offers the Windows Disk Cleanup
	/// when it is full.
	/// </summary>
	public static class TempFolderFullDialog
	{
		private static readonly Logger Log = LogManager.GetCurrentClassLogger();

		/// <summary>
		/// Returns true when a temporary file can be created. Otherwise tells the user, offers the
		/// Windows Disk Cleanup and returns false.
		/// </summary>
		public static bool CheckTempFolder()
		{
			try
			{
				string file = Path.GetTempFileName();
				File.Delete(file);
				return true;
			}
			catch (IOException ex)
			{
				Log.Error(ex, "Cannot create a temporary file");
			}

			var result = MessageBox.Show(
				UiStrings.TempFolderFullDialog__Temporary_Files_folder_is_full,
				UiStrings.TempFolderFullDialog__Clean_Temp_Folder,
				MessageBoxButton.OKCancel,
				MessageBoxImage.Error);

			// OK starts the Windows Disk Cleanup, which removes the temporary files.
			if (result == MessageBoxResult.OK)
				StartExternalApplication.OpenApplication("cleanmgr.exe".NlsNeutral());

			return false;
		}
	}
}
