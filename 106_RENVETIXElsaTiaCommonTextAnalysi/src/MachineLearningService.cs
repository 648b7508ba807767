/*
 * Starts a NaturalLanguageProcessingService lazily on a background task and hands it to executor
 * callbacks dispatched through the global service registry. Each read of the private service
 * property restarts the service when the state is Stopped or when the model directories reported
 * by TextAnalysisEnvironment differ from those of the last start. The caller then spins in 10 ms
 * sleeps while the state is Starting. The background task builds the service, updates its logging,
 * optionally warms it up, and publishes the instance before setting Started; a failure logs and
 * resets the state to Stopped.
 */
using NLog;
using RENVETIX.ElsaTia.Common.MachineLearning;
using RENVETIX.ElsaTia.Common.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Cydavio.Api.Schema.Actions;

namespace RENVETIX.ElsaTia.Common.TextAnalysis
{
    public class MachineLearningService : ServiceBase<MachineLearningService.MachineLearningServiceParameters>
    {
        #region Constructors

        public MachineLearningService()
        {
        }

        #endregion // Constructors

        #region Fields

        private static readonly Logger Log = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// These are two-letter ISO language codes; MachineLearningSentimentAnalysisService rejects
        /// cultures whose TwoLetterISOLanguageName is not in this list.
        /// </summary>
        public static readonly string[] SupportedLanguages = new string[] { "de", "en", "es", "pt" };

        /// <summary>
        /// Holds the directory list used for the most recent start. It starts empty, so any
        /// non-empty current list counts as a change.
        /// </summary>
        private IList<string> WorkDirectories = new List<string>();
        internal NaturalLanguageProcessingService _NaturalLanguageProcessingService;
        /// <summary>
        /// The default is Stopped, the enum's first member, so the first access to the service
        /// triggers a start.
        /// </summary>
        internal ServiceState CurrentState;
        /// <summary>
        /// This is static, so it affects every instance. It is read inside the background task, so
        /// a change before that task runs still applies.
        /// </summary>
        public static bool PrefetchModelsAfterStart = true;

        #endregion // Fields

        public struct MachineLearningServiceParameters
        {
            public Action<NaturalLanguageProcessingService> Executor;
        }

        /// <summary>
        /// The list is recomputed on every read, and computing it can create directories on disk.
        /// </summary>
        internal static IList<string> CurrentWorkDirectories
        {
            get { return TextAnalysisEnvironment.BaseDirectories("MachineLearningModels"); }
        }

        private NaturalLanguageProcessingService NaturalLanguageProcessingService
        {
            get { return StartNaturalLanguageProcessingServiceIfRequired(); }
        }

        private NaturalLanguageProcessingService StartNaturalLanguageProcessingServiceIfRequired()
        {
            var currentWordDirectories = CurrentWorkDirectories;
            // SequenceEqual is order-sensitive. For example, a previous list of [system, user]
            // against a current list of [user] triggers a restart.
            if (CurrentState == ServiceState.Stopped || !currentWordDirectories.SequenceEqual(WorkDirectories))
            {
                StartNaturalLanguageProcessingServiceOnBackground(currentWordDirectories);
            }

            // Block until the service is started, if it is in the process of being restarted.
            while (CurrentState == ServiceState.Starting)
            {
                // The caller waits here until the background task sets Started or Stopped.
                Thread.Sleep(10);
            }

            // After a failed start the state is Stopped, and this returns the last published
            // instance, which is null if no start ever succeeded.
            return _NaturalLanguageProcessingService;
        }

        internal void StartNaturalLanguageProcessingServiceOnBackground(IList<string> currentWorkDirectories)
        {
            Log.Info("Starting new service for " + string.Join(", ", currentWorkDirectories) + "...");

            // State and directories are set before Task.Run. A concurrent caller then sees
            // Starting with matching directories, so it waits instead of starting again.
            CurrentState = ServiceState.Starting;
            WorkDirectories = currentWorkDirectories;

            Task.Run(() =>
            {
                try
                {
                    var naturalLanguageProcessingService = new NaturalLanguageProcessingService(currentWorkDirectories, default(StartupMode));
                    naturalLanguageProcessingService.UpdateLogging();
                    if (PrefetchModelsAfterStart)
                    {
                        naturalLanguageProcessingService.WarmUp();
                    }

                    // The instance is published before the state becomes Started, so callers
                    // released from the wait loop get the new instance.
                    _NaturalLanguageProcessingService = naturalLanguageProcessingService;

                    CurrentState = ServiceState.Started;
                    Log.Info("Service started.");
                }
                catch (Exception ex)
                {
                    Log.Error("Service start failed: " + ex);
                    // Resetting to Stopped makes the next access to the service try a fresh start.
                    CurrentState = ServiceState.Stopped;
                }
            });
        }

        protected override void CheckParameters(MachineLearningServiceParameters parameters)
        {
        }

        protected override ServiceMerit InternalQueryMerit(MachineLearningServiceParameters parameters)
        {
            return ServiceMerit.Normal;
        }

        public static void Execute(Action<NaturalLanguageProcessingService> executor)
        {
            var parameters = new MachineLearningServiceParameters
            {
                Executor = executor,
            };

            // Dispatches through the global registry under the MachineLearningService type, which
            // ServiceRegistration registers.
            ServiceRegistry.Global.ExecuteService<MachineLearningService, MachineLearningServiceParameters>(parameters);
        }

        public void WarmUp()
        {
            // WarmUp starts only from Stopped. Unlike the property, it does not restart when the
            // directories have changed.
            if (CurrentState == ServiceState.Stopped)
            {
                Log.Debug("Starting NaturalLanguageProcessingService...");
                StartNaturalLanguageProcessingServiceOnBackground(CurrentWorkDirectories);
            }
            else
            {
                Log.Warn("NaturalLanguageProcessingService already start" + (CurrentState == ServiceState.Starting ? "ing" : "ed") + "!");
            }
        }

        public ActionReply.Types.GetInternals NaturalLanguageProcessingServiceInternals
        {
            // Reading this blocks until the service has started, and it starts the service if
            // needed.
            get { return NaturalLanguageProcessingService.GetInternals(); }
        }

        public void UpdateLogging()
        {
            // Returning early when not Started keeps this method from ever triggering a start.
            if (CurrentState != ServiceState.Started)
            {
                return;
            }

            NaturalLanguageProcessingService.UpdateLogging();
        }

        protected override void InternalExecute(MachineLearningServiceParameters parameters)
        {
            // The property blocks until a service is available. A null Executor throws
            // NullReferenceException here.
            parameters.Executor(NaturalLanguageProcessingService);
        }

        internal enum ServiceState
        {
            Stopped,
            Starting,
            Started
        }
    }
}
