/*
 * Stamps Application Insights telemetry items with context that stays fixed for the process, plus
 * a hash of the current project library id. ApplicationInsightTelemetryInitializer supplies a
 * per-instance session id, user id, operating system, device type and application version, and an
 * empty instrumentation key switches telemetry off through GlobalParameters. GlobalParameters
 * holds the send-telemetry switch, read once from a registry override and raising PropertyChanged
 * on changes. Both initializers attach the project hash through ProjectTelemetryId, which hashes
 * with SHA-256 and remembers the last id.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Management;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using Microsoft.ApplicationInsights;
using Microsoft.ApplicationInsights.Channel;
using Microsoft.ApplicationInsights.DataContracts;
using Microsoft.ApplicationInsights.Extensibility;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Common.Telemetry.Interfaces;
using ITelemetry = Microsoft.ApplicationInsights.Channel.ITelemetry;
using System.Text;

namespace RENVETIX.ElsaTia.Common.Telemetry
{
	public partial class ApplicationInsightTelemetryInitializer : ITelemetryInitializer
	{
		/// <summary>
		/// A new GUID per initializer instance, so each instance reports one session.
		/// </summary>
		public string SessionId { get; } = Guid.NewGuid().ToString();
		/// <summary>
		/// These initializers run once per instance, so the user id, OS string and device type are
		/// not looked up again for each item.
		/// </summary>
		public string UserId { get; } = GetUserId();
		public string DeviceOperatingSystem { get; } = Environment.OSVersion.ToString();
		public string DeviceType { get; } = GetDeviceType();

		[DllImport("user32.dll")]
		private static extern int GetSystemMetrics(int nIndex);
		
		[DllImport("kernel32.dll", CharSet=CharSet.Unicode)]
		static extern bool GetVolumeInformation(
			string rootPathName,
			IntPtr volumeNameBuffer,
			int volumeNameSize,
			out int volumeSerialNumber,
			out int maximumComponentLength,
			out int fileSystemFlags,
			IntPtr fileSystemNameBuffer,
			int fileSystemNameSize);

		private static int GetSystemDriveSerialNumber()
		{
			// The root of the system directory, for example "C:\" for "C:\Windows\system32", names
			// the volume whose serial number is read.
			GetVolumeInformation(System.IO.Path.GetPathRoot(Environment.SystemDirectory), IntPtr.Zero, 0, out var volumeSerialNumber, out var maximumComponentLength, out var fileSystemFlags, IntPtr.Zero, 0);
			return volumeSerialNumber;
		}
		/// <summary>
		/// For static information that should be set once pr. ATLAS application instance
		/// </summary>
		public string ApplicationVersion = ApplicationInformation.VersionString;

		/// <summary>
		/// Items without a context are left untouched; every context part is null-checked
		/// separately, and the user id also serves as cloud role name and instance.
		/// </summary>
		public void Initialize(ITelemetry telemetry)
		{
			var TelemetryContext = telemetry?.Context;
			if (TelemetryContext == null)
				return;

			if (string.IsNullOrEmpty(TelemetryContext.InstrumentationKey))
			{
				// Disable telemetry until restart
				GlobalParameters.Current.SendTelemetry = false;
			}
			
			if (TelemetryContext.Cloud != null)
			{
				TelemetryContext.Cloud.RoleInstance = UserId;
				TelemetryContext.Cloud.RoleName = UserId;
			}

			if (TelemetryContext.Component != null)
			{
				TelemetryContext.Component.Version = ApplicationVersion;
			}

			if (TelemetryContext.Device != null)
			{
				TelemetryContext.Device.OperatingSystem = DeviceOperatingSystem;
				TelemetryContext.Device.Type = DeviceType;
			}

			if (TelemetryContext.Session != null)
			{
				TelemetryContext.Session.Id = SessionId;
			}

			if (TelemetryContext.User != null)
			{
				TelemetryContext.User.Id = UserId;
			}

			// The project hash is attached after the fixed context, and only when the item
			// supports properties.
			AttachProjectLibraryIdHash(telemetry);
		}

		private const string ProjectInstancePropertyName = "ProjectInstance";

		/// <summary>
		/// An existing "ProjectInstance" value is never overwritten; with no provider or no id
		/// nothing is added, and any exception is swallowed.
		/// </summary>
		private static void AttachProjectLibraryIdHash(ITelemetry telemetry)
		{
			try
			{
				if (telemetry is not ISupportProperties SupportProperties) return;
				if (SupportProperties.Properties.ContainsKey(ProjectInstancePropertyName)) return;

				var id = TelemetryProjectContext.CurrentProjectLibraryIdProvider?.Invoke();
				if (!id.HasValue) return;

				SupportProperties.Properties[ProjectInstancePropertyName] = ProjectTelemetryId.Compute(id.Value);
			}
			catch
			{
				// Best-effort: never break telemetry flow.
			}
		}
	}

	public class ApplicationTelemetryInitializerService : ITelemetryInitializerService, ISingletonService
	{
		public ITelemetryInitializer TelemetryInitializer { get; }

		/// <summary>
		/// The constructor is private, so Setup is the only way to create the service and register
		/// it.
		/// </summary>
		private ApplicationTelemetryInitializerService()
		{
			TelemetryInitializer = new ProjectLibraryIdTelemetryInitializer();
		}

		public static void Setup()
		{
			ITelemetryInitializerService TelemetryInitializerService = new ApplicationTelemetryInitializerService();
			// The instance is registered under its interface, so lookups must ask for
			// ITelemetryInitializerService.
			ServiceRegistry.Global.RegisterSingletonService<ITelemetryInitializerService>(TelemetryInitializerService);
		}
	}
	
	public class GlobalParameters: INotifyPropertyChanged
	{
		/// <summary>
		/// Created on the first use of the class, when the constructor reads the registry override
		/// once.
		/// </summary>
		public static readonly GlobalParameters Current = new GlobalParameters();
		private bool _SendTelemetry;

		/// <summary>
		/// Indicates if the explicit registry value overrides any given UiOption (Tools &gt; Options &gt; Telemetry)
		/// </summary>
		private bool _IsSendTelemetryExplicitlySet;
		
		private const string SendTelemetryRegistryValue = "SendTelemetryOverride";

		private GlobalParameters()
		{
			ReadSendTelemetry();
		}

		public event PropertyChangedEventHandler? PropertyChanged;

		private void OnPropertyChanged(string name)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
		}
		
		/// <summary>
		/// The setter is internal and raises PropertyChanged only when the value really changes.
		/// </summary>
		public bool SendTelemetry
		{
			get => _SendTelemetry;
			internal set
			{
				var Changed = _SendTelemetry != value;
				_SendTelemetry = value;
				if (Changed)
					OnPropertyChanged(nameof(SendTelemetry));
			}
		}

		public bool IsSendTelemetryExplicitlySet
		{
			get => _IsSendTelemetryExplicitlySet;
			set
			{
				var Changed = _IsSendTelemetryExplicitlySet != value;
				_IsSendTelemetryExplicitlySet = value;
				if (Changed)
					OnPropertyChanged(nameof(IsSendTelemetryExplicitlySet));
			}
		}
		
		/// <summary>
		/// Registry value absent gives true and not explicit; 0 gives false and explicit; 1 gives
		/// true and explicit; any other number, for example 2, or a value that fails to convert,
		/// falls back to true and not explicit.
		/// </summary>
		private void ReadSendTelemetry()
		{
			try
			{
				var SendTelemetryObject = AtlasRegistry.Current.ReadAtlasEntry(SendTelemetryRegistryValue);
				if (SendTelemetryObject == null)
				{
					// Default value
					SendTelemetry = true;
					IsSendTelemetryExplicitlySet = false;
					return;
				}

				int SendTelemetryValue = Convert.ToInt32(SendTelemetryObject, CultureInfo.InvariantCulture);
				if (SendTelemetryValue == 0)
				{
					SendTelemetry = false;
					IsSendTelemetryExplicitlySet = true;
				}
				else if (SendTelemetryValue == 1)
				{
					SendTelemetry = true;
					IsSendTelemetryExplicitlySet = true;
				}
				else
				{
					// Default value
					SendTelemetry = true;
					IsSendTelemetryExplicitlySet = false;
				}
			}
			catch (Exception)
			{
				// Default value
				SendTelemetry = true;
				IsSendTelemetryExplicitlySet = false;
			}
		}

		/// <summary>
		/// The registry is written first; only when that succeeds are the in-memory values updated,
		/// so on failure false is returned and the current state is kept.
		/// </summary>
		public bool SetSendTelemetry(bool value)
		{
			try
			{
				int RegValue = value ? 1 : 0;
				AtlasRegistry.Current.WriteAtlasEntry(SendTelemetryRegistryValue, RegValue);
				SendTelemetry = value;
				IsSendTelemetryExplicitlySet = true;
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}
	}
	
	
	/// <summary>
	/// Attaches a hash of the current project library id to telemetry items
	/// that support properties and don't carry one yet.
	/// </summary>
	public class ProjectLibraryIdTelemetryInitializer : ITelemetryInitializer
	{
		private const string ProjectInstancePropertyName = "ProjectInstance";

		public void Initialize(ITelemetry telemetry)
		{
			try
			{
				if (telemetry is not ISupportProperties SupportProperties) return;
				// A value already set, for example by the other initializer, is kept, so an item
				// gets the property once.
				if (SupportProperties.Properties.ContainsKey(ProjectInstancePropertyName)) return;

				var id = TelemetryProjectContext.CurrentProjectLibraryIdProvider?.Invoke();
				if (!id.HasValue) return;

				SupportProperties.Properties[ProjectInstancePropertyName] = ProjectTelemetryId.Compute(id.Value);
			}
			catch
			{
				// Best-effort: never break telemetry flow.
			}
		}
	}

	public static partial class ProjectTelemetryId
	{
		private const string Pepper = "";

		/// <summary>
		/// A single cached id and hash pair, read and written only under SyncRoot.
		/// </summary>
		private static readonly object SyncRoot = new();
		private static Guid _lastSourceId;
		private static string? _lastHash;
	}
	
	public readonly struct SurveySize
	{
		public SurveySize(int rowCount, int columnCount, int codableColumnCount)
		{
			RowCount = rowCount;
			ColumnCount = columnCount;
			CodableColumnCount = codableColumnCount;
		}

		public int RowCount { get; }
		public int ColumnCount { get; }
		public int CodableColumnCount { get; }
	}
}

namespace RENVETIX.ElsaTia.Common.Telemetry
{
	public partial class ApplicationInsightTelemetryInitializer
	{
		/// <summary>
		/// SM_TABLETPC: non-zero on a Tablet PC.
		/// </summary>
		private const int SystemMetricTabletPc = 86;

		/// <summary>
		/// The same anonymous user id as the telemetry client's (a hash of the user name).
		/// </summary>
		private static string GetUserId() => ApplicationInsightTelemetryBase.GetUserId();

		/// <summary>
		/// Any failure of the native call reports "PC".
		/// </summary>
		private static string GetDeviceType()
		{
			try
			{
				return GetSystemMetrics(SystemMetricTabletPc) != 0 ? "Tablet" : "PC";
			}
			catch (Exception)
			{
				return "PC";
			}
		}
	}

	public static partial class ProjectTelemetryId
	{
		/// <summary>
		/// A hash of the project library id that telemetry carries instead of the id itself. The last
		/// id and its hash are kept, since telemetry asks for the same id again and again.
		/// </summary>
		public static string Compute(Guid projectLibraryId)
		{
			lock (SyncRoot)
			{
				// The null check is needed because _lastSourceId starts as Guid.Empty; without it
				// a first call with Guid.Empty would return the null hash.
				if (_lastHash != null && _lastSourceId == projectLibraryId)
					return _lastHash;

				// The id is formatted as 36 lowercase characters with hyphens, prefixed with
				// Pepper, UTF-8 encoded and hashed; the 32-byte SHA-256 digest becomes 64
				// uppercase hex characters.
				var Hash = Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(Pepper + projectLibraryId.ToString("D"))));
				_lastSourceId = projectLibraryId;
				_lastHash = Hash;
				return Hash;
			}
		}
	}
}
