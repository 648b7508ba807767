/*
 * Turns a LicenseManager's state into indented text and packs that text, the cache folders, the
 * log folder and the diagnostic log into a zip archive for support. GetDiagnosticString walks the
 * manager's lease, tokens, settings and timer through a family of PrintIndented overloads. Each
 * overload writes a header line and then its fields one level deeper, and all of them end in the
 * object overload that writes one "name: value" line. GenerateSupportInfo uses GetDiagnosticString
 * for Info.txt and ZipFolder for whole folders. The static properties are process-wide slots that
 * none of these methods read.
 */
using System;
using System.IO.Compression;
using System.IO;
using System.Text;
using Newtonsoft.Json;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Content;
using RENVETIX.ElsaTia.Common.Licensing;
using RENVETIX.ElsaTia.Common.Licensing.Model;
using RENVETIX.ElsaTia.Model.Core.Licensing;

namespace RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle.Licensing
{
	using Settings = RENVETIX.ElsaTia.Common.Licensing.Settings;
	using License = RENVETIX.ElsaTia.Common.Licensing.Model.License;

	public static class LicenseDiagnostics
	{
		// For quick diagnostics, use breakpoints to assign this from
		//	other locations, then inspect at will.

		public static LicenseManager CurrentLicenseManager { get; internal set; }
		/// <summary>
		/// Like CurrentLicenseManager, these can be assigned only from inside this assembly.
		/// </summary>
		public static LicenseManager AsyncLicenseManager { get; internal set; }
		public static LicenseManager WorkerLicenseManager { get; internal set; }

		/// <summary>
		/// Written only through SetCurrentLease, which stores the lease and its reason together, so
		/// the reason always belongs to the last lease set.
		/// </summary>
		public static Lease CurrentLease { get; private set; }
		public static string CurrentLeaseReason { get; private set; }
		public static void SetCurrentLease(Lease lease, string reason)
		{
			CurrentLease = lease;
			CurrentLeaseReason = reason;
		}

		/// <summary>
		/// Paired with CurrentNotificationReason in the same way, and written only through
		/// SetCurrentNotification.
		/// </summary>
		public static LeaseUserNotification CurrentNotification { get; private set; }
		public static string CurrentNotificationReason { get; private set; }
		public static void SetCurrentNotification(LeaseUserNotification notification, string reason)
		{
			CurrentNotification = notification;
			CurrentNotificationReason = reason;
		}

		public static Lease ActiveLease { get; internal set; }
		public static LeaseUserNotification ActiveNotification { get; internal set; }

		// NOTE: The following is not in LicenseManager
		public static ILicenseInformation CurrentLicenseInformation { get; internal set; }

		/// <summary>
		/// Extension method. A null manager yields an empty string instead of throwing. Top-level
		/// values print at indent 0 and nested objects expand below them, so a lease's Id appears
		/// as four spaces, then "Id: " and the value.
		/// </summary>
		public static string GetDiagnosticString(this LicenseManager self)
		{
			if (self == null)
			{
				return string.Empty;
			}

			var sb = new StringBuilder();

			// The snapshot time comes first so it can be compared with the lease's IssuedAt,
			// RenewAt and ExpirationAt times printed below.
			PrintIndented(sb, 0, "UtcNow", DateTime.UtcNow);

			// The overload is chosen by each property's compile-time type. Types with a typed
			// overload expand into several lines, and any other value falls to the object overload
			// and prints on one line.
			PrintIndented(sb, 0, "Lease", self.Lease);
			PrintIndented(sb, 0, "AuthenticationUri", self.AuthenticationUri);
			PrintIndented(sb, 0, "AuthorizationTokens", self.AuthorizationTokens);
			PrintIndented(sb, 0, "IsNetworkOnline", self.IsNetworkOnline);
			PrintIndented(sb, 0, "OfflineLeaseUri", self.OfflineLeaseUri);
			PrintIndented(sb, 0, "Settings", self.Settings);
			PrintIndented(sb, 0, "State", self.State);
			PrintIndented(sb, 0, "LicenseTimer", self.LicenseTimer);

			return sb.ToString();
		}

		/// <summary>
		/// Every typed overload follows this pattern. It writes a header line whose value is
		/// "&lt;null&gt;" for a null object and empty otherwise, then, only for a non-null object,
		/// one line per field at indent+1. Nested objects recurse, so the lease's License header
		/// sits at indent+1 and its fields at indent+2.
		/// </summary>
		private static void PrintIndented(StringBuilder sb, int indent, string name, Lease lease)
		{
			PrintIndented(sb, indent, name, lease == null ? "<null>".NlsNeutral() : string.Empty);
			if (lease == null)
			{
				return;
			}

			PrintIndented(sb, indent + 1, "Id", lease.Id);
			PrintIndented(sb, indent + 1, "DisplayId", lease.DisplayId);
			PrintIndented(sb, indent + 1, "IssuedAt", lease.IssuedAt);
			PrintIndented(sb, indent + 1, "RenewAt", lease.RenewAt);
			PrintIndented(sb, indent + 1, "WarningAt", lease.WarningAt);
			PrintIndented(sb, indent + 1, "ExpirationAt", lease.ExpirationAt);
			PrintIndented(sb, indent + 1, "UnusableAt", lease.UnusableAt);
			PrintIndented(sb, indent + 1, "DiagnosticServerResponseTime", lease.DiagnosticServerResponseTime);
			PrintIndented(sb, indent + 1, "LeaseValidity", lease.LeaseValidity);
			PrintIndented(sb, indent + 1, "IsRenewed", lease.IsRenewed);
			PrintIndented(sb, indent + 1, "Unreturnable", lease.Unreturnable);
			PrintIndented(sb, indent + 1, "MayKeepOnExit", lease.MayKeepOnExit);
			PrintIndented(sb, indent + 1, "Platform", lease.Platform);
			PrintIndented(sb, indent + 1, "IsCloud", lease.IsCloud);
			PrintIndented(sb, indent + 1, "IsDesktop", lease.IsDesktop);
			PrintIndented(sb, indent + 1, "ApplicationPlatform", lease.ApplicationPlatform);
			PrintIndented(sb, indent + 1, "ApplicationVersion", lease.ApplicationVersion);
			PrintIndented(sb, indent + 1, "AgentIdentifier", lease.AgentIdentifier);
			PrintIndented(sb, indent + 1, "Message", lease.Message);
			PrintIndented(sb, indent + 1, "RequesterIsOwner", lease.RequesterIsOwner);

			PrintIndented(sb, indent + 1, "License", lease.License);
			PrintIndented(sb, indent + 1, "LicensePool", lease.LicensePool);
			PrintIndented(sb, indent + 1, "Requester", lease.Requester);
		}

		private static void PrintIndented(StringBuilder sb, int indent, string name, License license)
		{
			PrintIndented(sb, indent, name, license == null ? "<null>".NlsNeutral() : string.Empty);
			if (license == null)
			{
				return;
			}

			PrintIndented(sb, indent + 1, "Id", license.Id);
			PrintIndented(sb, indent + 1, "DisplayId", license.DisplayId);
			PrintIndented(sb, indent + 1, "DisplayName", license.DisplayName);
			PrintIndented(sb, indent + 1, "ExpirationDate", license.ExpirationDate);
			PrintIndented(sb, indent + 1, "LicenseClass", license.LicenseClass);
			PrintIndented(sb, indent + 1, "LicenseType", license.LicenseType);
			PrintIndented(sb, indent + 1, "RemainingTrialDays", license.RemainingTrialDays);
		}

		private static void PrintIndented(StringBuilder sb, int indent, string name, LicensePool pool)
		{
			PrintIndented(sb, indent, name, pool == null ? "<null>".NlsNeutral() : string.Empty);
			if (pool == null)
			{
				return;
			}

			PrintIndented(sb, indent + 1, "Id", pool.Id);
			PrintIndented(sb, indent + 1, "DisplayId", pool.DisplayId);
			PrintIndented(sb, indent + 1, "DisplayName", pool.DisplayName);
			PrintIndented(sb, indent + 1, "Owner", pool.Owner);
		}

		private static void PrintIndented(StringBuilder sb, int indent, string name, UserAccount account)
		{
			PrintIndented(sb, indent, name, account == null ? "<null>".NlsNeutral() : string.Empty);
			if (account == null)
			{
				return;
			}

			PrintIndented(sb, indent + 1, "Id", account.Id);
			PrintIndented(sb, indent + 1, "DisplayId", account.DisplayId);
			PrintIndented(sb, indent + 1, "DisplayName", account.DisplayName);
			PrintIndented(sb, indent + 1, "Email", account.Email);
			PrintIndented(sb, indent + 1, "FirstName", account.FirstName);
			PrintIndented(sb, indent + 1, "LastName", account.LastName);
			PrintIndented(sb, indent + 1, "OrganizationName", account.OrganizationName);
			PrintIndented(sb, indent + 1, "IsOrganization", account.IsOrganization);
			PrintIndented(sb, indent + 1, "Picture", account.Picture);
		}

		private static void PrintIndented(StringBuilder sb, int indent, string name, AuthorizationTokens token)
		{
			PrintIndented(sb, indent, name, token == null ? "<null>".NlsNeutral() : string.Empty);
			if (token == null)
			{
				return;
			}

			PrintIndented(sb, indent + 1, "ExpiresIn", token.ExpiresIn);
			PrintIndented(sb, indent + 1, "IsValid", token.IsValid);
			PrintIndented(sb, indent + 1, "TokenType", token.TokenType);

			// IdentityToken expands further, and its UserMetadata goes one level deeper still.
			// Under a top-level AuthorizationTokens header, the metadata fields end up at indent
			// 3, which is twelve spaces.
			PrintIndented(sb, indent + 1, "IdentityToken", token.IdentityToken);

			// Only the presence of a refresh token is written, as Yes or No, so its value never
			// enters the output. A null or empty token counts as No.
			PrintIndented(sb, indent + 1, "RefreshToken", string.IsNullOrEmpty(token.RefreshToken) ? "No".NlsNeutral() : "Yes".NlsNeutral());
		}

		private static void PrintIndented(StringBuilder sb, int indent, string name, IdentityToken token)
		{
			PrintIndented(sb, indent, name, token == null ? "<null>".NlsNeutral() : string.Empty);
			if (token == null)
			{
				return;
			}

			PrintIndented(sb, indent + 1, "UserMetadata", token.UserMetadata);

			PrintIndented(sb, indent + 1, "GivenName", token.GivenName);
			PrintIndented(sb, indent + 1, "FamilyName", token.FamilyName);
			PrintIndented(sb, indent + 1, "Nickname", token.Nickname);
			PrintIndented(sb, indent + 1, "Name", token.Name);
			PrintIndented(sb, indent + 1, "Email", token.Email);
			PrintIndented(sb, indent + 1, "EmailVerified", token.EmailVerified);
			PrintIndented(sb, indent + 1, "Picture", token.Picture);
			PrintIndented(sb, indent + 1, "UpdatedAt", token.UpdatedAt);
		}

		private static void PrintIndented(StringBuilder sb, int indent, string name, UserMetadata userMetadata)
		{
			PrintIndented(sb, indent, name, userMetadata == null ? "<null>".NlsNeutral() : string.Empty);
			if (userMetadata == null)
			{
				return;
			}

			PrintIndented(sb, indent + 1, "DisplayId", userMetadata.DisplayId);
			PrintIndented(sb, indent + 1, "HasProfile", userMetadata.HasProfile);
			PrintIndented(sb, indent + 1, "IsOrganization", userMetadata.IsOrganization);
			PrintIndented(sb, indent + 1, "OrganizationName", userMetadata.OrganizationName);
		}

		private static void PrintIndented(StringBuilder sb, int indent, string name, Settings settings)
		{
			PrintIndented(sb, indent, name, settings == null ? "<null>".NlsNeutral() : string.Empty);
			if (settings == null)
			{
				return;
			}

			PrintIndented(sb, indent + 1, "ApplicationVersion", settings.ApplicationVersion);
			PrintIndented(sb, indent + 1, "AuthenticationUrl", settings.AuthenticationUrl);
			PrintIndented(sb, indent + 1, "ClientId", settings.ClientId);
			PrintIndented(sb, indent + 1, "LicenseServiceUrl", settings.LicenseServiceUrl);
			PrintIndented(sb, indent + 1, "LoginUri", settings.LoginUri);
			PrintIndented(sb, indent + 1, "Stage", settings.Stage);
			// This value is read from the Settings type rather than from the instance, so it
			// prints the same for every manager.
			PrintIndented(sb, indent + 1, "MaxSupportedStage", Settings.MaxSupportedStage);
			PrintIndented(sb, indent + 1, "UniqueMachineId", settings.UniqueMachineId);
			PrintIndented(sb, indent + 1, "RoamingWorkDir", settings.RoamingWorkDir);
			PrintIndented(sb, indent + 1, "NonRoamingWorkDir", settings.NonRoamingWorkDir);
		}

		private static void PrintIndented(StringBuilder sb, int indent, string name, LicenseTimer timer)
		{
			PrintIndented(sb, indent, name, timer == null ? "<null>".NlsNeutral() : string.Empty);
			if (timer == null)
			{
				return;
			}

			PrintIndented(sb, indent + 1, "NextRun", timer.NextRun);
			PrintIndented(sb, indent + 1, "NextRunReason", timer.NextRunReason);
			PrintIndented(sb, indent + 1, "LastRun", timer.LastRun);
			PrintIndented(sb, indent + 1, "RenewRun", timer.RenewRun);
			PrintIndented(sb, indent + 1, "AboutToExpireWarningRun", timer.AboutToExpireWarningRun);
			PrintIndented(sb, indent + 1, "ExpiredWarningRun", timer.ExpiredWarningRun);
			PrintIndented(sb, indent + 1, "UnusableWarningRun", timer.UnusableWarningRun);
			PrintIndented(sb, indent + 1, "IsPaused", timer.IsPaused);
			PrintIndented(sb, indent + 1, "PauseCount", timer.PauseCount);
			PrintIndented(sb, indent + 1, "MaximumTimerInterval", timer.MaximumTimerInterval);
			PrintIndented(sb, indent + 1, "MinimumTimerInterval", timer.MinimumTimerInterval);
			PrintIndented(sb, indent + 1, "PreferredPoolId", timer.PreferredPoolId);
		}

		/// <summary>
		/// All other overloads end here. It writes four spaces per indent level, the name, ": " and
		/// the value, then a newline. A null value leaves just "name: ". Otherwise AppendFormat
		/// turns the value into text using the current culture, so dates and numbers follow the
		/// machine's regional settings.
		/// </summary>
		private static void PrintIndented(StringBuilder sb, int indent, string name, object value = null)
		{
			sb.Append(new string(' ', indent * 4));
			sb.Append(name);
			sb.Append(": ".NlsNeutral());
			if (value != null)
			{
				sb.AppendFormat("{0}".NlsNeutral(), value);
			}

			sb.AppendLine();
		}

		/// <summary>
		/// Contract rejects a null manager or a blank path before anything is created. Opening in
		/// Create mode fails if the target file already exists, and that exception is not caught
		/// here. Every later step swallows its own failures, so a partial archive is still written.
		/// </summary>
		public static void GenerateSupportInfo(this LicenseManager self, string targetPath)
		{
			Contract.RequiresNotNull(self, nameof(self));
			Contract.RequiresNotEmptyOrWhiteSpace(targetPath, nameof(targetPath));

			using (var archive = ZipFile.Open(targetPath, ZipArchiveMode.Create))
			{
				// MachineCache + RoamingCache
				ZipFolder(archive, self.Settings.NonRoamingWorkDir, "LocalCache".NlsNeutral());
				// The two work folders can be the same, and zipping the folder only once keeps a
				// second copy out of RoamingCache. The comparison is an exact string match.
				if (self.Settings.RoamingWorkDir != self.Settings.NonRoamingWorkDir)
				{
					ZipFolder(archive, self.Settings.RoamingWorkDir, "RoamingCache".NlsNeutral());
				}

				// LOGS
				ZipFolder(archive, FolderManager.Current.SpecialFolderATLASLogs(), "Logs".NlsNeutral());

				// Info.txt
				try
				{
					// Info.txt and Log.txt each sit in their own try block, so a failure in one
					// still leaves the other entry and the folder entries in the archive.
					using (var entryStream = archive.CreateEntry("Info.txt".NlsNeutral()).Open())
					{
						using (var entryWriter = new StreamWriter(entryStream, Encoding.UTF8))
						{
							var infoContent = self.GetDiagnosticString();
							entryWriter.WriteLine(infoContent);
						}
					}
				}
				catch (Exception)
				{
					// NOP
				}

				// Log.txt
				try
				{
					using (var entryStream = archive.CreateEntry("Log.txt".NlsNeutral()).Open())
					{
						using (var entryWriter = new StreamWriter(entryStream, Encoding.UTF8))
						{
							var logContent = DiagnosticLogger.GetCurrent().GetText(false);
							entryWriter.WriteLine(logContent);
						}
					}
				}
				catch (Exception)
				{
					// NOP
				}
			}
		}

		/// <summary>
		/// Adds every file below path, in all subfolders, as entries under the folder prefix. A
		/// blank or missing path adds nothing. A failure on one file skips only that file, while a
		/// failure before the loop, such as when listing files, adds nothing for that folder.
		/// </summary>
		private static void ZipFolder(ZipArchive archive, string path, string folder)
		{
			try
			{
				if (string.IsNullOrWhiteSpace(path))
				{
					// Nop
					return;
				}

				if (!Directory.Exists(path))
				{
					// Nop
					return;
				}

				// need to ensure that the full path ends with directory separator because of
				//	substring below
				var fullPath = Path.GetFullPath(path);
				// For example, "C:\Cache" becomes "C:\Cache\". The files listed for it then start
				// with that prefix, so Substring(fullPath.Length) yields "sub\a.log" with no
				// leading separator, and the entry becomes "LocalCache\sub\a.log".
				if (fullPath[fullPath.Length - 1] != Path.DirectorySeparatorChar && fullPath[fullPath.Length - 1] != Path.AltDirectorySeparatorChar)
				{
					fullPath = fullPath + Path.DirectorySeparatorChar;
				}

				// Empty subfolders produce no entries, because only files are listed.
				var filePaths = Directory.GetFiles(fullPath, "*.*".NlsNeutral(), SearchOption.AllDirectories);
				foreach (var one in filePaths)
				{
					try
					{
						var fullFilePath = Path.GetFullPath(one);
						var relativeFilePath = one.Substring(fullPath.Length);
						var entryName = Path.Combine(folder, relativeFilePath);
						archive.CreateEntryFromFile(fullFilePath, entryName);
					}
					catch (Exception)
					{
						// NOP
					}
				}
			}
			catch (Exception)
			{
				// NOP
			}
		}
	}
}
