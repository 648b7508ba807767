/*
 * Fetches an XML description of the latest release from the configured address and compares it
 * with the version of the running program. GetUpdateInfo(url) downloads the description and
 * FromLatestVersionXml turns it into an UpdateInfo with a ComponentInfo each for the bundle and
 * the installer. CheckForUpdates returns that result or null, while CheckForUpdatesAsync runs the
 * same check in the background and reports through one of three callbacks.
 */
#nullable enable
#pragma warning disable RCS1057
#pragma warning disable RCS1044
using System;
using System.IO;
using System.Net.Http;
using System.Reflection;
using System.Threading.Tasks;
using RENVETIX.ElsaTia.Common.Configuration;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.Common.Updating
{
	public partial class UpdateChecker
	{
		public static readonly string ReleaseNotesUrl = UiStrings.UpdateChecker__https〳Colon〵_elsatia〳Period〵com_updates.UiString();

		private readonly Action<UpdateInfo>? OnUpToDate;
		private readonly Action<UpdateInfo>? OnUpdateAvailable;
		private readonly Action<Exception?>? OnUnableToCheck;

		/// <summary>
		/// This constructor leaves the callbacks null; every failure, including a missing address,
		/// ends up as a null result.
		/// </summary>
		public static UpdateInfo? CheckForUpdates()
		{
			var Checker = new UpdateChecker();
			UpdateInfo? UpdateInfo = null;

			try
			{
				UpdateInfo = Checker.GetUpdateInfo();
			}
			catch (Exception)
			{
			}

			return UpdateInfo;
		}

		private UpdateChecker()
		{
		}

		/// <summary>
		/// Checks on a worker thread and calls exactly one of the callbacks there.
		/// </summary>
		public static void CheckForUpdatesAsync(Action<UpdateInfo>? onUpToDate, Action<UpdateInfo>? onUpdateAvailable, Action<Exception?>? onUnableToCheck)
		{
			var Checker = new UpdateChecker(onUpToDate, onUpdateAvailable, onUnableToCheck);
			// Fire and forget: the call returns at once and the task is not awaited.
			Task.Run(() => Checker.CheckForUpdatesAsync());
		}

		private UpdateChecker(Action<UpdateInfo>? onUpToDate, Action<UpdateInfo>? onUpdateAvailable, Action<Exception?>? onUnableToCheck)
		{
			OnUpToDate = onUpToDate;
			OnUpdateAvailable = onUpdateAvailable;
			OnUnableToCheck = onUnableToCheck;
		}
		
		private void CheckForUpdatesAsync()
		{
			try
			{
				var UpdateInfo = GetUpdateInfo();
				// GetUpdateInfo(url) already swallows its own exceptions, so most failures arrive
				// here as null, reported with a null exception.
				if (UpdateInfo == null)
				{
					OnUnableToCheck?.Invoke(null);
					return;
				}

				// Both UpdateInstaller and UpdateAll are reported as an available update.
				if (UpdateInfo.IsUpToDate() == UpdateInfo.UpToDateStatus.UpToDate)
					OnUpToDate?.Invoke(UpdateInfo);
				else
					OnUpdateAvailable?.Invoke(UpdateInfo);
			}
			catch (Exception e)
			{
				OnUnableToCheck?.Invoke(e);
			}
		}

		/// <summary>
		/// Reads the description of the latest version from the address that the application
		/// configuration names (key "Update.URL"); without one there is no result.
		/// </summary>
		private UpdateInfo? GetUpdateInfo()
		{
			var Url = ApplicationConfiguration.GetKey("Update.URL".NlsNeutral());
			// Task.Run moves the async download off the caller's synchronization context before
			// blocking on it; the calling thread waits until the download ends.
			return Task.Run(() => GetUpdateInfo(Url)).GetAwaiter().GetResult();
		}

		/// <summary>
		/// A blank address gives null without a request; UseDefaultCredentials sends the current
		/// user's Windows credentials, and a non-success status or a parse error is caught and also
		/// gives null.
		/// </summary>
		public async Task<UpdateInfo?> GetUpdateInfo(string? url)
		{
			if (string.IsNullOrWhiteSpace(url))
				return null;
			
			try
			{
				var Handler = new HttpClientHandler() { UseDefaultCredentials = true };
				var Client = new HttpClient(Handler);
				
				using (var response = await Client.GetAsync(url))
				{
					response.EnsureSuccessStatusCode();

					return UpdateInfo.FromLatestVersionXml(await response.Content.ReadAsStreamAsync());
				}
			}
			catch (Exception)
			{
			}

			return null;
		}
	}

	public partial class UpdateInfo
	{
		public ComponentInfo Bundle { get; private set; } = null!;
		public ComponentInfo Installer { get; private set; } = null!;
		public Version? AssemblyVersion { get; private set; } = null!;

		private UpdateInfo()
		{
		}

		/// <summary>
		/// Reads the description of the latest version: a root element with one child element
		/// "Bundle" and one "Installer", each with the attributes "latestVersion",
		/// "minimumRequiredVersion" (optional) and "downloadUrl". The current version of both is the
		/// version of the running program. Returns null when a component is missing.
		/// </summary>
		internal static UpdateInfo? FromLatestVersionXml(Stream xmlStream)
		{
			// XElement.Load reads the whole document in the reader's constructor, so disposing the
			// reader afterwards does not affect the parsed elements.
			using (var Reader = new RENVETIXXmlReader(xmlStream))
			{
				var Root = Reader.RootElement;
				var BundleElement = Root.GetChildNamed("Bundle".NlsNeutral());
				var InstallerElement = Root.GetChildNamed("Installer".NlsNeutral());
				if (BundleElement == null || InstallerElement == null)
					return null;

				// GetEntryAssembly can return null in some hosts; then CurrentVersion is null and
				// both components count as out of date.
				var AssemblyVersion = Assembly.GetEntryAssembly()?.GetName().Version;
				return new UpdateInfo
				{
					AssemblyVersion = AssemblyVersion,
					Bundle = ComponentInfo.FromXml(Component.Bundle, BundleElement, AssemblyVersion),
					Installer = ComponentInfo.FromXml(Component.Installer, InstallerElement, AssemblyVersion),
				};
			}
		}

		/// <summary>
		/// The bundle is checked first, so when both components are behind the result is UpdateAll.
		/// </summary>
		public UpToDateStatus IsUpToDate()
		{
			if (! Bundle.IsUpToDate())
				return UpToDateStatus.UpdateAll;
			
			if (! Installer.IsUpToDate())
				return UpToDateStatus.UpdateInstaller;

			return UpToDateStatus.UpToDate;
		}
		
		public enum UpToDateStatus { UpToDate, UpdateInstaller, UpdateAll, UserLicenseOutdated }

		internal enum Component { Bundle, Installer }

		public class ComponentInfo
		{
			public Version? CurrentVersion { get; private set; }
			public Version? LatestVersion { get; private set; }
			public Version? MinimumRequiredVersion { get; private set; }
			public Uri? DownloadUrl { get; private set; }
			private readonly Component Component;

			private ComponentInfo(Component component)
			{
				Component = component;
			}

			/// <summary>
			/// Reads the component's element of the latest version description; a version or an
			/// address that does not parse stays null.
			/// </summary>
			internal static ComponentInfo FromXml(Component component, SSDXElement element, Version? currentVersion)
			{
				// TryParse on a missing attribute fails and leaves the out value null.
				Version.TryParse(element.GetStringAttributeNamed("latestVersion".NlsNeutral()), out var LatestVersion);
				Version.TryParse(element.GetStringAttributeNamed("minimumRequiredVersion".NlsNeutral()), out var MinimumRequiredVersion);
				Uri.TryCreate(element.GetStringAttributeNamed("downloadUrl".NlsNeutral()), UriKind.Absolute, out var DownloadUrl);

				return new ComponentInfo(component)
				{
					CurrentVersion = currentVersion,
					LatestVersion = LatestVersion,
					MinimumRequiredVersion = MinimumRequiredVersion,
					DownloadUrl = DownloadUrl,
				};
			}

			public override string ToString() =>
				string.Format(UiStrings.UpdateInfo_ComponentInfo__Current〳Colon〵_〳0〵〳Comma〵_Latest〳Colon〵_〳1〵〳Comma〵_Minimum〳Colon〵_〳2〵〳Comma〵_Download〳Colon〵_〳3〵, CurrentVersion, LatestVersion, MinimumRequiredVersion, DownloadUrl);

			/// <summary>
			/// The installer is always compared with the latest version, the bundle with the
			/// minimum when there is one. Example: current 2.1, minimum 2.0, latest 2.3 makes the
			/// bundle up to date but the installer not. With a null latest version the comparison
			/// holds, so the component counts as up to date.
			/// </summary>
			internal bool IsUpToDate()
			{
				if (CurrentVersion == null)
					return false;

				if ((MinimumRequiredVersion == null) || Component == Component.Installer)
					return CurrentVersion >= LatestVersion;

				return CurrentVersion >= MinimumRequiredVersion;
			}
		}
	}
}
