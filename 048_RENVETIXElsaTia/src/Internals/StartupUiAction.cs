/*
 * Runs application startup and returns the UI session it creates. StartupUiAction forwards
 * execution and rule checks to a private StartupActionWorker, a StartupAction subclass that builds
 * an ApplicationUiSessionImplementation from loaded plugins, the welcome control and the App.
 * Plugin instances are loaded on two static background tasks started by AsyncLoadPlugins, which
 * must be called before the action executes. Session creation then blocks on those tasks and keeps
 * only the plugins that loaded. After the session is returned, assembly preloading is started in
 * the background without being awaited.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Diagnostics;
using RENVETIX.ElsaTia.Common.Licensing;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle;
using RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle.Diagnostics;
using RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle.Licensing;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Core.Licensing;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Framework;
using ApplicationModuleUiPlugin = RENVETIX.ElsaTia.ApplicationModules.Common.UiPlugin;

namespace RENVETIX.ElsaTia.Internals
{
	internal class StartupUiAction : BusinessAction<ApplicationUiSessionImplementation, NoExecuteParameters>
	{
		#region Constructor

		private readonly StartupActionWorker WorkerAction;
		private readonly IStartupActionStartupTimer StartupTimer;

		public StartupUiAction(WelcomeControl welcomeControl, App application,
			ILicensingUserInterface licensingUserInterface, bool forceAcquireLock, Settings licenseSettings, IStartupActionStartupTimer startupTimer = null)
		{
			StartupTimer = startupTimer ?? NullStartupActionStartupTimer.Default;
			WorkerAction = new StartupActionWorker(welcomeControl, application, licensingUserInterface, StartupTimer, licenseSettings);

			WorkerAction.ForceAcquireLock = forceAcquireLock;
		}

		public StartupUiAction(
			WelcomeControl welcomeControl, App application,
			ILicensingUserInterface licensingUserInterface,
			bool forceAcquireLock, Settings licenseSettings, string appDirectory, IStartupActionStartupTimer startupTimer = null)
			: this(welcomeControl, application, licensingUserInterface, forceAcquireLock, licenseSettings, startupTimer)
		{
			// This runs after the chained constructor, so StartupTimer is already set. The worker
			// built there is replaced by one that also receives appDirectory, and ForceAcquireLock
			// must be set again because the new instance does not carry it over.
			WorkerAction = new StartupActionWorker(welcomeControl, application, licensingUserInterface, StartupTimer, licenseSettings, appDirectory);
			WorkerAction.ForceAcquireLock = forceAcquireLock;
		}

		#endregion Constructor

		#region Execution

		protected override ApplicationUiSessionImplementation InternalExecute(BusinessActionExecuteParameters executeParameters)
		{
			// Startup runs synchronously in the caller's work unit. The worker creates its session
			// through the CreateApplicationSession override below, which is why the cast to the UI
			// session type holds.
			ApplicationUiSessionImplementation session = (ApplicationUiSessionImplementation)WorkerAction.Execute(executeParameters.WorkUnit);

			// load assemblies in the background
			Task.Run(ProjectLibraryAssemmblyPreloader.PreloadAssemblies);

			return session;
		}

		protected override void InternalCheckRules()
		{
			base.InternalCheckRules();
			// Validation results are held by the worker, so they are appended here after the base
			// checks rather than replacing what the base added.
			ValidationErrors.AddRange(WorkerAction.GetValidationErrors());
			ValidationWarnings.AddRange(WorkerAction.GetValidationWarnings());
		}

		protected override TransactionRequirementEnum TransactionRequirement => TransactionRequirementEnum.NonMandatory;

		#endregion Execution

		private class StartupActionWorker : StartupAction
		{
			private readonly WelcomeControl WelcomeControl;
			private readonly App Application;

			public StartupActionWorker(
				WelcomeControl welcomeControl, App application,
				ILicensingUserInterface licensingUserInterface, IStartupActionStartupTimer startupTimer,
				Settings licenseSettings)
				: base(licensingUserInterface, licenseSettings, startupTimer)
			{
				WelcomeControl = welcomeControl;
				Application = application;
			}

			public StartupActionWorker(
				WelcomeControl welcomeControl, App application,
				ILicensingUserInterface licensingUserInterface, IStartupActionStartupTimer startupTimer, Settings licenseSettings, string appDirectory)
				: base(licensingUserInterface, licenseSettings, appDirectory, startupTimer)
			{
				WelcomeControl = welcomeControl;
				Application = application;
			}

			protected override ApplicationSession CreateApplicationSession(ILicenseInformation license, WorkUnit workUnit)
			{
				// Both calls block on the static tasks through Result. If AsyncLoadPlugins has not
				// run, the tasks are null and this throws.
				IEnumerable<IBusinessPlugin> businessPlugins = GetPlugins<IBusinessPlugin>(BusinessPluginsTask);
				IEnumerable<IUiPlugin> uiPlugins = GetPlugins<IUiPlugin>(UiPluginsTask);
				ApplicationUiSessionImplementation uiSession = new(
					BasePath,
					LicenseService,
					license,
					businessPlugins,
				uiPlugins,
				WelcomeControl,
				Application);

				return uiSession;
			}

			protected override bool InitializePlugins(ApplicationSession session)
			{
				// Base initialization runs first. The UI plugins are then told about the session,
				// which exists only as the UI subtype created above.
				bool independentPluginsOK = base.InitializePlugins(session);

				ApplicationUiSessionImplementation uiSession = (ApplicationUiSessionImplementation)session;

				foreach (IUiPlugin plugin in uiSession.UiPlugins)
				{
					// On bool, &= does not short-circuit, so every UI plugin still gets
					// ApplicationUiSessionCreated after an earlier one returns false. The result
					// is true only when the base step and all UI plugins succeed.
					independentPluginsOK &= InitializePlugin(plugin, () => plugin.ApplicationUiSessionCreated(uiSession));
				}

				return independentPluginsOK;
			}

			protected override void FailedLoadingPlugin(Exception innerException, string errorText)
			{
			}

			private TPlugin[] GetPlugins<TPlugin>(Task<object[]> task) where TPlugin : class
			{
				List<TPlugin> plugins = [];

				// Each load result is either a Tuple<Exception, string>, which is handed to
				// FailedLoadingPlugin and skipped, or a candidate plugin. Results keep the order
				// of the type list.
				foreach (object loadResult in task.Result)
				{
					if (loadResult is Tuple<Exception, string> faultingPlugin)
					{
						FailedLoadingPlugin(faultingPlugin.Item1, faultingPlugin.Item2);
						continue;
					}

					// A result that is not a TPlugin becomes null here and is removed by
					// ExceptNulls. For example, one plugin, one faulting tuple and one object of
					// another type yield a one-element array.
					plugins.Add(loadResult as TPlugin);
				}

				return [.. plugins.ExceptNulls()];
			}

			private static Type[] GetUiPluginTypes()
			{
				List<Type> result =
				[
					typeof(RENVETIX.ElsaTia.UI.Framework.UiPlugin),
					typeof(RENVETIX.ElsaTia.UI.Controls.UiPlugin),
					typeof(ApplicationModuleUiPlugin),
					typeof(RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.UiPlugin),
					typeof(RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Graphics.UiPlugin),
					typeof(RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.UiPlugin),
					typeof(RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.PDF.UiPlugin),
					typeof(RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Multimedia.UiPlugin),
					typeof(RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.GIS.UiPlugin),
					typeof(RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Survey.UiPlugin),
					typeof(RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.NoContent.UiPlugin),
					typeof(RENVETIX.ElsaTia.ApplicationModules.TwitterImporter.UiPlugin),
					typeof(RENVETIX.ElsaTia.ApplicationModules.EvernoteImporter.UiPlugin),
					typeof(RENVETIX.ElsaTia.ApplicationModules.EndnoteImport.UiPlugin),
					typeof(RENVETIX.ElsaTia.ApplicationModules.SurveyImport.UiPlugin),
					typeof(RENVETIX.ElsaTia.ApplicationModules.ExportCommentsImport.UiPlugin),
					typeof(RENVETIX.ElsaTia.ApplicationModules.QueryEditors.UiPlugin),
					typeof(RENVETIX.ElsaTia.ApplicationModules.SPSSExport.UiPlugin),
					typeof(RENVETIX.ElsaTia.ApplicationModules.ExportForStatisticApplications.UiPlugin),
					typeof(RENVETIX.ElsaTia.ApplicationModules.Analysis.UiPlugin),
					typeof(RENVETIX.ElsaTia.ApplicationModules.TranscriptImport.UiPlugin),
					typeof(RENVETIX.ElsaTia.ApplicationModules.Visualization.UiPlugin),
					typeof(RENVETIX.ElsaTia.ApplicationModules.Managers.UiPlugin),
					typeof(RENVETIX.ElsaTia.ApplicationModules.Tools.UiPlugin),
					typeof(UiPlugin)
				];

				// This is read when the type list is built, which happens inside AsyncLoadPlugins.
				// The developer plugin is therefore appended last only if developer tools are
				// shown at that moment.
				if (Developer.ShowDeveloperTools)
				{
					result.Add(typeof(RENVETIX.ElsaTia.ApplicationModules.Developer.UiPlugin));
				}

				return [.. result];
			}

			private static Type[] GetBusinessPluginTypes()
			{
				return
				[
					typeof(BusinessFramework.GIS.Plugin),
					typeof(BusinessFramework.Graphics.Plugin),
					typeof(BusinessFramework.Multimedia.Plugin),
					typeof(BusinessFramework.PDF.Plugin),
					typeof(BusinessFramework.Text.Plugin),
					typeof(BusinessFramework.Analysis.Plugin),
					typeof(Plugin),
				];
			}

			protected override Type[] GetDefaultBusinessPluginTypes() => GetBusinessPluginTypes();

			internal static void AsyncLoadPlugins()
			{
				// Each task maps its type list to one GetPluginWorker result per type. Calling
				// this again replaces both tasks for every worker.
				BusinessPluginsTask = Task.Run(() => GetBusinessPluginTypes().Select(static type => GetPluginWorker<IBusinessPlugin>(type)).ToArray());
				UiPluginsTask = Task.Run(() => GetUiPluginTypes().Select(static type => GetPluginWorker<IUiPlugin>(type)).ToArray());
			}

			#region Plugin Lodading

			/// <summary>
			/// These static fields are shared by all worker instances. AsyncLoadPlugins writes
			/// them, and CreateApplicationSession reads them.
			/// </summary>
			private static Task<object[]> BusinessPluginsTask;
			private static Task<object[]> UiPluginsTask;

			#endregion Plugin Lodading
		}

		/// <summary>
		/// This only starts the loading tasks and returns at once, so callers can overlap plugin
		/// loading with other startup work before the action runs.
		/// </summary>
		internal static void AsyncLoadPlugins()
		{
			StartupActionWorker.AsyncLoadPlugins();
		}
	}
}
