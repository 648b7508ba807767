/*
 * Starts the application. Rule checking acquires a license lease, settles the application
 * directory, probes that it and the library base path can be created and written, and builds load,
 * lock and unlock actions for that base path, merging their warnings and errors. Execution needs
 * those actions, moves library information to the user library folder, locks the library, builds
 * the session with its plugins, loads or creates the local library and initializes the plugins.
 * The library is unlocked when the session is disposed, or at once if any execution step throws. A
 * timer records each stage.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Content;
using RENVETIX.ElsaTia.Common.Licensing;
using RENVETIX.ElsaTia.Common.Licensing.Model;
using RENVETIX.ElsaTia.Common.Telemetry.Interfaces;
using RENVETIX.ElsaTia.Common.TextAnalysis;
using RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle.Diagnostics;
using RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle.Licensing;
using RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle.Locking;
using RENVETIX.ElsaTia.Model.BusinessModel.Projects.Repair;
using RENVETIX.ElsaTia.Model.BusinessModel.Services;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Core.Diagnostics;
using RENVETIX.ElsaTia.Model.Data;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Common.Text.Internal.BinaryDocumentFormat.Analytics;
using RENVETIX.ElsaTia.Model.Core.Licensing;

namespace RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle
{
	using Settings = RENVETIX.ElsaTia.Common.Licensing.Settings;

	public class StartupAction : BusinessAction<ApplicationSession, NoExecuteParameters>
	{
		/// <summary>
		/// Receives stage and plugin timings; falls back to NullStartupActionStartupTimer.Default
		/// when no timer is given.
		/// </summary>
		protected readonly IStartupActionStartupTimer StartupTimer;

		/// <summary>
		/// Can be replaced during rule checking when it is null or its parent folder is missing,
		/// and again by UdpadeLibraryProperties; BasePath follows it.
		/// </summary>
		public string ApplicationDirectory { get; private set; }

		public ILicensingUserInterface LicensingUserInterface { get; }
		public Settings LicenseSettings { get; }
		/// <summary>
		/// Recomputed on every read, e.g. ApplicationDirectory "C:\Data" with a rule base directory
		/// "Lib" gives "C:\Data\Lib".
		/// </summary>
		public string BasePath => Path.Combine(ApplicationDirectory, Rule.BaseDirectory);

		private bool _ForceAcquireLock;

		/// <summary>
		/// Runs once before the type is first used, so both session kinds get their service
		/// registrations and model constants are set before any StartupAction exists.
		/// </summary>
		static StartupAction()
		{
			ApplicationSession.AddServiceRegistrationAction(ServiceRegistrations.RegisterServices);
			ProjectSession.AddServiceRegistrationAction(ServiceRegistrations.RegisterServices);
			InitializeModelConstants();
		}

		/// <summary>
		/// This method enables the model to initialize certain model constants
		/// by querying the underlying business layer. Model constants should
		/// be avoided and this method re-designed when better options exist.
		/// </summary>
		private static void InitializeModelConstants()
		{
			RENVETIX.ElsaTia.Model.CoreModel.ChangeLog.DefaultDateTime = BusinessDefaults.DefaultDateTime;
		}

		#region Construciton

		/// <summary>
		/// ApplicationDirectory stays null here; rule checking then takes it from
		/// GetApplicationDataPathAction.
		/// </summary>
		public StartupAction(ILicensingUserInterface licensingUserInterface, Settings licenseSettings,
			IStartupActionStartupTimer? startupTimer = null)
		{
			Contract.RequiresNotNull(licensingUserInterface);
			Contract.RequiresNotNull(licenseSettings);

			LicensingUserInterface = licensingUserInterface;
			LicenseSettings = licenseSettings;
			StartupTimer = startupTimer ?? NullStartupActionStartupTimer.Default;

		}

		/// <summary>
		/// Builds license settings from the roaming and non-roaming directories, either of which
		/// may be null, then delegates.
		/// </summary>
		public StartupAction(ILicensingUserInterface licensingUserInterface,
			string licenseRoamingDirectory = null,
			string licenseNonRoamingDirectory = null,
			IStartupActionStartupTimer startupTimer = null)
			: this(licensingUserInterface, Licensing.LicenseService.GetSettings(licenseRoamingDirectory, licenseNonRoamingDirectory), startupTimer)
		{
		}

		/// <summary>
		/// Same as the main constructor but with a fixed application directory, which must not be
		/// empty or whitespace.
		/// </summary>
		public StartupAction(ILicensingUserInterface licensingUserInterface,
			Settings licenseSettings, string appDirectory,
			IStartupActionStartupTimer startupTimer = null)
			: this(licensingUserInterface, licenseSettings, startupTimer)
		{
			Contract.RequiresNotEmptyOrWhiteSpace(appDirectory);
			ApplicationDirectory = appDirectory;
		}
		#endregion		
		
		/// <summary>
		/// Startup must not run inside an ambient transaction.
		/// </summary>
		protected override TransactionRequirementEnum TransactionRequirement => TransactionRequirementEnum.Prohibits;

		/// <summary>
		/// Copied to each lock action as ForceLock. A change clears cached validation results, so
		/// the next check rebuilds the lock action with the new value.
		/// </summary>
		public bool ForceAcquireLock
		{
			get => _ForceAcquireLock;
			set
			{
				var hasChanged = _ForceAcquireLock != value;
				_ForceAcquireLock = value;

				if (hasChanged)
					ClearValidationResults();
			}
		}

		/// <summary>
		/// Set by InternalCheckRules and possibly rebuilt by UdpadeLibraryProperties;
		/// InternalExecute throws InvalidOperationException if any of the three is null.
		/// </summary>
		protected LoadLocalLibraryAction LoadLocalLibraryAction;
		protected LockLibraryAction LockLibraryAction;
		protected UnlockLibraryAction UnlockLibraryAction;
		protected LicenseService LicenseService { get; private set; }
		/// <summary>
		/// Obtained together with LicenseService during rule checking; both feed LicenseInfo at
		/// execution.
		/// </summary>
		private Lease LicenseLease;
		private LocalLibraryNamingRule Rule = new LocalLibraryNamingRule();
		
		protected override void InternalCheckRules()
		{
			using(this.StartupTimer.EnterExclusive("StartupAction", nameof(InternalCheckRules)))
			{
				base.InternalCheckRules();
				// Reset first, so a check that stops early leaves them null and InternalExecute
				// refuses to run.
				LoadLocalLibraryAction = null;
				LockLibraryAction = null;
				UnlockLibraryAction = null;

				// One work unit taken from the ambient transaction serves every nested validation
				// below.
				var workUnit = WorkUnit.FromAmbientTransaction();
				CheckLibraryUpgrade();
				this.StartupTimer.Completed(nameof(StartupAction), nameof(InternalCheckRules), nameof(CheckLibraryUpgrade));

				// ReSharper disable once PossibleMultipleEnumeration
				IEnumerable<ValidationError> errors;

				(LicenseService, LicenseLease) = LicenseService.AcquireLicenseLease(LicenseSettings, LicensingUserInterface, ValidationErrors);
				this.StartupTimer.Completed(nameof(StartupAction), nameof(InternalCheckRules), nameof(LicenseService.AcquireLicenseLease));

				// A licensing failure ends the check. AcquireLicenseLease was given
				// ValidationErrors to record its problems, and the actions stay null.
				if(LicenseService == null || LicenseLease == null)
					return;

				//Using if(Path==null) here because ApplicationDirectory property is vulnerable to external changes
				if(ApplicationDirectory == null || !Directory.Exists(Path.GetDirectoryName(ApplicationDirectory)))
					ApplicationDirectory = new GetApplicationDataPathAction().Execute(workUnit);

				// On failure CheckPath has already added a LibraryPathError, and the actions
				// remain null.
				if(!CheckPath())
					return;
				this.StartupTimer.Completed(nameof(StartupAction), nameof(InternalCheckRules), nameof(CheckPath));

				// Must finish before the load action is validated below.
				AtlasModule.EnsureEfInitializationCompleted();
				this.StartupTimer.Completed(nameof(StartupAction), nameof(InternalCheckRules), nameof(AtlasModule.EnsureEfInitializationCompleted));

				LoadLocalLibraryAction = new LoadLocalLibraryAction(BasePath);
				ValidationWarnings.AddRange(LoadLocalLibraryAction.GetValidationWarnings(workUnit));
				//Add via copy as errors are added to the original error list later so enumerating the original would result in an exception
				errors = LoadLocalLibraryAction.GetValidationErrors(workUnit);

				//Handle BaseDirectoryDoesNotExistError, InvalidLibraryDirectoryStructureError separately
				if(errors.Any(err => err is BaseDirectoryDoesNotExistError || err is InvalidLibraryDirectoryStructureError))
				{
					// A missing base directory or a bad folder layout is not fatal: it becomes a
					// LibraryMissingWarning, and the library is created at execution. Any other
					// load errors are still kept.
					ValidationWarnings.Add(new LibraryMissingWarning(ApplicationDirectory));
					// ReSharper disable once PossibleMultipleEnumeration
					ValidationErrors.AddRange(errors.Where(err => !(err is BaseDirectoryDoesNotExistError) && !(err is InvalidLibraryDirectoryStructureError)));
					// Drops the load action's cached results so its IsValid call during execution
					// validates anew.
					LoadLocalLibraryAction.ClearValidationResults();
				}
				else
					ValidationErrors.AddRange(errors);
				this.StartupTimer.Completed(nameof(StartupAction), nameof(InternalCheckRules), nameof(LoadLocalLibraryAction));

				// The lock action's errors are merged except LibraryPathNotFoundError, so a
				// library folder that is still to be created does not fail validation.
				LockLibraryAction = new LockLibraryAction(BasePath);
				LockLibraryAction.ForceLock = ForceAcquireLock;
				ValidationWarnings.AddRange(LockLibraryAction.GetValidationWarnings(workUnit));

				//Add via copy as errors are added to the original error list later so enumerating the original would result in an exception
				errors = LockLibraryAction.GetValidationErrors(workUnit);

				//Currently all errors other than LibraryPathNotFoundError are added to main ValidationErrors
				ValidationErrors.AddRange(errors.Where(err => !(err is LibraryPathNotFoundError)));

				// All unlock errors and warnings are merged unchanged.
				UnlockLibraryAction = new UnlockLibraryAction(BasePath);
				ValidationErrors.AddRange(UnlockLibraryAction.GetValidationErrors(workUnit));
				ValidationWarnings.AddRange(UnlockLibraryAction.GetValidationWarnings(workUnit));

				this.StartupTimer.Completed(nameof(StartupAction), nameof(InternalCheckRules), "LockUnlock");

			}
		}

		/// <summary>
		/// Creates ApplicationDirectory and then BasePath when missing and writes a probe file into
		/// each; the first failure returns false with a LibraryPathError recorded. A BasePath
		/// created here is removed again, while a created ApplicationDirectory is kept.
		/// </summary>
		private bool CheckPath()
		{
			//check all directories for writability

			bool localCreated = false;
			bool PacesCreated = false;
			string localTestPath = null, PacesTestPath = null;

			#region Local

			try
			{
				if(!Directory.Exists(ApplicationDirectory))
				{
					if(!CheckPathIsCreatable(ApplicationDirectory))
						return false;
					localCreated = true;
				}

				localTestPath = CheckPathIsWritable(ApplicationDirectory);
				if(localTestPath == null)
					return false;
			#endregion

				#region Writable

				if(!Directory.Exists(BasePath))
				{
					if(!CheckPathIsCreatable(BasePath))
						return false;
					PacesCreated = true;
				}

				PacesTestPath = CheckPathIsWritable(BasePath);
				if(PacesTestPath == null)
					return false;


				return true;
			}
			finally
			{
				#endregion

				#region Clean up

				// Runs on every exit, including the early returns. Delete failures are swallowed
				// so cleanup cannot change the result.
				if(PacesTestPath != null)
				{
					try { File.Delete(PacesTestPath); }
					catch(Exception) { }
				}

				if(localTestPath != null)
				{
					try { File.Delete(localTestPath); }
					catch(Exception) { }
				}

				// Directory.Delete is non-recursive here, so it succeeds only once the probe file
				// is gone.
				if(PacesCreated)
				{
					try { Directory.Delete(BasePath); }
					catch(Exception) { }
				}

				Contract.ParameterNotUsed(localCreated);
				Contract.ParameterNotUsed(PacesCreated);
				#endregion
			}

			}
		/// <summary>
		/// Returns true when Directory.CreateDirectory succeeds, which includes a folder that
		/// already exists. Each listed exception becomes a LibraryPathError with its message; other
		/// exceptions propagate.
		/// </summary>
		private bool CheckPathIsCreatable(string path)
		{
			try
			{
				Directory.CreateDirectory(path);
			}
			catch(PathTooLongException ex)
			{
				ValidationErrors.Add(new LibraryPathError(ApplicationDirectory, ex.Message));
				return false;
			}
			catch(DirectoryNotFoundException ex)
			{
				ValidationErrors.Add(new LibraryPathError(ApplicationDirectory, ex.Message));
				return false;
			}
			catch(IOException ex)
			{
				ValidationErrors.Add(new LibraryPathError(ApplicationDirectory, ex.Message));
				return false;
			}
			catch(UnauthorizedAccessException ex)
			{
				ValidationErrors.Add(new LibraryPathError(ApplicationDirectory, ex.Message));
				return false;
			}
			catch(ArgumentException ex) //path is not valid: containing one or more non-printable or invalid symbols
			{
				ValidationErrors.Add(new LibraryPathError(ApplicationDirectory, ex.Message));
				return false;
			}
			catch(NotSupportedException ex) //contains a colon ":"
			{
				ValidationErrors.Add(new LibraryPathError(ApplicationDirectory, ex.Message));
				return false;
			}
			return true;
		}

		/// <summary>
		/// Writes a small file whose name holds a new GUID in "N" format (32 hex digits, no
		/// hyphens), then returns its path so the caller can delete it. Returns null after
		/// recording a LibraryPathError.
		/// </summary>
		private string CheckPathIsWritable(string directory)
		{
			var writableTestPath = Path.Combine(directory, "Delete_Me_" + Guid.NewGuid().ToString("N") + ".tmp");
			try
			{
				File.WriteAllText(writableTestPath, "ATLAS.ti");
			}
			catch(PathTooLongException ex)
			{
				ValidationErrors.Add(new LibraryPathError(ApplicationDirectory, ex.Message));
				return null;
			}
			catch(DirectoryNotFoundException ex)
			{
				ValidationErrors.Add(new LibraryPathError(ApplicationDirectory, ex.Message));
				return null;
			}
			catch(IOException ex)
			{
				ValidationErrors.Add(new LibraryPathError(ApplicationDirectory, ex.Message));
				return null;
			}
			catch(UnauthorizedAccessException ex)
			{
				ValidationErrors.Add(new LibraryPathError(ApplicationDirectory, ex.Message));
				return null;
			}
			catch(SecurityException ex)
			{
				ValidationErrors.Add(new LibraryPathError(ApplicationDirectory, ex.Message));
				return null;
			}
			catch(ArgumentException ex) //path is not valid: containing one or more non-printable or invalid symbols
			{
				ValidationErrors.Add(new LibraryPathError(ApplicationDirectory, ex.Message));
				return null;
			}
			catch(NotSupportedException ex) //contains a colon ":"
			{
				ValidationErrors.Add(new LibraryPathError(ApplicationDirectory, ex.Message));
				return null;
			}
			return writableTestPath;
		}

		protected override ApplicationSession InternalExecute(BusinessActionExecuteParameters executeParameters)
		{
			using(this.StartupTimer.EnterExclusive("StartupAction", nameof(InternalExecute)))
			{
				// Only a completed InternalCheckRules sets all three, so executing without a
				// successful check fails here.
				if(LoadLocalLibraryAction == null || LockLibraryAction == null || UnlockLibraryAction == null)
					throw new InvalidOperationException();
				ApplicationSession appSession = null;
				try
				{
					// Runs before locking because it may rebuild all three actions on the user
					// library folder, so the lock is taken there.
					UdpadeLibraryProperties();

					var lockResult = LockLibraryAction.Execute(executeParameters.WorkUnit);
					// A failed lock vetoes startup; the catch below still runs unlock.
					if(!lockResult.Successful)
						throw new VetoStartupException();
					this.StartupTimer.Completed(nameof(StartupAction), nameof(InternalExecute), nameof(LockLibraryAction));

					// Save License information in singleton
					var licenseInfo = LicenseInfo.FromLease(LicenseService, LicenseLease);
					LicenseDiagnostics.CurrentLicenseInformation = licenseInfo;

					// Records 1 when the license is not in restricted mode and 0 otherwise, tagged
					// with the license type, or null when the lease has no license.
					ITelemetry.TrackMetric(nameof(ILicenseInformation.IsInRestrictedMode),
						licenseInfo.IsInRestrictedMode == false ? 1 : 0,
						(nameof(ILicenseInformation.Lease.License.LicenseType),
							licenseInfo.Lease.License?.LicenseType.ToString()));

					appSession = CreateApplicationSession(licenseInfo, executeParameters.WorkUnit);
					this.StartupTimer.Completed(nameof(StartupAction), nameof(InternalExecute),
						nameof(CreateApplicationSession));
					
					//FIRST time InternalExecute is called after LoadLocalLibraryAction is executed (AND IS VALID) ValidationWarnings are non-empty 
					//because LoadLocalLibraryAction could not be validated for Warnings before InternalExecute => InternalExecute should be re-entrable
					LocalLibrary library;
					// A valid load action loads the library. Otherwise only missing-directory or
					// bad-structure errors allow a new library to be created in its own work unit;
					// any other error is rethrown as a validation exception.
					if(LoadLocalLibraryAction.IsValid(executeParameters.WorkUnit))
						library = LoadLocalLibraryAction.Execute(executeParameters.WorkUnit);
					else
					{
						if(LoadLocalLibraryAction.GetValidationErrors(executeParameters.WorkUnit)
						   .Any(err => !(err is BaseDirectoryDoesNotExistError) && !(err is InvalidLibraryDirectoryStructureError)))
						   throw new BusinessActionValidationException(LoadLocalLibraryAction);

						library = WorkUnit.ExecuteWork(new WorkUnit.ExecuteParameters { TelemetryKey = "Work.Startup-CreateLocalLibrary" }, wu =>
							{
								var createAction = new CreateLocalLibraryAction(appSession.BaseDirectoryPath);
								if(createAction.IsValid())
									return createAction.Execute(wu);
								throw new BusinessActionValidationException(createAction);
							});
					}
					this.StartupTimer.Completed(nameof(StartupAction), nameof(InternalExecute),
						nameof(LoadLocalLibraryAction));

					// The session receives the library and its setting values before any plugin
					// sees it.
					var defaultAppSettingValues = library.GetApplicationSettingValues();
					appSession.SetProperties(library, defaultAppSettingValues);
					this.StartupTimer.Completed(nameof(StartupAction), nameof(InternalExecute),
						nameof(ApplicationSession.GetApplicationSettingValues));

					// Every plugin is initialized even after one fails; any false result vetoes
					// startup.
					if(!InitializePlugins(appSession))
						throw new VetoStartupException();
					this.StartupTimer.Completed(nameof(StartupAction), nameof(InternalExecute), nameof(InitializePlugins));

					TextAnalysisEnvironment.UserBaseDirectory = FolderManager.Current.SpecialFolderATLASUserTextAnalysisData();
					ServiceRegistry.Global.GetService<MachineLearningService, MachineLearningService.MachineLearningServiceParameters>(default)?.WarmUp();

					// Ties the unlock to the session's Disposed event, so the lock lasts as long
					// as the session.
					appSession.Disposed += (s, e) => UnlockLibraryAction.Execute(WorkUnit.FromAmbientTransaction());

					SanityCheckDiagnostics.RegisterWorkUnitDiagnostics(appSession);

					this.StartupTimer.Completed(nameof(StartupAction), nameof(InternalExecute), "Finish");
					return appSession;
				}// ReSharper disable once RedundantCatchClause
				catch(Exception)
				{
					try
					{
						UnlockLibraryAction.Execute(executeParameters.WorkUnit);
					}
					catch(Exception)
					{
						// ignore (unlock, application launch unsuccessful)
					}
					throw;
				}
			}
		}

		/// <summary>
		/// GetBusinessPlugins returns a deferred query, so plugin instances are created when the
		/// session enumerates it.
		/// </summary>
		protected virtual ApplicationSession CreateApplicationSession(ILicenseInformation license, WorkUnit workUnit)
		{
			var businessPlugins = GetBusinessPlugins();
			return new ApplicationSession(BasePath, LicenseService, license, businessPlugins);
		}

		/// <summary>
		/// Only adds a warning when an upgrade is due; the upgrade itself is not started here.
		/// </summary>
		protected virtual void CheckLibraryUpgrade()
		{
			LibraryUpgrade libraryUpgrade = new LibraryUpgrade();
			if(libraryUpgrade.ShouldPerformLibraryUpgrade)
			{
				ValidationWarnings.Add(new LibraryUpgradeWarning(libraryUpgrade));
			}
		}

		/// <summary>
		/// If ApplicationDirectory is not already the user library folder, this creates that
		/// folder, rebuilds the three actions on it with the current ForceAcquireLock, and points
		/// ApplicationDirectory there.
		/// </summary>
		protected virtual void UdpadeLibraryProperties()
		{
			// Update location of library information from application data path to user library path.
			// Because we are relying on the classes LoadLocalLibrary and CreateLocalLibrary which
			// participate in creating all the application object space during Model loading,
			// we need to temporary set the library information to its legacy location and defer LoadLocalLibrary
			// until loading the ApplicationSession object space.

			string libraryPath = FolderManager.Current.SpecialFolderATLASLibraryDirectory();

			if (ApplicationDirectory == libraryPath)
				return; // Update has already taken place.

			// Default library update library information to the new location.
			if (!System.IO.Directory.Exists(libraryPath))
				System.IO.Directory.CreateDirectory(libraryPath);

			LoadLocalLibraryAction = new LoadLocalLibraryAction(libraryPath);
			LockLibraryAction = new LockLibraryAction(libraryPath);
			LockLibraryAction.ForceLock = ForceAcquireLock;
			UnlockLibraryAction = new UnlockLibraryAction(libraryPath);

			// In general, if base library directory name is explicitly defined in RuleBase,
			// but the call to RuleBase.ApplicationDirectory doesn't return it, something is wrong.
			// If library base directory has been changed, do not change it back to library default directory (Network Systems)
			var directoryInfo = new DirectoryInfo(libraryPath);
			// Example: library folder X\Y, where Y equals DefaultBaseDirectory, sets
			// ApplicationDirectory to X, so BasePath becomes X\Y again when the rule uses that
			// default. Any other folder name becomes the application directory itself.
			if (directoryInfo.Name == LocalLibraryNamingRule.DefaultBaseDirectory)
				libraryPath = directoryInfo.Parent.FullName; // If base library direcory name is not explicitly defined, set default.

			ApplicationDirectory = libraryPath;
		}

		/// <summary>
		/// Uses &amp;= rather than &amp;&amp;, so a false does not skip later plugins; e.g. results
		/// true, false, true give false with all three called.
		/// </summary>
		protected virtual bool InitializePlugins(ApplicationSession session)
		{
			var result = true;
			foreach(var plugin in session.BusinessPlugins)
				result &= InitializePlugin(plugin, () =>
						plugin.ApplicationSessionCreated(session));
			return result;
		}

		/// <summary>
		/// Times the callback with DateTime.Now and reports the milliseconds to the timer. If the
		/// action throws, nothing is reported and the exception propagates.
		/// </summary>
		protected bool InitializePlugin(IPlugin plugin, Func<bool> action)
		{
			var now = DateTime.Now;
			var result = action();
			var durationMS = DateTime.Now.Subtract(now).TotalMilliseconds;
			this.StartupTimer.PluginInitialized(plugin, durationMS);
			return result;
		}

		/// <summary>
		/// Receives the creation exception, which is null for a type mismatch, and a message; the
		/// default does nothing.
		/// </summary>
		protected virtual void FailedLoadingPlugin(Exception innerException, string errorText)
		{
			// to be handled by subclasses
		}
		/// <summary>
		/// Returns the plugin, or null after passing the worker's error tuple to
		/// FailedLoadingPlugin.
		/// </summary>
		protected TPlugin GetPlugin<TPlugin>(Type type) where TPlugin : class, IPlugin
		{
			var returnValue = GetPluginWorker<TPlugin>(type);
			if(returnValue is Tuple<Exception, string> tuple)
			{
				FailedLoadingPlugin(tuple.Item1, tuple.Item2);
			}
			return returnValue as TPlugin;
		}

		/// <summary>
		/// Returns object so one value can hold either the plugin or an (exception, message) tuple.
		/// Activator needs a public parameterless constructor, and a failure there becomes the
		/// tuple instead of propagating.
		/// </summary>
		protected static object GetPluginWorker<TPlugin>(Type type) where TPlugin : class, IPlugin
		{
			Contract.RequiresNotNull(type);
			object returnValue;
			try
			{
				returnValue = Activator.CreateInstance(type);
			}
			catch(Exception ex)
			{
				return new Tuple<Exception, string>(ex, string.Format(StringExtensions.NlsNeutral("Cannot create instance of type: {0}\r\n{1}"), type.FullName, ex.Message));
			}
			var plugin = returnValue as TPlugin;

			if(plugin == null)
			{
				return new Tuple<Exception, string>(null, string.Format(StringExtensions.NlsNeutral("Type {0} does not implement {1} interface."), type.FullName, typeof(TPlugin).Name));
			}

			return plugin;
		}

		/// <summary>
		/// Types that fail to load or do not implement the interface are dropped.
		/// </summary>
		protected virtual IEnumerable<IBusinessPlugin> GetBusinessPlugins()
		{
			return from type in GetDefaultBusinessPluginTypes()
				   let plugin = GetPlugin<IBusinessPlugin>(type)
				   where plugin != null
				   select plugin;
		}
		/// <summary>
		/// Defaults to no types; subclasses supply the plugin types.
		/// </summary>
		protected virtual Type[] GetDefaultBusinessPluginTypes()
		{
			return Array.Empty<Type>();
		}
	}
}
