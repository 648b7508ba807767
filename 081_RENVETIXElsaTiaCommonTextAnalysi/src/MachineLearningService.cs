/*
 * Runs one NaturalLanguageProcessingService and hands it to delegates sent through the global
 * service registry. Execute wraps a delegate in parameters, the registry calls InternalExecute,
 * and reading the NaturalLanguageProcessingService property starts the inner service on a
 * background task when the state is Stopped or the model directories have changed. Callers then
 * poll until the state leaves Starting. StartLock serializes the start decision, while
 * CurrentState, WorkDirectories and the service field are shared with the background task. WarmUp
 * can begin the start early so the first Execute waits less.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using NLog;

using RENVETIX.ElsaTia.Common.Diagnostics.Maintenance;
using RENVETIX.ElsaTia.Common.MachineLearning;
using RENVETIX.ElsaTia.Common.Services;

using static RENVETIX.ElsaTia.Common.Diagnostics.Maintenance.IMaintenanceService;

namespace RENVETIX.ElsaTia.Common.TextAnalysis
{
	public class MachineLearningService : ServiceBase<MachineLearningService.MachineLearningServiceParameters>
	{
		public static readonly string[] SupportedLanguages =
		{
		"de",
		"en",
		"es",
		"fr",
		"nl",
		"pt",
		"ru",
		"zh",
		};

		internal NaturalLanguageProcessingService _NaturalLanguageProcessingService;

		/// <summary>
		/// Recomputed on each read from TextAnalysisEnvironment, so the restart check always
		/// compares against the current directory settings.
		/// </summary>
		internal static IList<string> CurrentWorkDirectories
		{
			get
			{
				return TextAnalysisEnvironment.BaseDirectories("MachineLearningModels");
			}
		}

		private NaturalLanguageProcessingService NaturalLanguageProcessingService
		{
			get
			{
				return StartNaturalLanguageProcessingServiceIfRequired();
			}
		}

		public ServiceState CurrentState
		{
			get;
			private set;
		} = ServiceState.Stopped;

		/// <summary>
		/// Returns the field after polling every 10 ms while Starting; after a failed start it
		/// returns whatever was last stored, which is null if no start got far enough.
		/// </summary>
		private NaturalLanguageProcessingService StartNaturalLanguageProcessingServiceIfRequired()
		{
			var currentWorkDirectories = CurrentWorkDirectories;

			lock (StartLock)
			{
				// SequenceEqual is order-sensitive, so the same directories in a different order
				// also cause a restart.
				if (CurrentState == ServiceState.Stopped || !currentWorkDirectories.SequenceEqual(WorkDirectories))
				{
					StartNaturalLanguageProcessingServiceOnBackground(currentWorkDirectories);
				}
			}

			// Waiting happens outside the lock, so several callers can wait at once without
			// blocking a restart decision.
			while (CurrentState == ServiceState.Starting)
			{
				Thread.Sleep(10);
			}

			return _NaturalLanguageProcessingService;
		}

		/// <summary>
		/// State and directories are set synchronously before the task runs, and both callers hold
		/// StartLock, so a second caller sees Starting and does not launch another instance.
		/// </summary>
		internal void StartNaturalLanguageProcessingServiceOnBackground(IList<string> currentWorkDirectories)
		{
			Log.Info("Starting new service for " + String.Join(", ", currentWorkDirectories) + "...");

			CurrentState = ServiceState.Starting;

			WorkDirectories = currentWorkDirectories;

			Task.Run(() =>
			{
				try
				{
					var naturalLanguageProcessingService = new NaturalLanguageProcessingService(currentWorkDirectories, StartupMode.StartServerInstance);

					naturalLanguageProcessingService.UpdateLogging();
	
					// The service is published and marked Started before the model checks, so
					// waiting callers are released; an exception thrown later still switches the
					// state to Failed.
					_NaturalLanguageProcessingService = naturalLanguageProcessingService;
					CurrentState = ServiceState.Started;


					// Check available models

					var internals = naturalLanguageProcessingService.GetInternals();

					if (internals == null)
					{
						throw new Exception("Could not get internals from NaturalLanguageProcessingService");
					}

					// Eight matches the number of SupportedLanguages; fewer model infos are only
					// logged and do not fail the start.
					if (internals.MachineLearningModelInfos.Count < 8)
					{
						Log.Fatal("💣💣💣💥🤯Could not get all models from NaturalLanguageProcessingService: {ModelInfos}", internals.MachineLearningModelInfos);
					}

					var maintenanceService = IMaintenanceService.Global;

					if (maintenanceService != null)
					{
						var modelsNode = maintenanceService.GetOrAddNodeGroup("🤖Machine Learning").AddNodeGroup("Models");

						var smallModelNode = modelsNode.AddNodeGroup("Small");
						var largeModelNode = modelsNode.AddNodeGroup("Large");

						foreach (var modelInfo in internals.MachineLearningModelInfos)
						{
							// CultureInfo turns a code such as "de" into its English name,
							// "German"; an unknown code throws and the state becomes Failed.
							var modelNode = (modelInfo.Large ? largeModelNode : smallModelNode).AddNodeGroup(new System.Globalization.CultureInfo(modelInfo.Language).EnglishName);
							modelNode.AddProperty("ModelUrl", () => modelInfo.ModelUrl);
							modelNode.AddProperty("LocalModelPath", () => modelInfo.LocalModelPath);
							modelNode.AddProperty("LocalModelSizeBytes", () => MoreMathExtensions.ToHumanReadableByteSize((long)modelInfo.LocalModelSizeBytes));
						}
					}

					Log.Info("Service started.");
				}
				catch (Exception e)
				{
					Log.Fatal(e, "Could not start");

					CurrentState = ServiceState.Failed;
				}
			});
		}

		private IList<string> WorkDirectories = new List<string>();

		private readonly object StartLock = new object();

		/// <summary>
		/// Initializing and Running share the values of Starting and Started, so they compare equal
		/// to them.
		/// </summary>
		public enum ServiceState
		{
			Stopped,
			Starting,
			Started,
			Failed,
			Initializing = Starting,
			Running = Started,
		}

		private static readonly Logger Log = LogManager.GetCurrentClassLogger();

		public MachineLearningService()
		{
		}

		public struct MachineLearningServiceParameters
		{
			public Action<NaturalLanguageProcessingService> Executor;
		}

		protected override void CheckParameters(MachineLearningServiceParameters parameters)
		{
		}

		protected override ServiceMerit InternalQueryMerit(MachineLearningServiceParameters parameters)
		{
			return ServiceMerit.Normal;
		}

		/// <summary>
		/// The registry picks the registered MachineLearningService and runs InternalExecute with
		/// these parameters.
		/// </summary>
		public static void Execute(Action<NaturalLanguageProcessingService> executor)
		{
			var parameters = new MachineLearningServiceParameters() { Executor = executor };
			ServiceRegistry.Global.ExecuteService<MachineLearningService, MachineLearningServiceParameters>(parameters);
		}

		/// <summary>
		/// Starts only from Stopped; any other state, including Failed, just logs a warning.
		/// </summary>
		public void WarmUp()
		{
			lock (StartLock)
			{
				if (CurrentState == ServiceState.Stopped)
				{
					if (Log.IsDebugEnabled)
					{
						Log.Debug("Starting NaturalLanguageProcessingService...");
					}

					StartNaturalLanguageProcessingServiceOnBackground(CurrentWorkDirectories);
				}
				else
				{
					Log.Warn("NaturalLanguageProcessingService already start" + (CurrentState == ServiceState.Starting ? "ing" : "ed") + "!");
				}
			}
		}

		/// <summary>
		/// Reading this may start the inner service and block until starting ends.
		/// </summary>
		public ActionReply.Types.GetInternals NaturalLanguageProcessingServiceInternals
		{
			get
			{
				return NaturalLanguageProcessingService.GetInternals();
			}
		}

		/// <summary>
		/// Returns early unless Started, so this never triggers a start.
		/// </summary>
		public void UpdateLogging()
		{
			if (CurrentState != ServiceState.Started)
			{
				return;
			}

			NaturalLanguageProcessingService.UpdateLogging();
		}

		/// <summary>
		/// Resolving the property may start the service and block before the executor runs.
		/// </summary>
		protected override void InternalExecute(MachineLearningServiceParameters parameters)
		{
			parameters.Executor(NaturalLanguageProcessingService);
		}
	}
}
