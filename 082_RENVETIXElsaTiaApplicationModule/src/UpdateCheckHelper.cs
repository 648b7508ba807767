using System;
using System.Collections.Generic;
using System.IO;
using NLog;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Updating;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia.ApplicationModules.Common
{
	/// <summary>
	/// Checks for a newer version of the program once the application's UI session exists, and
	/// offers an available update: updating closes the program and starts the updater.
	/// </summary>
	public static class UpdateCheckHelper
	{
		private static readonly Logger Log = LogManager.GetCurrentClassLogger();

		/// <summary>
		/// The updater program, installed beside the program.
		/// </summary>
		private const string UpdaterFileName = "Updater.exe";

		/// <summary>
		/// Starts the check on a worker thread; an available update is offered on the session's
		/// thread, while an up-to-date program or a failed check shows nothing.
		/// </summary>
		public static void OnApplicationUiSessionCreated(ApplicationUiSession session)
		{
			Contract.RequiresNotNull(session, nameof(session));

			UpdateChecker.CheckForUpdatesAsync(
				null,
				updateInfo => session.Dispatcher.BeginInvoke(new Action(() => DisplayUpdateAvailable(session, updateInfo))),
				exception => Log.Info(exception, "Could not check for updates"));
		}

		/// <summary>
		/// Asks whether to update now or later; updating starts the updater and closes the session.
		/// </summary>
		private static void DisplayUpdateAvailable(ApplicationUiSession session, UpdateInfo updateInfo)
		{
			IUiService uiService = session.WelcomeWindow?.UiService;
			if (uiService == null)
				return;

			Version latestVersion = updateInfo.Bundle.LatestVersion;
			var options = new List<UiString>
			{
				string.Format(UiStrings.UpdateCheckHelper__Update_to_ElsaTia_〳0〵_〳ParenOpen〵recommended〳ParenClose〵〳Newline〵ElsaTia_will_close_and_start, latestVersion).UiString(),
				UiStrings.UpdateCheckHelper__Remind_me_later〳Period〵〳Newline〵ElsaTia_will_offer_to_install_available_updates.UiString(),
			};

			int? choice = uiService.ShowTaskDialog(
				UiStrings.UpdateCheckHelper__ElsaTia_Update_Available.UiString(),
				string.Format(UiStrings.UpdateCheckHelper__Update_to_ElsaTia_〳0〵_Available, latestVersion).UiString(),
				string.Format(UiStrings.UpdateCheckHelper__An_update_from_the_current_version_of_ElsaTia_〳0〵, updateInfo.AssemblyVersion).UiString(),
				options);

			if (choice != 0)
				return;

			string updaterPath = Path.Combine(AppContext.BaseDirectory, UpdaterFileName.NlsNeutral());
			if (!StartExternalApplication.OpenApplication(updaterPath))
			{
				Log.Error("Could not start the updater {0}", updaterPath);
				uiService.Error(UiStrings.UpdateCheckHelper__Could_not_start_the_ElsaTia_Updater.UiString(), UiStrings.UpdateCheckHelper__Update_Failed.UiString());
				return;
			}

			session.Close();
		}
	}
}
